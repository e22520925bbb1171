/*
 * Upgrades FTP settings from older job and upload configurations into connector settings for the
 * "FTP" connector, grouped as Connection, OutputDocument and UploadDocument keys. Jobs have two
 * sources, handled in order. The first is flat FTP keys in the config section, which are converted
 * and then removed. The second is plugin properties, which are copied and then cleared when the
 * section has no Connector.KeyCount. Uploads have only the plugin source. Any exception is logged
 * and ends that upgrade without undoing keys already written or removed.
 */
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.Extensions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers.LegacyUpgrades;
internal class Ftp
{
    #region Constants

    /// <summary>
    /// Names of plugin properties read in the plugin copy blocks, each passed to GetPluginKey
    /// exactly as written here.
    /// </summary>
    private const string CONNECTION_PARAM_ID_SERVER = "server";
    private const string CONNECTION_PARAM_ID_PORT = "port";
    private const string CONNECTION_PARAM_ID_USERNAME = "user";
    private const string CONNECTION_PARAM_ID_PASSWORD = "pass";
    private const string CONNECTION_PARAM_ID_SECURITY = "security";
    private const string CONNECTION_PARAM_ID_TYPE = "type";
    private const string CONNECTION_PARAM_ID_TIMEOUT = "ConnectionTimeout";

    private const string OUTPUT_PARAM_ID_FOLDER = "Folder";

    /// <summary>
    /// Text written to the connector's SecurityType key; None is also the default passed when
    /// reading the plugin property.
    /// </summary>
    private const string SECURITY_TYPE_NONE = "None";
    private const string SECURITY_TYPE_EXPLICIT = "Explicit SSL/TLS";
    private const string SECURITY_TYPE_IMPLICIT = "Implicit SSL/TLS";

    /// <summary>
    /// Text written to the connector's ConnectionType key; Passive is also the default passed when
    /// reading the plugin property.
    /// </summary>
    private const string CONNECTION_TYPE_ACTIVE = "Active";
    private const string CONNECTION_TYPE_PASSIVE = "Passive";

    #endregion

    #region Static Methods

    /// <summary>
    /// The legacy block reads and removes keys in the config section. The plugin block reads
    /// job.PluginSettings, but whether it runs depends on keys in that same section.
    /// </summary>
    internal static void UpgradeFtpJobSettings(JobConfiguration job, string section_name, IConfigFile config, ILogger logger)
    {
        try
        {
            // If legacy FTP settings present, then use these
            if (config.SettingExists(section_name, "FTPServer"))
            {
                logger.LogDebug("Converting legacy FTP output settings to connector settings");

                // Each call passes the connector settings, connector name, group, key, a default
                // and the value read from the section, with the same default given to GetSetting;
                // an absent FTPPort, for example, yields "21".
                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Server",
                    string.Empty,
                    config.GetSetting(section_name, "FTPServer", string.Empty)
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Port",
                    "21",
                    config.GetSetting(section_name, "FTPPort", "21")
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Username",
                    string.Empty,
                    config.GetSetting(section_name, "FTPUser", string.Empty)
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Password",
                    string.Empty,
                    config.GetSetting(section_name, "FTPPassword", string.Empty)
                    );

                // The stored number is cast to FtpConnectionTypes and mapped to text, so a missing
                // key reads back the Passive member and gives "Passive", and a number naming no
                // member also gives "Passive".
                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "ConnectionType",
                    CONNECTION_TYPE_PASSIVE,
                    GetConnectionTypeName((FtpConnectionTypes)config.GetSetting(section_name, "FTPConnectionType", (int)FtpConnectionTypes.Passive))
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "ConnectTimeout",
                    "30",
                    config.GetSetting(section_name, "FTPConnectTimeout", "30")
                    );

                // Mapped the same way as the connection type, so a missing key or an unnamed
                // number gives "None".
                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "SecurityType",
                    SECURITY_TYPE_NONE,
                    GetSecurityTypeName((FtpSecurityTypes)config.GetSetting(section_name, "FTPSecurityType", (int)FtpSecurityTypes.None))
                    );

