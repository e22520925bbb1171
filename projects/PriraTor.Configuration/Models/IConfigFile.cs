using System.Globalization;

namespace PriraTor.Configuration.Models;

/// <summary>
/// A settings file of named sections holding key/value settings (the INI configuration).
/// </summary>
public interface IConfigFile
{
    /// <summary>The culture numbers are written in.</summary>
    CultureInfo CultureInfo { get; }

    bool SectionExists(string section_name);

    bool SettingExists(string section_name, string key_name);

    bool TryGetStringSetting(string section_name, string key_name, out string value);

    /// <summary>Reads a setting as T, or gives default_value when the key is missing or does not convert.</summary>
    T GetSetting<T>(string section_name, string key_name, T default_value);

    List<string> GetSetting(string section_name, string key_name, IList<string> default_value);

    string GetMultiLineSetting(string section_name, string key_name, string default_value);

    void SaveSetting<T>(string section_name, string key_name, T value);

    /// <summary>Writes value, or removes the key when value equals default_value; true when value was written.</summary>
    bool SaveChangedSetting<T>(string section_name, string key_name, T default_value, T value);

    void SaveChangedSetting(string section_name, string key_name, IList<string> default_value, IList<string> value);

    void SaveChangedMultiLineSetting(string section_name, string key_name, string default_value, string value);

    bool RemoveSetting(string section_name, string key_name);

    bool DeleteSection(string section_name);
}
