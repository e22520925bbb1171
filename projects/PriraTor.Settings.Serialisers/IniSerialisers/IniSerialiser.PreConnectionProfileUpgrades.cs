/*
 * Upgrades settings saved by older builds, running each step only when
 * app_config.Meta.BuildVersion is below that step's threshold, so a config runs only the steps
 * newer than the build that saved it. Three values pass through every step in order: the
 * integration id string, one ConnectorSettings object and one PluginSettings object. Steps rename
 * the id, copy legacy "Settings" keys into plugin properties, move plugin properties into
 * connector keys filed under the id, and remove obsolete keys through _config. Other steps change
 * app_config fields directly, such as kiosk mode, identifier sources, the licensing URL, the audit
 * location, SMTP security and the lookups database. Whatever id is left at the end becomes the
 * TargetId of one "Default" connection profile built from both settings objects and appended to
 * app_config.ConnectionProfiles.
 */
using System;
using Microsoft.Extensions.Logging;
using NodaTime.Extensions;
using NodaTime.Text;
using PriraTor.Configuration.Models;
using System.Text.RegularExpressions;
using PriraTor.Drawing;
using PriraTor.Collections;
using PriraTor.Environment.Windows;
using System.Linq;
using PriraTor.Settings.Serialisers.Abstractions;
using ConfigFile = PriraTor.Configuration.ConfigFile;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Upgrades legacy integration settings one build threshold at a time, carrying the
        /// integration id in edrms_integration_type so a later step sees the name an earlier step
        /// produced. Steps run in ascending build order and each checks the current id, so one
        /// chain can rename several times. Example: "Raisers Edge" becomes "RaisersEdge.GiftBatch"
        /// below 3177 and then "RaisersEdge" below 3253. Moving or reordering a step can break such
        /// chains.
        /// </summary>
        private void PerformPreConnectionProfilesUpgrades(ApplicationConfiguration app_config, string section_name)
        {
            // NOTE: these are or upgraded into one or more Connection Profiles which deprecates the
            // combination of the VolatileConnectorSettings and FallbackPluginSettings
            var edrms_integration_type = _config.GetSetting(section_name, "EdrmsIntegrationType", string.Empty) ?? string.Empty;

            // Both settings objects start from the keys already stored under the empty prefix in
            // this section. The steps below add to them or replace them, and whatever is left
            // becomes the default profile.
            var volatile_connector_settings = new ConnectorSettings();
            // The connector settings are read before any build step runs, so keys already stored
            // here are present before any step writes to the same object. The read gets
            // app_config.Meta, the same object whose BuildVersion gates every step below.
            DeserialiseConnectorSettings(volatile_connector_settings, string.Empty, section_name, app_config.Meta);

            // The plugin properties read here are the source for every GetPluginKey call below.
            // Those steps therefore read values stored in section_name, while the legacy keys
            // copied in the 3177 block are read from the fixed "Settings" section through _config.
            var fallback_plugin_settings = new PluginSettings();
            // Each conversion step ends by assigning a new PluginSettings after its last
            // GetPluginKey read. Moving that reset earlier in a step would leave its remaining
            // reads with nothing to read but their fallback values.
            Deserialise(fallback_plugin_settings, string.Empty, section_name, app_config.Meta);

            // Steps below 3177 rename old integration ids to plugin names and copy their
            // "Settings" keys into plugin properties. The old keys are removed even when the id
            // does not match, so those values are lost for any other integration.
            if (app_config.Meta.BuildVersion < 3177)
            {
                // worksite plugin -> host plugin
                if (string.Compare(edrms_integration_type, WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) == 0 && _config.SettingExists("Settings", "WorkSite8XServer"))
                {
                    // apply settings to plugin
                    _logger.LogDebug("Upgrading WorkSite settings to WorkSite plugin");
                    // This assignment keeps the id as it is, since it is set to the same name just
                    // compared.
                    edrms_integration_type = WORKSITE_PLUGIN_NAME;
                    // This step only runs when WorkSite8XServer exists, so a config with only user
                    // or password keys gets nothing copied before the keys are removed.
                    SetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty, _config.GetSetting("Settings", "WorkSite8XServer", string.Empty));
                    // The user name goes under WORKSITE_CONNECTION_PARAM_ID_USERNAME, the constant
                    // the step below 3212 reads when it turns this plugin into the "iManage.Work"
                    // connector. These four keys are therefore what that later step copies into
                    // connector keys.
                    SetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting("Settings", "WorkSite8XUserid", string.Empty));
                    SetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty, _config.GetSetting("Settings", "WorkSite8XPassword", string.Empty));
                    SetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty, _config.GetSetting("Settings", "WorkSite8XDatabase", string.Empty));
                }
                // remove old settings
                _config.RemoveSetting("Settings", "WorkSite8XServer");
                // The four WorkSite8X keys are removed whatever the integration id. When the id
                // matched they are removed after the copy above, so their values remain only in
                // fallback_plugin_settings.
                _config.RemoveSetting("Settings", "WorkSite8XUserid");
                _config.RemoveSetting("Settings", "WorkSite8XPassword");
                _config.RemoveSetting("Settings", "WorkSite8XDatabase");

                // rename livelink ecm -> alravia content server
                if (string.Compare(edrms_integration_type, "Livelink ECM", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // Only the id changes in this step, and no plugin keys are copied from
                    // "Settings".
                    _logger.LogDebug("Upgrading Livelink ECM to AlraVia Content Server plugin");
                    // The plugin settings read at the start stay in place. The step below 3321
                    // matches LIVELINK_PLUGIN_NAME and reads Host, the user name and the other
                    // keys from them.
                    edrms_integration_type = LIVELINK_PLUGIN_NAME;
                }

                // upgrade docushare -> docushare plugin
                if (string.Compare(edrms_integration_type, "DocuShare", StringComparison.CurrentCultureIgnoreCase) == 0 && _config.SettingExists("Settings", "DocuShareServerURL"))
                {
                    // apply settings to plugin
                    _logger.LogDebug("Upgrading DocuShare settings to DocuShare plugin");
                    // The null coalescing keeps docushare_username non-null, so the Contains call
                    // below cannot throw on a missing key.
                    string docushare_domain = _config.GetSetting("Settings", "DocuShareDomain", string.Empty) ?? string.Empty;
                    string docushare_username = _config.GetSetting("Settings", "DocuShareUserId", string.Empty) ?? string.Empty;

                    // When there is no domain and the user id holds a backslash, the value is
                    // split at the first backslash only. Example: "CORP\jane\x" gives domain
                    // "CORP" and user "jane\x".
                    if (string.IsNullOrEmpty(docushare_domain) && docushare_username.Contains(@"\"))
                    {
                        // Limiting the split to two parts keeps any further backslashes in the
                        // user part. Because Contains found a backslash, the array always has two
                        // entries and index 1 always exists.
                        var domain_and_user = docushare_username.Split(new char[] { '\\' }, 2);
                        docushare_domain = domain_and_user[0];
                        // A domain that is already set leaves the user id untouched, even when the
                        // user id holds a backslash.
                        docushare_username = domain_and_user[1];
                    }

                    // The id is normalised to this exact casing so that the DocuShare step below
                    // 3280 matches it.
                    edrms_integration_type = "DocuShare";
                    // Server, Domain, the user name, Password and ProxyAddress match the names the
                    // DocuShare step below 3280 reads back with GetPluginKey. A config older than
                    // 3177 with DocuShare therefore ends up with these values as connector keys
                    // under "DocuShare".
                    SetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty, _config.GetSetting("Settings", "DocuShareServerURL", string.Empty));
                    SetPluginKey(fallback_plugin_settings.Properties, "Domain", string.Empty, docushare_domain);
                    SetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, docushare_username);
                    SetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty, _config.GetSetting("Settings", "DocuSharePassword", string.Empty));
                    // ProxyAddress is copied even when the old setting is empty, and the 3280 step
                    // carries it into the connector keys the same way.
                    SetPluginKey(fallback_plugin_settings.Properties, "ProxyAddress", string.Empty, _config.GetSetting("Settings", "DocuShareProxyAddress", string.Empty));
                }

                // remove old settings
                _config.RemoveSetting("Settings", "DocuShareServerURL");
                // Like the WorkSite keys, the DocuShare keys are removed even when the id did not
                // match or DocuShareServerURL was missing.
                _config.RemoveSetting("Settings", "DocuShareDomain");
                _config.RemoveSetting("Settings", "DocuShareUserId");
                _config.RemoveSetting("Settings", "DocuSharePassword");
                _config.RemoveSetting("Settings", "DocuShareProxyAddress");

                // upgrade hummingbirddm -> edocs5 plugin
                if (string.Compare(edrms_integration_type, "HummingbirdDM", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // Unlike the WorkSite and DocuShare steps, this step needs no server key to
                    // exist. A matching id alone is enough, and missing HummingbirdDM keys are
                    // passed on as their empty defaults.
                    _logger.LogDebug("Upgrading HummingbirdDM settings to eDocs 5.X plugin");

                    // EDOCS_PLUGIN_NAME is what the step below 3300 matches to produce
                    // "AlraVia.eDocs.Legacy.5X". That step reads back the three
                    // EDOCS_CONNECTION_PARAM_ID keys set next and stores them as the Library,
                    // UserId and Password connector keys.
                    edrms_integration_type = EDOCS_PLUGIN_NAME;
                    SetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting("Settings", "HummingbirdDMUserID", string.Empty));
                    SetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty, _config.GetSetting("Settings", "HummingbirdDMPassword", string.Empty));
                    SetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty, _config.GetSetting("Settings", "HummingbirdDMLibrary", string.Empty));
                }
                // remove old settings
                _config.RemoveSetting("Settings", "HummingbirdVersion");
                // HummingbirdVersion is removed without being read, so the stored version has no
                // effect on the upgrade.
                _config.RemoveSetting("Settings", "HummingbirdDMLibrary");
                _config.RemoveSetting("Settings", "HummingbirdDMUserID");
                _config.RemoveSetting("Settings", "HummingbirdDMPassword");

                // convert FTP mapping to FTP Connector instead
                if (string.Compare(edrms_integration_type, FTP_CONNECTOR_ID, StringComparison.CurrentCultureIgnoreCase) == 0 && !_config.SettingExists("Settings", "Connector.KeyCount") && _config.SettingExists("Settings", "PluginPropertyNames"))
                {
                    // The step is skipped when "Settings" already holds Connector.KeyCount. It
                    // also needs PluginPropertyNames in "Settings"; without that key the plugin
                    // properties are left as they are and no FTP connector keys are written.
                    _logger.LogDebug("Upgrading FTP plugin settings to connector settings");
                    // The id is not changed, so the connector keys are filed under
                    // FTP_CONNECTOR_ID itself. The lowercase plugin names "server", "user" and
                    // "pass" become Server, the WorkSite user name constant and Password.
                    SetConnectorKey(volatile_connector_settings, FTP_CONNECTOR_ID, "Connection", "Server", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "server", string.Empty));
                    // The port is stored as text. "21" is passed both as the connector key's
                    // default and as the fallback for a missing plugin "port" value.
                    SetConnectorKey(volatile_connector_settings, FTP_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "21", GetPluginKey(fallback_plugin_settings.Properties, "port", "21"));
                    SetConnectorKey(volatile_connector_settings, FTP_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "user", string.Empty));
                    SetConnectorKey(volatile_connector_settings, FTP_CONNECTOR_ID, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "pass", string.Empty));
                    // ConnectionType falls back to "Passive". The next two keys follow the same
                    // pattern: ConnectTimeout comes from the plugin's "ConnectionTimeout" with
                    // "30", and SecurityType comes from "security" with "None".
                    SetConnectorKey(volatile_connector_settings, FTP_CONNECTOR_ID, "Connection", "ConnectionType", "Passive", GetPluginKey(fallback_plugin_settings.Properties, "type", "Passive"));
                    SetConnectorKey(volatile_connector_settings, FTP_CONNECTOR_ID, "Connection", "ConnectTimeout", "30", GetPluginKey(fallback_plugin_settings.Properties, "ConnectionTimeout", "30"));
                    SetConnectorKey(volatile_connector_settings, FTP_CONNECTOR_ID, "Connection", "SecurityType", "None", GetPluginKey(fallback_plugin_settings.Properties, "security", "None"));
                    // The plugin settings are reset after every conversion to a connector, so the
                    // profile does not carry both the old and the new form.
                    fallback_plugin_settings = new PluginSettings();
                }

                // remap objective/objectivetwo -> objective plugin
                if (string.Compare(edrms_integration_type, "Objective", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // Both Objective versions upgrade the same way. The version only changes the
                    // log message, and the default "7.0" counts as version 7.
                    if (_config.GetSetting("Settings", "ObjectiveVersion", "7.0") == "63")
                    {
                        _logger.LogDebug("Upgrading Objective63 settings to Objective 7.X plugin");
                    }
                    else
                    {
                        _logger.LogDebug("Upgrading Objective70 settings to Objective 7.X plugin");
                    }

                    edrms_integration_type = OBJECTIVE_PLUGIN_NAME;
                    // A missing ObjectiveServer gives the placeholder "YourServer", and a missing
                    // ObjectivePort gives "8008". An upgraded Objective config therefore always
                    // gets non-empty Server and port plugin values, even when the old config had
                    // neither.
                    SetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty, _config.GetSetting("Settings", "ObjectiveServer", "YourServer"));
                    SetPluginKey(fallback_plugin_settings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty, _config.GetSetting("Settings", "ObjectivePort", "8008"));
                    // A user id that starts with "use_sso" turns on SSO and blanks the login and
                    // password. Otherwise the stored credentials are copied and SSO is set to
                    // "No".
                    if ((_config.GetSetting("Settings", "ObjectiveUserid", string.Empty)?.StartsWith("use_sso", StringComparison.CurrentCultureIgnoreCase) ?? false))
                    {
                        SetPluginKey(fallback_plugin_settings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, string.Empty);
                        SetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty, string.Empty);
                        // Example: a user id of "USE_SSO" or "use_sso_x" matches, because
                        // StartsWith ignores case. Either gives an empty login and password and
                        // sets SSO to "Yes". A null setting becomes false through the ?? and takes
                        // the credentials branch.
                        SetPluginKey(fallback_plugin_settings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "Yes");
                    }
                    else
                    {
                        SetPluginKey(fallback_plugin_settings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, _config.GetSetting("Settings", "ObjectiveUserid", string.Empty));
                        SetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty, _config.GetSetting("Settings", "ObjectivePassword", string.Empty));
                        // SSO is written explicitly as "No" here, so both branches leave the same
                        // three keys set.
                        SetPluginKey(fallback_plugin_settings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "No");
                    }
                }

                // These keys are removed from section_name, while the values were read from
                // "Settings". The removal only reaches them when the two sections are the same.
                _config.RemoveSetting(section_name, "ObjectiveVersion");
                _config.RemoveSetting(section_name, "ObjectiveServer");
                _config.RemoveSetting(section_name, "ObjectivePort");
                _config.RemoveSetting(section_name, "ObjectiveUserid");
                _config.RemoveSetting(section_name, "ObjectivePassword");
                _config.RemoveSetting(section_name, "ObjectiveFieldCustomDataTypes");

                // Raisers Edge -> split into multiple connectors for gift batches and constituents
                if (string.Compare(edrms_integration_type, "Raisers Edge", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // The log is written before the rename, so it names the old id. The four
                    // plugin keys become connector keys in the "Connection" group, and then the
                    // plugin settings are reset.
                    _logger.LogDebug("Remapping settings for '" + edrms_integration_type + "' plugin to 'RaisersEdge.GiftBatch' connector");
                    edrms_integration_type = "RaisersEdge.GiftBatch";
                    // Both Raisers Edge steps pass the renamed id to SetConnectorKey. The keys are
                    // therefore filed under a dotted connector name, which the step below 3253
                    // later moves with ReplaceConnectorIdPrefix.
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "SerialNumber", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "SerialNumber", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "DatabaseNumber", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DatabaseNumber", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }

                // Raisers Edge Constituent -> RaisersEdge.Constituent
                if (string.Compare(edrms_integration_type, "Raisers Edge Constituent", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // The step above has already renamed any "Raisers Edge" id, so this check
                    // never matches the gift batch id from the same run. Only a stored "Raisers
                    // Edge Constituent" id reaches it, and it writes the same four keys under its
                    // own id.
                    _logger.LogDebug("Remapping settings for '" + edrms_integration_type + "' plugin to 'RaisersEdge.Constituent' connector");
                    edrms_integration_type = "RaisersEdge.Constituent";
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "SerialNumber", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "SerialNumber", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "DatabaseNumber", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DatabaseNumber", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // The TRIM step reads its two values straight from "Settings" rather than from the
            // plugin properties. It does not reset fallback_plugin_settings.
            if (app_config.Meta.BuildVersion < 3178)
            {
                // map TRIM Context to RecordsManager connector
                if (string.Compare(edrms_integration_type, "TRIM", StringComparison.CurrentCultureIgnoreCase) == 0 || string.Compare(edrms_integration_type, "TRIM Context", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Upgrading TRIM Context settings to connector settings");
                    // Every branch of the switch assigns sdk_bitness, so it is always set before
                    // use. Example: a stored 3 falls to the default branch.
                    string sdk_bitness;
                    // A stored value of 1 means 32-bit and 2 means 64-bit. Anything else, or a
                    // missing key, falls back to "Auto Detect".
                    switch (_config.GetSetting("Settings", "TrimSdkBitness", 0))
                    {
                        case 1:
                            sdk_bitness = "32-bit";
                            break;

                        case 2:
                            sdk_bitness = "64-bit";
                            break;

                        default:
                            sdk_bitness = "Auto Detect";
                            break;
                    }

                    // Both "TRIM" and "TRIM Context" become RECORDS_MANAGER_CONNECTOR_ID. That id
                    // is in the document source list at the end, so this profile is typed as a
                    // source.
                    edrms_integration_type = RECORDS_MANAGER_CONNECTOR_ID;
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "DatabaseId", string.Empty, _config.GetSetting("Settings", "TRIMDatabase", string.Empty));
                    // "Auto Detect" is passed as the key's default and is also the value chosen
                    // for an unknown or missing bitness code.
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "SdkBitness", "Auto Detect", sdk_bitness);
                }

                // Both TRIM keys are removed even when the id did not match. When it did match,
                // they were already read above.
                _config.RemoveSetting("Settings", "TRIMDatabase");
                _config.RemoveSetting("Settings", "TrimSdkBitness");
            }

            // The kiosk flag is removed only when it was true. A false flag stays in the file.
            if (app_config.Meta.BuildVersion < 3191)
            {
                // core has changed to enumeration instead of boolean
                if (_config.GetSetting("Settings", "UseKioskMode", false))
                {
                    // KioskModes.Custom is the only mode this step sets. When UseKioskMode is
                    // false or missing, app_config.KioskMode keeps the value already loaded.
                    app_config.KioskMode = KioskModes.Custom;
                    _config.RemoveSetting("Settings", "UseKioskMode");
                }
            }

            // These two flags are read from section_name, unlike the kiosk flag above, which is
            // read from "Settings".
            if (app_config.Meta.BuildVersion < 3192)
            {
                // NOTE: These settings are deprecated in 3.7
                if (_config.GetSetting(section_name, "GenerateBatchIdentifiers", false))
                {
                    // A true flag switches the batch source to SequentialCounter. A false or
                    // missing flag leaves the loaded value in place.
                    app_config.BatchIdentifierSource = BatchIdentifierSources.SequentialCounter;
                }
                if (_config.GetSetting(section_name, "GenerateDocumentIdentifiers", false))
                {
                    // Document identifiers are given the same
                    // BatchIdentifierSources.SequentialCounter value that batch identifiers get.
                    app_config.DocumentIdentifierSource = BatchIdentifierSources.SequentialCounter;
                }
                // Both flags are removed whether or not they were true, so this step runs at most
                // once for a given file.
                _config.RemoveSetting(section_name, "GenerateBatchIdentifiers");
                _config.RemoveSetting(section_name, "GenerateDocumentIdentifiers");
            }

            if (app_config.Meta.BuildVersion < 3205)
            {
                // laserfiche plugin to connector
                if (string.Compare(edrms_integration_type, "Laserfiche", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // Laserfiche keeps its id, so the connector keys are stored under
                    // "Laserfiche", which the document source list matches at the end.
                    _logger.LogDebug("Remapping settings for '" + edrms_integration_type + "' plugin to 'Laserfiche' connector");
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Server", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Repository", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Repository", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "UserName", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "UserName", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "SdkVersion", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "SdkVersion", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "AuthMethod", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "AuthMethod", string.Empty));
                    // The plugin's checkbox value becomes a lowercase "true" or "false". Anything
                    // other than CHECKBOX_TRUE, ignoring case, becomes "false".
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "UseSsl", "false", string.Equals(GetPluginKey(fallback_plugin_settings.Properties, "UseSsl", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
                    // The reset comes after all seven reads for this connector. The SharePoint
                    // check below cannot match in the same run, because the id is still
                    // "Laserfiche".
                    fallback_plugin_settings = new PluginSettings();
                }

                // plugins to connectors
                if (string.Compare(edrms_integration_type, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) == 0 ||
                    string.Compare(edrms_integration_type, "SharePoint 2016", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // value holds the connector id chosen from the old plugin name and is assigned
                    // in both branches. Example: "sharepoint 2016" matches, since case is ignored,
                    // and becomes "Microsoft.SharePoint.2016".
                    string value;
                    if (string.Compare(edrms_integration_type, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        value = "Microsoft.SharePoint.2013";
                    }
                    else
                    {
                        value = "Microsoft.SharePoint.2016";
                    }
                    _logger.LogDebug($"Remapping settings for '{edrms_integration_type}' plugin to '{value}' connector");
                    // The id is renamed before the SetConnectorKey calls, so the keys are filed
                    // under the new connector id. The step below 3312 reads Site and
                    // AuthenticationMethod back from that same id.
                    edrms_integration_type = value;
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Site", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Site", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Domain", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Domain", string.Empty));
                    // AuthenticationMethod is copied as stored. For a config older than 3312, the
                    // later step may then replace a "Claims-based" value.
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "AuthenticationMethod", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            if (app_config.Meta.BuildVersion < 3211)
            {
                if (string.Compare(edrms_integration_type, "Aconex", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // The id is unchanged, so all seven keys, including the four proxy keys, are
                    // written one to one under "Aconex" in the "Connection" group.
                    _logger.LogDebug("Remapping settings for '" + edrms_integration_type + "' plugin to 'Aconex' connector");
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ServiceBaseUrl", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ServiceBaseUrl", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ProxyUrl", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ProxyUrl", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ProxyDomain", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ProxyDomain", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ProxyUsername", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ProxyUsername", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ProxyPassword", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ProxyPassword", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // WORKSITE_PLUGIN_NAME here also matches configs that the WorkSite step below 3177
            // handled. It reads back the Server, user name, Password and database keys that step
            // set.
            if (app_config.Meta.BuildVersion < 3212)
            {
                // worksite plugin to connector
                if (string.Compare(edrms_integration_type, WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping settings for '" + edrms_integration_type + "' plugin to 'iManage.Work' connector");
                    // "iManage.Work" is in the document source list, so the resulting profile is
                    // typed as a source.
                    edrms_integration_type = "iManage.Work";
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Server", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // Only "MYOB AccountRight" is converted here, and it always becomes the "Purchases"
            // connector. The step below 3262 then folds it into "MYOB.AccountRight".
            if (app_config.Meta.BuildVersion < 3215)
            {
                // MYOB plugin to connector
                if (string.Compare(edrms_integration_type, "MYOB AccountRight", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping settings for 'MYOB AccountRight' plugin to 'MYOB.AccountRight.Purchases' connector");
                    edrms_integration_type = "MYOB.AccountRight.Purchases";
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ServiceURL", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ServiceURL", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "CompanyFile", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "CompanyFile", string.Empty));
                    // DeveloperKey and DeveloperSecret are copied as stored. The client secret
                    // encryption step further down matches only five other ids, so it never
                    // touches MYOB.
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "DeveloperKey", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DeveloperKey", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "DeveloperSecret", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DeveloperSecret", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // Both Xero plugin names collapse into the one "Xero" connector id. Example: "xero
            // bank transaction" matches, since case is ignored, and becomes "Xero".
            if (app_config.Meta.BuildVersion < 3250)
            {
                // xero plugin to connector
                if (string.Compare(edrms_integration_type, "Xero", StringComparison.CurrentCultureIgnoreCase) == 0 || string.Compare(edrms_integration_type, "Xero Bank Transaction", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping settings for '" + edrms_integration_type + "' plugin to 'Xero' connector");
                    edrms_integration_type = "Xero";
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ApplicationName", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ApplicationName", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ConsumerKey", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ConsumerKey", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ConsumerSecret", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ConsumerSecret", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "CertificateFile", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "CertificateFile", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Passphrase", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Passphrase", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // This step and the one below 3262 rename an id after connector keys were already
            // written under it. They therefore move the existing keys with
            // ReplaceConnectorIdPrefix instead of copying them with SetConnectorKey.
            if (app_config.Meta.BuildVersion < 3253)
            {
                if (string.Compare(edrms_integration_type, "RaisersEdge.GiftBatch", StringComparison.CurrentCultureIgnoreCase) == 0 || string.Compare(edrms_integration_type, "RaisersEdge.Constituent", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping connector settings for '" + edrms_integration_type + "' to 'RaisersEdge'");
                    // This must run before the id is reassigned, because the old id is the prefix
                    // being replaced.
                    ReplaceConnectorIdPrefix(volatile_connector_settings, edrms_integration_type, "RaisersEdge");
                    // Whether the config began as a gift batch id or a constituent id, the
                    // profile's TargetId ends up as "RaisersEdge", which the document source list
                    // matches.
                    edrms_integration_type = "RaisersEdge";
                }
            }

            // This call does not depend on the integration id and runs for every config older than
            // 3254. It receives app_config and the logger, not the section name.
            if(app_config.Meta.BuildVersion < 3254)
            {
                ApplySelectedItemUidToJobButtons(app_config, _logger);
            }

            if (app_config.Meta.BuildVersion < 3262)
            {
                // Example: a config older than 3215 with "MYOB AccountRight" arrives here as
                // "MYOB.AccountRight.Purchases" and leaves as "MYOB.AccountRight", with its keys
                // moved to the new prefix. The other three ids can only come from a stored config.
                if (string.Compare(edrms_integration_type, "MYOB.AccountRight.Purchases", StringComparison.CurrentCultureIgnoreCase) == 0
                    || string.Compare(edrms_integration_type, "MYOB.AccountRight.ReceiveMoney", StringComparison.CurrentCultureIgnoreCase) == 0
                    || string.Compare(edrms_integration_type, "MYOB.AccountRight.Sales", StringComparison.CurrentCultureIgnoreCase) == 0
                    || string.Compare(edrms_integration_type, "MYOB.AccountRight.SpendMoney", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping connector settings for '" + edrms_integration_type + "' to 'MYOB.AccountRight'");
                    // All four MYOB AccountRight variants are folded into one connector id. The
                    // "Purchases" id set below 3215 is one of them.
                    ReplaceConnectorIdPrefix(volatile_connector_settings, edrms_integration_type, "MYOB.AccountRight");
                    // The document source list holds "MYOB.AccountRight" and none of the four
                    // variant ids, so this fold also decides the profile type.
                    edrms_integration_type = "MYOB.AccountRight";
                }
            }

            // DocuWare keeps its id. The plugin keys carry a "DW_Connection_" prefix that the
            // connector names drop, and the plugin's ServerName becomes the connector's
            // ServiceUrl.
            if (app_config.Meta.BuildVersion < 3272)
            {
                // DocuWare plugin to connector
                if (string.Compare(edrms_integration_type, "DocuWare", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping settings for 'DocuWare' plugin to 'DocuWare' connector");
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ServiceUrl", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DW_Connection_ServerName", string.Empty));
                    // The suffix "Authentication" is removed ignoring case. Example:
                    // "WindowsAuthentication" becomes "Windows".
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "AuthMethod", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DW_Connection_AuthMethod", string.Empty).Replace("Authentication", string.Empty, StringComparison.InvariantCultureIgnoreCase));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Organisation", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DW_Connection_Organisation", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "UserName", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DW_Connection_Username", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DW_Connection_Password", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }

            }

            // "DocuShare" is matched ignoring case. This includes the exact-cased id the step
            // below 3177 set, and this step reads back the five plugin keys that step wrote.
            if (app_config.Meta.BuildVersion < 3280)
            {
                // DocuShare plugin to connector
                if (string.Compare(edrms_integration_type, "DocuShare", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping settings for 'DocuShare' plugin to 'DocuShare' connector");
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Server", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Domain", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Domain", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ProxyAddress", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ProxyAddress", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // Example: ServerName " lic01 " with no ServerPort is trimmed to "lic01", and
            // LicenseServerUrl is built from host lic01 and port 32356 with the tcp scheme.
            if (app_config.Meta.BuildVersion < 3285)
            {
                // licensing server replaced by url
                string license_server_name = _config.GetSetting(section_name, "ServerName", string.Empty)?.Trim() ?? string.Empty;
                // 32356 is used as the port when the config has no ServerPort.
                int license_server_port = _config.GetSetting(section_name, "ServerPort", 32356);
                // A name that is empty or only whitespace, after the Trim above, leaves
                // LicenseServerUrl unchanged. Both keys are still removed below, so a port stored
                // without a name is dropped.
                if (!string.IsNullOrEmpty(license_server_name))
                {
                    _logger.LogDebug("Converting licensing server name and port to uri");
                    app_config.LicenseServerUrl = $"tcp://{license_server_name}:{license_server_port}";
                }
                _config.RemoveSetting(section_name, "ServerName");
                _config.RemoveSetting(section_name, "ServerPort");

                // TO1 ECM plugin => split into destination plugins
                if (string.Compare(edrms_integration_type, "VelviNix ECM", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // A missing Connector key counts as "ECM Connect" and selects the DAS
                    // connector. Any other value selects CMIS.
                    if (string.Compare(GetPluginKey(fallback_plugin_settings.Properties, "Connector", "ECM Connect"), "ECM Connect", StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        // Example: a Connector value of "ecm connect" matches, since case is
                        // ignored, and selects the DAS connector.
                        _logger.LogDebug("Remapping settings for 'VelviNix ECM' plugin to 'VelviNix.Ecm.Das' connector");
                        // The DAS branch copies Server, the user name, Password and
                        // DocumentSchemaFile. The CMIS branch copies these too and adds Repository
                        // and AuthenticationMethod.
                        edrms_integration_type = "VelviNix.Ecm.Das";
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Server", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty));
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DocumentSchemaFile", string.Empty));
                    }
                    else
                    {
                        _logger.LogDebug("Remapping settings for 'VelviNix ECM' plugin to 'VelviNix.Ecm.Cmis' connector");
                        edrms_integration_type = "VelviNix.Ecm.Cmis";
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Server", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Server", string.Empty));
                        // The CMIS connector's Repository key is filled from the plugin's
                        // "RepositoryId", so the key name changes while the value is kept.
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Repository", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "RepositoryId", string.Empty));
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "AuthenticationMethod", string.Empty));
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "DocumentSchemaFile", string.Empty));
                    }
                    // Both branches end with the same reset, so it sits after the if-else.
                    fallback_plugin_settings = new PluginSettings();
                }

                // WebDAV plugin to connector
                if (string.Compare(edrms_integration_type, "WebDAV", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // WebDAV keeps its id, and the plugin's "ServerURL" becomes the connector's
                    // "Server".
                    _logger.LogDebug("Remapping settings for 'WebDAV' plugin to 'WebDAV' connector");
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Server", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ServerURL", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // Only the eDocs part at the end of this block depends on the integration id. The Uid
            // and RecentFiles changes apply to every config older than 3300.
            if (app_config.Meta.BuildVersion < 3300)
            {
                // settings deprecated in 4.0.0 (but not removed)
                if (string.IsNullOrEmpty(app_config.Meta.Uid))
                {
                    // A new Uid is only given when none is stored, so an existing identity is
                    // kept.
                    app_config.Meta.Uid = PrimaryMetaSettings.Now().Uid;
                }

                // The recent files are split on ';'. An empty setting gives a list with one empty
                // entry.
                app_config.RecentFiles = _config.GetSetting(section_name, "RecentFiles", string.Empty).Split(';').ToList();

                // eDocs plugins to connector
                if (string.Compare(edrms_integration_type, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) == 0 || string.Compare(edrms_integration_type, "eDocs6", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // EDOCS_PLUGIN_NAME, which HummingbirdDM became below 3177, maps to 5X.
                    // "eDocs6" maps to 6X.
                    string value = string.Compare(edrms_integration_type, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) == 0 ? "AlraVia.eDocs.Legacy.5X" : "AlraVia.eDocs.Legacy.6X";
                    _logger.LogDebug($"Remapping settings for '{edrms_integration_type}' plugin to '{value}' connector");
                    // value and the renamed id are the same string, so the calls below use value
                    // directly.
                    edrms_integration_type = value;
                    // The three EDOCS_CONNECTION_PARAM_ID keys read here are the ones the
                    // HummingbirdDM step below 3177 wrote. They are stored under the connector
                    // names Library, UserId and Password.
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "Library", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "UserId", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // RemoveLegacyDefaults is given the whole _config and runs for any integration id.
            if (app_config.Meta.BuildVersion < 3304)
            {
                // configure legacy defaults
                RemoveLegacyDefaults(_config);
            }

            if (app_config.Meta.BuildVersion < 3312)
            {
                // These ids are compared ordinally, ignoring case, unlike the current-culture
                // comparisons used elsewhere. The ids produced by the step below 3205 match them
                // exactly.
                if (string.Equals(edrms_integration_type, "Microsoft.SharePoint.2013", StringComparison.OrdinalIgnoreCase) || string.Equals(edrms_integration_type, "Microsoft.SharePoint.2016", StringComparison.OrdinalIgnoreCase))
                {
                    // The method is only switched when it is "Claims-based" and the site is on
                    // sharepoint.com. On-premises sites keep their setting.
                    if (string.Equals(GetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "AuthenticationMethod", string.Empty), "Claims-based", StringComparison.OrdinalIgnoreCase) && GetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Site", string.Empty).Contains("sharepoint.com", StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.LogDebug($"Changing SharePoint authentication method to 'SharePoint Online Credentials'");
                        // Only AuthenticationMethod is rewritten here. Site and the credentials
                        // keep their stored values.
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "AuthenticationMethod", string.Empty, "SharePoint Online Credentials");
                    }
                }
            }

            if (app_config.Meta.BuildVersion < 3318)
            {
                // plugins to connectors
                if (string.Compare(edrms_integration_type, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) == 0 ||
                    string.Compare(edrms_integration_type, "InfoRouter", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // value is assigned in both branches. "InfoRouter" becomes "infoRouter", which
                    // differs only in case. The document source list and the step below 4036 match
                    // it either way, because both ignore case.
                    string value;
                    if (string.Compare(edrms_integration_type, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        value = "MelriDex";
                    }
                    else
                    {
                        value = "infoRouter";
                    }
                    _logger.LogDebug($"Remapping settings for '{edrms_integration_type}' plugin to '{value}' connector");
                    edrms_integration_type = value;
                    // The Host connector key is filled from the plugin's lowercase "host", and
                    // AuthenticationType keeps its name.
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Host", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "host", string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "AuthenticationType", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "AuthenticationType", string.Empty));
                    // The user name is read under EDOCS_CONNECTION_PARAM_ID_USERNAME and written
                    // under WORKSITE_CONNECTION_PARAM_ID_USERNAME. The password comes from
                    // EDOCS_CONNECTION_PARAM_ID_PASSWORD in the same way.
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // LIVELINK_PLUGIN_NAME is the id the "Livelink ECM" step below 3177 sets, so such
            // configs reach this step in the same run and become "AlraVia.ContentServer".
            if (app_config.Meta.BuildVersion < 3321)
            {
                // alravia content server plugin to connector
                if (string.Compare(edrms_integration_type, LIVELINK_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    string value = "AlraVia.ContentServer";
                    _logger.LogDebug($"Remapping settings for '{edrms_integration_type}' plugin to '{value}' connector");
                    edrms_integration_type = value;
                    // The plugin's "Host" becomes the connector's "ServerAddress". The next five
                    // keys keep their names.
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "ServerAddress", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Host", string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "ImpersonateUser", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ImpersonateUser", string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "AuthenticationMode", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "AuthenticationMode", string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "OTDSServiceUrl", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "OTDSServiceUrl", string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "ServerVersion", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ServerVersion", string.Empty));
                    // Only the value "Disabled" is carried over, as "false". Any other value
                    // leaves the connector key empty.
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "UseRecordsManagement", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "RecordsManagement", string.Empty) == "Disabled" ? "false" : string.Empty);
                    // Example: a SecurityClearance of "Disabled" gives "false", while "Enabled" or
                    // a missing key gives an empty string. The comparison is exact, so "disabled"
                    // also gives an empty string.
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "UseSecurityClearance", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "SecurityClearance", string.Empty) == "Disabled" ? "false" : string.Empty);
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // The three CurrentUser keys are removed from section_name without being read or
            // copied anywhere.
            if (app_config.Meta.BuildVersion < 3328)
            {
                _config.RemoveSetting(section_name, "CurrentUserEmail");
                _config.RemoveSetting(section_name, "CurrentUserName");
                _config.RemoveSetting(section_name, "CurrentUserPassword");
            }

            if (app_config.Meta.BuildVersion < 3332)
            {
                // therefore plugin to connector
                if (string.Compare(edrms_integration_type, "Therefore", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // Therefore keeps its id, and only its user name and password are carried into
                    // connector keys.
                    _logger.LogDebug("Remapping settings for 'Therefore' plugin to 'Therefore' connector");
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "Password", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "Password", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            if (app_config.Meta.BuildVersion < 3334)
            {
                // EZE Archiver plugin to connector
                if (string.Compare(edrms_integration_type, ARCHIVER_NAME, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // Only the archive path is carried over, under the same ARCHIVER_ARCHIVE_PATH
                    // name.
                    _logger.LogDebug("Remapping settings for 'PriraTor Archiver' plugin to 'PriraTor Archiver' connector");
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", ARCHIVER_ARCHIVE_PATH, string.Empty, GetPluginKey(fallback_plugin_settings.Properties, ARCHIVER_ARCHIVE_PATH, string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            // Example: when AuditDatabaseLocation equals the value in
            // _defaultApplicationConfiguration, it becomes Shared. Any other stored location is
            // kept.
            if (app_config.Meta.BuildVersion < 3338)
            {
                // replace the default audit database location
                if (app_config.AuditDatabaseLocation == _defaultApplicationConfiguration.AuditDatabaseLocation)
                {
                    app_config.AuditDatabaseLocation = AuditDatabaseLocations.Shared;
                }
            }

            if (app_config.Meta.BuildVersion < 3340)
            {
                // map authority plugin to connector
                if (string.Compare(edrms_integration_type, "Authority6", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // "Authority6" becomes "Ixlevan.Authority", which is in the document source
                    // list. ConnectionType and SdkBitness keep their names.
                    string value = "Ixlevan.Authority";
                    _logger.LogDebug($"Remapping settings for '{edrms_integration_type}' plugin to '{value}' connector");
                    edrms_integration_type = value;
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "ConnectionType", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "ConnectionType", string.Empty));
                    SetConnectorKey(volatile_connector_settings, value, "Connection", "SdkBitness", string.Empty, GetPluginKey(fallback_plugin_settings.Properties, "SdkBitness", string.Empty));
                    fallback_plugin_settings = new PluginSettings();
                }
            }

            if (app_config.Meta.BuildVersion < 3363)
            {
                // Remove "Api/RaaS/v1" from VelviNix Financials CiA Service Urls
                if (string.Equals(edrms_integration_type, "VelviNix.Financials.CiA", StringComparison.OrdinalIgnoreCase))
                {
                    // The URL is read from connector keys, so this step only acts when a
                    // ServiceUrl is already stored under "VelviNix.Financials.CiA". No step in
                    // this method creates that id.
                    string current_url = GetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ServiceUrl", string.Empty);
                    // The pattern is anchored at the end and matches case exactly. It removes
                    // "Api/RaaS/v1", an optional slash and any trailing whitespace. Example:
                    // "svc/Api/RaaS/v1/ " becomes "svc/", while "svc/api/raas/v1" is left as it
                    // is.
                    var delete_re = new Regex(@"Api/RaaS/v1/?\s*$");
                    // The IsMatch check means a URL without the suffix is neither rewritten nor
                    // logged.
                    if (delete_re.IsMatch(current_url))
                    {
                        string new_url = delete_re.Replace(current_url, string.Empty);
                        _logger.LogDebug($"Changing VelviNix Financials CiA Service Url from '{current_url}' to '{new_url}'");
                        // The shortened URL is stored under the same ServiceUrl key it was read
                        // from.
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ServiceUrl", string.Empty, new_url);
                    }
                }
            }

            // This swaps the two TLS values once. Running it twice would undo the swap, so the
            // build gate must stay.
            if (app_config.Meta.BuildVersion < 3367)
            {
                // swap the explicit and implicit TLS security types
                switch (app_config.SmtpSecurityType)
                {
                    // Example: a stored ExplicitTLS becomes ImplicitTLS, and ImplicitTLS becomes
                    // ExplicitTLS. Every other security type falls to the default branch and keeps
                    // its loaded value.
                    case EmailSecurityTypes.ExplicitTLS:
                        app_config.SmtpSecurityType = EmailSecurityTypes.ImplicitTLS;
                        break;
                    case EmailSecurityTypes.ImplicitTLS:
                        app_config.SmtpSecurityType = EmailSecurityTypes.ExplicitTLS;
                        break;
                    default:
                        break;
                }
            }

            if (app_config.Meta.BuildVersion < 4000)
            {
                // cover sheet barcode settings have changed
                _logger.LogDebug($"Removing plugin assembly info cache");
                // The three plugin cache keys are removed from section_name, not from "Settings".
                _config.RemoveSetting(section_name, "PluginAvailableInterfaces");
                _config.RemoveSetting(section_name, "PluginFileDates");
                _config.RemoveSetting(section_name, "PluginFileNames");
                // This sets a fixed 2.5-inch top margin for every config older than 4000, and
                // overwrites any value already loaded.
                app_config.CoversheetBarcodeTopMarginInches = 2.5d;
            }

            // This is the only step with a range. It runs for configs older than 3371 and again
            // for builds 4000 through 4014, so both of those ranges get their cleartext client
            // secret encrypted. It runs after the 4000 step, so a config older than 3371 is
            // handled here as well.
            if (app_config.Meta.BuildVersion < 3371 || (app_config.Meta.BuildVersion >= 4000 && app_config.Meta.BuildVersion <= 4014))
            {
                // The ids are compared in lower case, so "Box", "box" and "BOX" all match the
                // literals below.
                string edrms = edrms_integration_type.ToLowerInvariant();
                // Only these five lowercase ids are handled. The id is lowered with
                // ToLowerInvariant, unlike the current-culture comparisons in other steps.
                // Example: "Google.Drive" becomes "google.drive" and matches.
                if (edrms == "box" || edrms == "dropbox" || edrms == "google.drive" || edrms == "microsoft.office365.outlook" || edrms == "microsoft.onedrive")
                {
                    // GetConnectorKey is given the original-case id, not the lowered copy. The key
                    // is therefore read from, and written back to, the id exactly as it is held.
                    string secret = GetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ClientSecret", string.Empty);
                    // The log names the id but not the secret.
                    _logger.LogDebug("Changing " + edrms_integration_type + " Client Secret from cleartext to encrypted");
                    // The secret is read and encrypted without any check on whether it was already
                    // encrypted. An empty secret is encrypted too.
                    SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ClientSecret", string.Empty, _config.EncryptValue(secret));
                }
            }

            // LookupsBackingDatabase is set to Sqlite for every config older than 4025, replacing
            // any loaded value.
            if (app_config.Meta.BuildVersion < 4025)
            {
                // lookups facility now stores to sqlite db instead of in ini file
                app_config.LookupsBackingDatabase = LookupsBackingDatabase.Sqlite;
            }

            // "MelriDex" and "infoRouter" are the ids the step below 3318 produces, so configs
            // converted there reach this step in the same run.
            if (app_config.Meta.BuildVersion < 4036)
            {
                // impersonation is replaced by the trusted password setting
                if (string.Compare(edrms_integration_type, "MelriDex", StringComparison.CurrentCultureIgnoreCase) == 0 || string.Compare(edrms_integration_type, "infoRouter", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    _logger.LogDebug("Remapping impersonation settings for '" + edrms_integration_type + "' connector");
                    // UseTrustedPassword is only set when an impersonated user exists. The
                    // ImpersonateUser key is removed in every case.
                    if (!string.IsNullOrEmpty(GetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ImpersonateUser", string.Empty)))
                    {
                        // UseTrustedPassword is written as the text "true", the same lowercase
                        // boolean text the Laserfiche step uses for UseSsl.
                        SetConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "UseTrustedPassword", string.Empty, "true");
                    }
                    // RemoveConnectorKey is called both when an impersonated user existed and when
                    // it did not.
                    RemoveConnectorKey(volatile_connector_settings, edrms_integration_type, "Connection", "ImpersonateUser");
                }
            }

            // A profile is only created when some integration id survives the upgrade. With no id,
            // the connector and plugin settings read above are dropped and no "Default" profile is
            // added.
            if (!string.IsNullOrEmpty(edrms_integration_type))
            {
                // The profile is built from volatile_connector_settings.Clone() and
                // fallback_plugin_settings.DeepClone(), with a fresh PrimaryMetaSettings and the
                // final id as TargetId. It is appended to the profiles already in app_config.
                // Example: a config older than 3177 with "HummingbirdDM" arrives here as
                // "AlraVia.eDocs.Legacy.5X", which the list below marks as a document source.
                _logger.LogInformation("Creating default connection profile from legacy edrms settings for integration id '" + edrms_integration_type + "'");

                // The match ignores case under the current culture, so "WebDAV" from the WebDAV
                // step still matches "WebDav" here. Any id not listed, including one that no step
                // renamed, makes the profile a document destination.
                var is_document_source = new string[] {
                    "Aconex",
                    "AustralianBusinessRegister",
                    "Backbaud.Payments",
                    "Box",
                    "Ixlevan.Authority",
                    "Ixlevan.Authority.Purchases",
                    "CSV Creator",
                    "DocuShare",
                    "DocuShare.Flex",
                    "DocuWare",
                    "Dropbox",
                    ARCHIVER_NAME,
                    "PriraTor.WebApps",
                    "PriraTorServer",
                    "FileSystem",
                    "FinancialEdgeNxt",
                    FTP_CONNECTOR_ID,
                    "Google.Drive",
                    RECORDS_MANAGER_CONNECTOR_ID,
                    "iManage.Work",
                    "iManage.Work.Rest",
                    IMAP_CONNECTOR_ID,
                    "infoRouter",
                    "ITVision.AltusEcm",
                    "Laserfiche",
                    LDAP_CONNECTOR_ID,
                    "Leap",
                    "LexisNexis.Affinity",
                    "Bellerio.PEPPOL",
                    "MelriDex",
                    "MerchantWarrior",
                    "MFiles",
                    "QuabeVex.ContentManager",
                    "Microsoft.Office365.Outlook",
                    "Microsoft.OneDrive",
                    "Microsoft.SharePoint.2013",
                    "Microsoft.SharePoint.2016",
                    "MYOB.AccountRight",
                    "NetDocuments",
                    "Objective.WebTalk",
                    "Objective.WebTalkPlus",
                    "Odbc",
                    "AlraVia.ContentServer",
                    "AlraVia.eDocs.Legacy.5X",
                    "AlraVia.eDocs.Legacy.6X",
                    "AlraVia.eDocs.Rest",
                    "FentaZo",
                    "Paydock",
                    "Peppol",
                    POP3_CONNECTOR_ID,
                    "PropertyMe",
                    "RaisersEdge",
                    "RaisersEdgeNxt",
                    "LorroTraPM",
                    "SFTP",
                    "Shexie",
                    "SMTP",
                    "StrataMax",
                    "VelviNix.Ecm.Cmis",
                    "VelviNix.Ecm.Das",
                    "VelviNix.Financials.CiA",
                    "Therefore",
                    "WebDav",
                    "Xero",
                    "Xero.OAuth2"
                }.Any(c => string.Equals(c, edrms_integration_type, StringComparison.CurrentCultureIgnoreCase));

                // add default 'synthesised' connection profile
                app_config.ConnectionProfiles.Add(new ConnectionProfileConfiguration(volatile_connector_settings.Clone(), fallback_plugin_settings.DeepClone())
                {
                    Name = "Default",
                    Meta = PrimaryMetaSettings.Now(), // new unique UID each time
                    TargetId = edrms_integration_type,
                    Type = is_document_source ? ConnectionTypes.DocumentSource : ConnectionTypes.DocumentDestination,
                    AliasOf = NamedObjectReference<ConnectionProfileConfiguration>.EmptyReference // breaks circular dependency
                });
            }
        }
    }
}
