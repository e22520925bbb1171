/*
 * Declares key-based access to the settings of one JSON object, repeated for each value type as a
 * trio: Get with a default to fall back on, Save, and SaveChanged, which takes the default beside
 * the value. The model overloads hand the value to an IJsonModelSerialiser. That serialiser's
 * Serialise and Deserialise are themselves given a reader/writer of this type, so nested models
 * pass through this same interface.
 */
namespace PriraTor.Settings.Serialisers.Json;

/// <summary>
/// The settings of one JSON object, read and written by key.
/// </summary>
public interface IJsonModelReaderWriter
{
    /// <summary>
    /// Lets a caller tell a missing key from one that holds the default, which the result of a Get
    /// alone can't show.
    /// </summary>
    bool SettingExists(string key_name);

    string GetSetting(string key_name, string default_value);
    void SaveSetting(string key_name, string value);
    void SaveChangedSetting(string key_name, string default_value, string value);

    string GetMultiLineSetting(string key_name, string default_value);
    void SaveMultiLineSetting(string key_name, string value);
    void SaveChangedMultiLineSetting(string key_name, string default_value, string value);

    List<string> GetSetting(string key_name, IList<string> default_value);
    void SaveSetting(string key_name, IList<string> value);
    void SaveChangedSetting(string key_name, IList<string> default_values, IList<string> values);

    Dictionary<string, string> GetSetting(string key_name, IDictionary<string, string> default_value, StringComparer comparer);
    void SaveSetting(string key_name, IDictionary<string, string> value);
    void SaveChangedSetting(string key_name, IDictionary<string, string> default_values, IDictionary<string, string> values);

    int GetSetting(string key_name, int default_value);
    void SaveSetting(string key_name, int value);
    void SaveChangedSetting(string key_name, int default_value, int key_value);

    decimal GetSetting(string key_name, decimal default_value);
    void SaveSetting(string key_name, decimal value);
    void SaveChangedSetting(string key_name, decimal default_value, decimal value);

    double GetSetting(string key_name, double default_value);
    void SaveSetting(string key_name, double value);
    void SaveChangedSetting(string key_name, double default_value, double value);

    bool GetSetting(string key_name, bool default_value);
    void SaveSetting(string key_name, bool value);
    void SaveChangedSetting(string key_name, bool default_value, bool value);

    Guid GetSetting(string key_name, Guid default_value);
    void SaveSetting(string key_name, Guid value);
    void SaveChangedSetting(string key_name, Guid default_value, Guid value);

    /// <summary>
    /// Qualified with global:: because, inside PriraTor.Settings.Serialisers.Json, the bare name
    /// NodaTime would resolve to this assembly's PriraTor.Settings.NodaTime namespace before the
    /// NodaTime library.
    /// </summary>
    global::NodaTime.Instant GetSetting(string key_name, global::NodaTime.Instant default_value);
    void SaveSetting(string key_name, global::NodaTime.Instant value);
    void SaveChangedSetting(string key_name, global::NodaTime.Instant default_value, global::NodaTime.Instant value);

    string GetEncryptedSetting(string key_name, string default_value);
    void SaveEncryptedSetting(string key_name, string value);
    void SaveChangedEncryptedSetting(string key_name, string default_value, string value);

    /// <summary>
    /// The new() constraint lets an implementation create a model to pass to Deserialise, which
    /// fills a given model rather than returning one.
    /// </summary>
    TModel GetSetting<TModel>(string key_name, TModel default_value, IJsonModelSerialiser<TModel> serialiser) where TModel : new();
    void SaveSetting<TModel>(string key_name, TModel value, IJsonModelSerialiser<TModel> serialiser);
    void SaveChangedSetting<TModel>(string key_name, TModel default_value, TModel value, IJsonModelSerialiser<TModel> serialiser);

    void RemoveSetting(string key_name);
}
