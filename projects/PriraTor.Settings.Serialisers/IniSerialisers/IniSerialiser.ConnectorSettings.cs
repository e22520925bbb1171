/*
 * Holds connector-dictionary helpers for the INI serialiser. A prefix formatter feeds thin
 * wrappers over DictionarySerialiser that write, read and remove a whole dictionary in a section.
 * Separate key builders read, set and remove single entries of a ConnectorSettings dictionary in
 * memory, and the upgrade code in the other files uses them. Keys join the connector id, an
 * optional category and the name with dots, and SetConnectorKey drops any entry whose value
 * matches its default. Also holds name mappings for the FTP enums, a helper that re-prefixes keys
 * to a new connector id, and a check for job sections still in a legacy layout.
 */
using PriraTor.Collections.Extensions;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Configuration.Profiles;
using PriraTor.Internals;
using PriraTor.Plugins;
using PriraTor.Primitives.Extensions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Examples: an empty or null prefix gives Connector, DataSource. gives DataSource.Connector,
    /// and Job gives Job.Connector. The dot is added only when it is missing.
    /// </summary>
    private static string FormatConnectorSettingsPrefix(string setting_prefix)
    {
        if (string.IsNullOrEmpty(setting_prefix) || setting_prefix.EndsWith("."))
            return setting_prefix + "Connector";

        return setting_prefix + ".Connector";
    }

    internal SerialiseResult SerialiseConnectorSettings(ConnectorSettings connector_settings, string setting_prefix, string section_name)
    {
        return DictionarySerialiser.Serialise(connector_settings, FormatConnectorSettingsPrefix(setting_prefix), section_name, _config);
    }

    internal DeserialiseResult DeserialiseConnectorSettings(ConnectorSettings connector_settings, string setting_prefix, string section_name, PrimaryMetaSettings parent_meta)
    {
        return DictionarySerialiser.Deserialise(connector_settings, FormatConnectorSettingsPrefix(setting_prefix), section_name, _config);
    }

    internal RemoveObjectResult RemoveConnectorSettings(string setting_prefix, string section_name)
    {
        return DictionarySerialiser.RemoveSettings(FormatConnectorSettingsPrefix(setting_prefix), section_name, _config);
    }

    /// <summary>
    /// Examples: (Odbc, Connection, DataSourceName) gives Odbc.Connection.DataSourceName; with an
    /// empty or null category the result is Odbc.DataSourceName.
    /// </summary>
    private static string ConnectorSettingKey(string connector_id, string setting_category, string setting_name)
    {
        if (!string.IsNullOrEmpty(setting_category))
            return $"{connector_id}.{setting_category}.{setting_name}";

        return $"{connector_id}.{setting_name}";
    }

    internal static string GetConnectorKey(ConnectorSettings connector_settings, string connector_id, string category, string name, string default_value)
    {
        var key = ConnectorSettingKey(connector_id, category, name);

        if (connector_settings.TryGetValue(key, out var value))
            return value;

        return default_value;
    }

    internal static void SetConnectorKey(ConnectorSettings connector_settings, string connector_id, string category, string name, string default_value, string value)
    {
        var key = ConnectorSettingKey(connector_id, category, name);

        // Null counts as empty on both sides, so a value equal to the default, including null
        // against an empty default, is removed rather than stored. The comparison is ordinal and
        // case-sensitive.
        if ((value ?? string.Empty) != (default_value ?? string.Empty))
        {
            connector_settings[key] = value ?? string.Empty;
        }
        else
        {
            connector_settings.Remove(key);
        }
    }

    public static void RemoveConnectorKey(ConnectorSettings connector_settings, string connector_id, string category, string name)
    {
        var key = ConnectorSettingKey(connector_id, category, name);

        connector_settings.Remove(key);
    }

    /// <summary>
    /// Rebuilds the dictionary from a clone. Each key that starts with previous_connector_id plus a
    /// dot, in any case, is re-added with the new id in front: with Ftp to Sftp,
    /// Ftp.Connection.Host becomes Sftp.Connection.Host. Keys without that prefix are not re-added,
    /// so they are gone afterwards.
    /// </summary>
    private static void ReplaceConnectorIdPrefix(ConnectorSettings connector_settings, string previous_connector_id, string new_connector_id)
    {
        if (connector_settings is null)
            return;

        var previous_settings = connector_settings.Clone();
        connector_settings.Clear();

        var previous_prefix = previous_connector_id + ".";

        foreach (var key in previous_settings.Keys)
        {
            if (key.StartsWith(previous_prefix, StringComparison.InvariantCultureIgnoreCase))
            {
                // Substring keeps everything from the dot onward, so only the id part is replaced,
                // whatever its original case.
                var new_key = new_connector_id + key.Substring(previous_connector_id.Length);
                connector_settings.Add(new_key, previous_settings[key]);
            }
        }
    }

    /// <summary>
    /// Any value other than Active maps to Passive.
    /// </summary>
    private static string FtpConnectionTypeToName(PriraTor.Configuration.Models.FtpConnectionTypes connection_type) => connection_type == PriraTor.Configuration.Models.FtpConnectionTypes.Active ? "Active" : "Passive";

    /// <summary>
    /// Any value other than Explicit or Implicit maps to None.
    /// </summary>
    private static string FtpSecurityTypeToName(PriraTor.Configuration.Models.FtpSecurityTypes security_type) => security_type switch
    {
        PriraTor.Configuration.Models.FtpSecurityTypes.Explicit => "Explicit SSL/TLS",
        PriraTor.Configuration.Models.FtpSecurityTypes.Implicit => "Implicit SSL/TLS",
        _ => "None",
    };

    /// <summary>
    /// If a integration type indicators the job uses a legacy plugin then return true
    /// </summary>
    /// <param name="job"></param>
    /// <param name="section_name"></param>
    /// <returns></returns>
    private bool JobSettingsRequiresLegacyConnectorUpgrade(JobConfiguration job, string section_name)
    {
        // A job with no integration type never needs the legacy upgrade.
        if (string.IsNullOrEmpty(job.IntegrationType))
            return false;

        // These integration names trigger the upgrade wherever they appear in IntegrationType,
        // ignoring case.
        if (job.IntegrationType.ContainsAny(new string[] { "POWERDOCS40", "DOCSOPEN39X", "LIVELINK ECM", "WINDOWS OPEN/SAVE INTERCEPTOR" }, StringComparison.InvariantCultureIgnoreCase))
            return true;

        // This integration type needs the upgrade only when the old DocuShareServerUrl key is
        // still present in the section.
        if (job.IntegrationType.Contains("DOCUSHARE", StringComparison.InvariantCultureIgnoreCase)
            && _config.SettingExists(section_name, "DocuShareServerUrl"))
            return true;

        // For the FTP connector, either an old FTPServer key, or a PluginPropertyNames key without
        // a Connector.KeyCount key, triggers the upgrade.
        if (job.IntegrationType.Contains(FTP_CONNECTOR_ID, StringComparison.InvariantCultureIgnoreCase))
        {
            if (_config.SettingExists(section_name, "FTPServer"))
                return true;

            // No known legacy check here, if the settings file has keys by position then just rewrite them as they will be lost without available documentation and no defaults
            if (!_config.SettingExists(section_name, "Connector.KeyCount") && _config.SettingExists(section_name, "PluginPropertyNames"))
                return true;
        }

        return false;
    }
}
