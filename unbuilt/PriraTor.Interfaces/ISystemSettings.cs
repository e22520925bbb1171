/*
 * COM-visible store of typed settings addressed by key path. Each type has a read method that
 * takes a default value and a matching Save method. Separate string variants exist for encrypted
 * and path settings. The array pair passes the array by ref, so an implementation may replace the
 * caller's array.
 */
using System;

namespace PriraTor.Interfaces
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A0532E87-DC41-4d4c-864E-AC27B4AD0E0B")]
    public interface ISystemSettings
    {
        string StringSetting( string key_path, string default_value );

        void SaveStringSetting( string key_path, string new_value );

        int IntegerSetting( string key_path, int default_value );

        void SaveIntegerSetting( string key_path, int new_value );

        double DoubleSetting( string key_path, double default_value );

        void SaveDoubleSetting( string key_path, double new_value );

        DateTime DateSetting( string key_path, DateTime default_value );

        void SaveDateSetting( string key_path, DateTime new_value );

        bool BooleanSetting( string key_path, bool default_value );

        void SaveBooleanSetting( string key_path, bool new_value );

        string EncryptedSetting( string key_path, string default_value );

        void SaveEncryptedSetting( string key_path, string new_value );

        string PathSetting( string key_path, string default_value );

        void SavePathSetting( string key_path, string new_value );

        string[] ArraySetting( string key_path, ref string[] default_value );

        void SaveArraySetting( string key_path, ref string[] new_value );
    }
}