                // The folder key is spelt FtpFolder, unlike the FTP-prefixed keys above, and goes
                // under OutputDocument rather than Connection.
                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "OutputDocument", "TargetFolder",
                    string.Empty,
                    config.GetSetting(section_name, "FtpFolder", string.Empty)
                    );

                // Remove legacy keys
                config.RemoveSetting(section_name, "FTPServer");
                // These keys are removed only after every value above has been read, because those
                // reads depend on them; with FTPServer gone, a later run skips this branch.
                config.RemoveSetting(section_name, "FTPPort");
                config.RemoveSetting(section_name, "FTPUser");
                config.RemoveSetting(section_name, "FTPPassword");
                config.RemoveSetting(section_name, "FTPConnectionType");
                config.RemoveSetting(section_name, "FTPConnectTimeout");
                config.RemoveSetting(section_name, "FTPSecurityType");
                config.RemoveSetting(section_name, "FtpFolder");
            }

            // If FTP plugin in use, use plugin settings as well
            if (!config.SettingExists(section_name, "Connector.KeyCount") && config.SettingExists(section_name, "PluginPropertyNames"))
            {
                // This block can also run after the legacy block in the same call, and it writes
                // the same connector keys from plugin values, so the plugin values are written
                // last.
                logger.LogDebug("Copying FTP plugin settings to connector settings");

                // Plugin values are already text, so the connection and security types are copied
                // as stored rather than mapped through the helpers.
                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Server",
                    string.Empty,
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_SERVER, string.Empty)
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Port",
                    "21",
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_PORT, "21")
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Username",
                    string.Empty,
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_USERNAME, string.Empty)
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "Password",
                    string.Empty,
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_PASSWORD, string.Empty)
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "ConnectionType",
                    CONNECTION_TYPE_PASSIVE,
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_TYPE, CONNECTION_TYPE_PASSIVE)
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "ConnectTimeout",
                    "30",
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_TIMEOUT, "30")
                    );

                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "Connection", "SecurityType",
                    SECURITY_TYPE_NONE,
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_SECURITY, SECURITY_TYPE_NONE)
                    );

                // The Folder property goes to the same OutputDocument TargetFolder key as the
                // legacy FtpFolder value.
                IniSerialiser.SetConnectorKey(job.ConnectorSettings, "FTP", "OutputDocument", "TargetFolder",
                    string.Empty,
                    IniSerialiser.GetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FOLDER, string.Empty)
                    );

                logger.LogDebug("Removing FTP plugin settings");

                // Cleared only after every property has been read, so an exception before this
                // point leaves the plugin settings in place.
                job.PluginSettings.Clear();
            }
        }
        catch (Exception ex)
        {
            // The exception is passed as the value of the {ex} placeholder, and the method then
            // returns normally.
            logger.LogError("{ex}", ex);
        }
    }

    /// <summary>
    /// Uploads have no legacy key block; the same check on Connector.KeyCount and
    /// PluginPropertyNames controls whether the plugin copy runs.
    /// </summary>
    internal static void UpgradeFtpUploadSettings(UploadConfiguration upload, string section_name, IConfigFile config, ILogger logger)
    {
        try
        {
            if (!config.SettingExists(section_name, "Connector.KeyCount") && config.SettingExists(section_name, "PluginPropertyNames"))
            {
                logger.LogDebug("Copying FTP plugin settings to connector settings");

                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "Connection", "Server",
                    string.Empty,
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_SERVER, string.Empty)
                    );

                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "Connection", "Port",
                    "21",
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_PORT, "21")
                    );

                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "Connection", "Username",
                    string.Empty,
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_USERNAME, string.Empty)
                    );

                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "Connection", "Password",
                    string.Empty,
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_PASSWORD, string.Empty)
                    );

                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "Connection", "ConnectionType",
                    CONNECTION_TYPE_PASSIVE,
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_TYPE, CONNECTION_TYPE_PASSIVE)
                    );

                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "Connection", "ConnectTimeout",
                    "30",
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_TIMEOUT, "30")
                    );

                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "Connection", "SecurityType",
                    SECURITY_TYPE_NONE,
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_SECURITY, SECURITY_TYPE_NONE)
                    );

                // Upload-specific keys go under UploadDocument instead of a target folder; store
                // is copied as text, defaulting to "Document and Index File".
                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "UploadDocument", "store",
                    "Document and Index File",
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, "store", "Document and Index File")
                    );

                // Only "CheckBox:Checked" gives "true"; "CheckBox:Unchecked", a missing property
                // or any other text gives "false".
                IniSerialiser.SetConnectorKey(upload.ConnectorSettings, "FTP", "UploadDocument", "UseTemporaryExtension",
                    "false",
                    IniSerialiser.GetPluginKey(upload.PluginSettings.Properties, "UseTemporaryExtension", "CheckBox:Unchecked") == "CheckBox:Checked" ? "true" : "false"
                    );

                logger.LogDebug("Removing FTP plugin settings");

                upload.PluginSettings.Clear();
            }
        }
        catch (Exception ex)
        {
            logger.LogError("{ex}", ex);
        }
    }

    /// <summary>
    /// Any value outside the three named security members becomes "None".
    /// </summary>
    private static string GetSecurityTypeName(FtpSecurityTypes security_type)
    {
        return security_type switch
        {
            FtpSecurityTypes.None => SECURITY_TYPE_NONE,
            FtpSecurityTypes.SslTlsExplicit => SECURITY_TYPE_EXPLICIT,
            FtpSecurityTypes.SslTlsImplicit => SECURITY_TYPE_IMPLICIT,
            _ => SECURITY_TYPE_NONE,
        };
    }

    /// <summary>
    /// Any value other than the Active member becomes "Passive".
    /// </summary>
    private static string GetConnectionTypeName(FtpConnectionTypes connection_type)
    {
        return connection_type switch
        {
            FtpConnectionTypes.Active => CONNECTION_TYPE_ACTIVE,
            FtpConnectionTypes.Passive => CONNECTION_TYPE_PASSIVE,
            _ => CONNECTION_TYPE_PASSIVE,
        };
    }

    #endregion
}
