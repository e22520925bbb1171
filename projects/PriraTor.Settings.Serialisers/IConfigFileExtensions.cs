/*
 * Adds encoded-secret and path helpers to IConfigFile, pairing each read with a save that removes
 * the key when the value equals its default, so the file holds only changed values. Secrets go
 * through one shared DEValue, which has no fields, so a single static instance serves every call.
 * Paths are expanded from environment variables when read and stored in the form returned by
 * UnExpandEnvironmentVariables when saved.
 */
#nullable enable

using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers;

public static class IConfigFileExtensions
{
    #region -- Encrypted Setting --

    private static DEValue _deValue = new DEValue();

    public static string EncryptValue(this IConfigFile config, string unencrypted_string)
    {
        return _deValue.EValue(unencrypted_string);
    }

    public static SecretSetting GetEncryptedSetting(this IConfigFile config, string section_name, string key_name, SecretSetting default_value)
    {
        if (config.TryGetStringSetting(section_name, key_name, out string? value))
        {
            // A stored value that fails to decode becomes a SecretSetting with an empty string,
            // not default_value; the default is returned only when the key is absent.
            return new SecretSetting(_deValue.DValue(value));
        }
        else
        {
            return default_value;
        }
    }

    public static void SaveChangedEncryptedSetting(this IConfigFile config, string section_name, string key_name, SecretSetting default_value, SecretSetting value)
    {
        // string.Equals is ordinal and case-sensitive here, so a value that differs only in case
        // is still encoded and saved.
        if (string.Equals(value.Value, default_value.Value))
        {
            config.RemoveSetting(section_name, key_name);
        }
        else
        {
            config.SaveSetting(section_name, key_name, _deValue.EValue(value.Value));
        }
    }

    #endregion

    #region -- PathSetting --

    /// <summary>
    /// Get a path setting that has environment variables expanded
    /// </summary>
    /// <param name="config"></param>
    /// <param name="section_name"></param>
    /// <param name="key_name"></param>
    /// <param name="default_value"></param>
    /// <returns></returns>
    public static PathSetting GetPathSetting(this IConfigFile config, string section_name, string key_name, PathSetting default_value, ILogger logger)
    {
        try
        {
            // Environment variables are expanded in the stored text, or in default_value.Value
            // when the key is missing. Any exception is logged and default_value is returned as
            // given.
            return new PathSetting(System.Environment.ExpandEnvironmentVariables(config.GetSetting(section_name, key_name, default_value.Value)));
        }
        catch(Exception ex)
        {
            logger.LogError("{ex}", ex);
            return default_value;
        }
    }

    public static void SaveChangedPathSetting(this IConfigFile config, string section_name, string key_name, PathSetting default_value, PathSetting value)
    {
        if (string.Equals(value.Value, default_value.Value))
        {
            // directly the same
            config.RemoveSetting(section_name, key_name);
            return;
        }

        // windows format all environment variables to always be in %PROGRAMDATA% and not contain the specific folder
        string populated_value = PriraTor.Environment.Windows.WindowsEnvironment.UnExpandEnvironmentVariables(value.Value, true);
        string populated_default_value = PriraTor.Environment.Windows.WindowsEnvironment.UnExpandEnvironmentVariables(default_value.Value, true);

        // A second comparison, after both sides pass through UnExpandEnvironmentVariables, removes
        // values that only match once rewritten that way rather than saving them.
        if (string.Equals(populated_value, populated_default_value))
        {
            // windows environment variables are the same
            config.RemoveSetting(section_name, key_name);
            return;
        }

        // this value is different or the windows environment variables are different
        config.SaveSetting(section_name, key_name, populated_value);  // UnExpandEnvironmentVariables
        return;
    }

    #endregion
}
