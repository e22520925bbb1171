using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// Interface to allow PriraTor settings to be read and written to setting file used by PriraTor. Allows Plugins to obtain or use any
    /// configurable settings of PriraTor, including KFI settings and settings in Config.xml
    /// </summary>
    [ComVisible(true), Guid("117E1500-9C31-48f9-9022-81CAFFD02A5C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISystemSettings
    {
        /// <summary>
        /// Every getter takes a default for the caller to use when the key has no stored value.
        /// </summary>
        string StringSetting(string key_path, string default_value);

        void SaveStringSetting(string key_path, string new_value);

        int IntegerSetting(string key_path, int default_value);

        void SaveIntegerSetting(string key_path, int new_value);

        double DoubleSetting(string key_path, double default_value);

        void SaveDoubleSetting(string key_path, double new_value);

        DateTime DateSetting(string key_path, DateTime default_value);

        void SaveDateSetting(string key_path, DateTime new_value);

        bool BooleanSetting(string key_path, bool default_value);

        void SaveBooleanSetting(string key_path, bool new_value);

        /// <summary>
        /// Kept apart from StringSetting so the host can encrypt the stored value.
        /// </summary>
        string EncryptedSetting(string key_path, string default_value);

        void SaveEncryptedSetting(string key_path, string new_value);

        string PathSetting(string key_path, string default_value);

        void SavePathSetting(string key_path, string new_value);

        /// <summary>
        /// Both array methods take their array by ref, so the host may replace it.
        /// </summary>
        string[] ArraySetting(string key_path, ref string[] default_value);

        void SaveArraySetting(string key_path, ref string[] new_value);
    }
}
