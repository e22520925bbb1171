/*
 * Brings an upload configuration read from an older INI file up to the current layout by applying
 * a chain of build-gated migrations in place. Each block compares upload.Meta.BuildVersion with a
 * threshold. When the stored build is older, the block rewrites fields on the UploadConfiguration,
 * copies legacy plugin properties or flat INI keys into per-connector settings, and usually
 * deletes the keys it used from the section through _config. Blocks run top to bottom, and later
 * ones often match a tab name or connector id that an earlier one wrote. A very old file therefore
 * passes through several steps in a single call, and reordering the blocks changes the result.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using PriraTor.Collections;
using PriraTor.Configuration.Models;
using PriraTor.Environment.Windows;
using PriraTor.Settings.Serialisers.Extensions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Runs every migration whose gate lets the stored build through, changing both upload and the
    /// INI section named section_name in place, so callers see the upgraded values on the same
    /// objects. Most gates use strict less-than, so a file saved at exactly a threshold build skips
    /// that step. Upload values are read directly rather than reloaded, so each block sees the
    /// state the blocks above it left behind.
    /// </summary>
    private DeserialiseResult UpgradeSettings(UploadConfiguration upload, string section_name)
    {
        var result = new DeserialiseResult();

        // Logs the stored build beside the current build, so a trace shows which range of steps
        // ought to fire. Nothing is read or changed here beyond formatting the two versions.
        _logger.LogDebug($"Checking if any Upload setting upgrades need to be applied. Upgrading from {FormatBuildVersion(upload.Meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

        // If the config read is for a version LESS than what is currently built...
        if (upload.Meta.BuildVersion < 3174)
        {
            // V3.2.26 - Upgrade MTAB manager value from being erroneous upper case representation
            switch (upload.EdrmsTab.ToUpper())
            {
                // The switch upper-cases the stored tab before matching, so a legacy name in any
                // casing lands here. Each group of old spellings collapses to one canonical name
                // that later blocks compare against. A value not listed falls through and stays
                // exactly as loaded.
                case "DOCUSHARE":
                case "DOCUSHARE30":
                    // Later build-gated steps look for this exact canonical name, ignoring case,
                    // before moving the plugin properties onto a connector. Changing the target
                    // text here would stop that later remap from firing.
                    upload.EdrmsTab = "DocuShare";
                    break;
                case "ODBC":
                    // The value is written back even though it is already upper case, so it
                    // matches the spelling that the later data-source blocks compare against.
                    upload.EdrmsTab = "ODBC";
                    break;
                case "TRIM5X":
                case "TRIM CONTEXT":
                    // Both legacy spellings end up as the canonical name that the build-gated
                    // block further down checks before turning flat section keys into
                    // records-manager connector settings.
                    upload.EdrmsTab = "TRIM Context";
                    break;
                case "HUMMINGBIRD":
                case "HUMMINGBIRDDM":
                    // Two spellings share one canonical name, so the later steps only ever have to
                    // recognise a single value for this integration.
                    upload.EdrmsTab = "HummingbirdDM";
                    break;
                case "OBJECTIVE63":
                    upload.EdrmsTab = "Objective63";
                    break;
                case "OBJECTIVE70":
                    upload.EdrmsTab = "Objective70";
                    break;
                case "WORKSITE8X":
                    upload.EdrmsTab = "Worksite8X";
                    break;
                case "EZEARCHIVE":
                // UPPER_ARCHIVER_NAME is used as a case label, so it can only match if it is the
                // upper-cased form of the name. The stored value is replaced with the mixed-case
                // ARCHIVER_NAME, which the archiver block near the end compares against.
                case UPPER_ARCHIVER_NAME:
                    upload.EdrmsTab = ARCHIVER_NAME;
                    break;
            }

            // V4.3.125 - Upgrade Import Transaction settings (including moved in V4.4.105) to Document settings for consistency.
            if (_config.SettingExists(section_name, "PdfImportResolution"))
            {
                // The single legacy resolution seeds both ends of the new range, so a stored 200
                // becomes Min 200 and Max 200. The value 300 is passed as the default argument to
                // each read. The key is known to exist because of the SettingExists check just
                // above.
                upload.PdfImportResolutionMin = _config.GetSetting(section_name, "PdfImportResolution", 300);
                upload.PdfImportResolutionMax = _config.GetSetting(section_name, "PdfImportResolution", 300);
                // Removing the legacy key after both reads keeps it from being picked up again on
                // a later load, and it leaves the section with only the new Min and Max form.
                _config.RemoveSetting(section_name, "PdfImportResolution");
            }

            // V4.4.105 - Upgrade Import Transaction settings for consistency.
            if (_config.SettingExists(section_name, "CustomKFIFileIndex"))
            {
                // The value -1 is passed as the default. The stored index moves onto KfiFileIndex,
                // and the old key is then dropped in the same way as the resolution key above.
                upload.KfiFileIndex = _config.GetSetting(section_name, "CustomKFIFileIndex", -1);
                _config.RemoveSetting(section_name, "CustomKFIFileIndex");
            }

            // V4.4.127 - Upgrade Raisers Edge plugin selections to plugin/connectors (part 3)
            if (string.Equals(upload.EdrmsTab, "Raisers Edge", StringComparison.CurrentCultureIgnoreCase))
            {
                // The log line runs before the reassignment below, so it records the legacy tab
                // name rather than the new connector id.
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to 'RaisersEdge.GiftBatch' connector");

                // The tab is reassigned before any SetConnectorKey call, because those calls pass
                // upload.EdrmsTab as the connector id. Renaming afterwards would file every key
                // under the old name. The action id is emptied at the same time.
                upload.EdrmsTab = "RaisersEdge.GiftBatch";
                upload.ConnectorActionId = string.Empty;

                // Each call reads one legacy plugin property, with an empty string as the
                // fallback, and stores it in the connector's Connection group. In this block the
                // plugin property names and the connector key names are the same.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "SerialNumber", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "SerialNumber", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DatabaseNumber", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DatabaseNumber", string.Empty));

                // These keys go into the UploadDocument group rather than Connection. The group
                // name is part of the lookup that GetConnectorKey uses elsewhere in this method,
                // so a key written to the wrong group will not be found there.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "TemplateBatchNumber", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "TemplateBatchNumber", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputDirectory", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OutputDirectory", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputSubfolder", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OutputSubfolder", string.Empty));
                // Only a legacy value equal to CHECKBOX_TRUE, ignoring case, becomes
                // CHECKBOX_TRUE. A missing key falls back to CHECKBOX_FALSE, and any other text
                // also becomes CHECKBOX_FALSE, so the stored value is always one of the two
                // checkbox constants.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "BypassGiftUpload", CHECKBOX_FALSE, string.Equals(GetPluginKey(upload.PluginSettings.Properties, "BypassGiftUpload", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? CHECKBOX_TRUE : CHECKBOX_FALSE);

                // Clearing has to come after every GetPluginKey read above; if it came earlier,
                // the copies would all be empty strings. Once cleared, any later block that reads
                // plugin properties for this upload finds nothing.
                upload.PluginSettings.Clear();
            }

            // V4.4.127 - Upgrade Raisers Edge plugin selections to plugin/connectors (part 4)
            if (string.Equals(upload.EdrmsTab, "Raisers Edge Constituent", StringComparison.CurrentCultureIgnoreCase))
            {
                // This mirrors the previous remap but without the template batch and bypass keys.
                // The id written here is one that a later build-gated block rewrites to a shared
                // connector id plus an action id.
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to 'RaisersEdge.Constituent' connector");

                // As in the block above, the rename comes before the key writes so that the keys
                // are stored under the new id.
                upload.EdrmsTab = "RaisersEdge.Constituent";
                upload.ConnectorActionId = string.Empty;

                // The credentials and database number are copied under the same names, with an
                // empty string as the fallback for each one.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "SerialNumber", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "SerialNumber", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DatabaseNumber", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DatabaseNumber", string.Empty));

                // Only the output location keys are carried into the UploadDocument group for this
                // variant.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputDirectory", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OutputDirectory", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputSubfolder", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OutputSubfolder", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.11 - Upgrade legacy to connectors (part 1)
        if (UploadSettingsRequiresLegacyConnectorUpgrade(upload, section_name))
        {
            // Deciding and performing are split between two helpers: the first looks at upload and
            // the section, and the second does the conversion. This step has no build gate, so
            // whether it repeats on a file that has already been upgraded depends entirely on what
            // the check returns.
            _logger.LogDebug($"Upgrading legacy connector: {upload.EdrmsTab}");
            UpgradeUploadSettingsLegacyConnector(upload, section_name);
        }

        // V4.4.11 - Upgrade TRIM Context plugin selections to plugin/connectors
        if (upload.Meta.BuildVersion < 3178)
        {
            // If this was previously selected as the mtab manager...
            if (string.Equals(upload.EdrmsTab, "TRIM Context", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Upgrading TRIM Context settings to connector settings");

                // Maps the stored integer to the connector's text option. A value of 0 gives Auto
                // Detect, 1 gives 32-bit, 2 gives 64-bit, and any other number, such as 7, also
                // falls back to Auto Detect.
                var sdk_bitness = _config.GetSetting(section_name, "TrimSdkBitness", 0);
                var sdk_bitness_value =
                    sdk_bitness switch
                    {
                        0 => "Auto Detect",
                        1 => "32-bit",
                        2 => "64-bit",
                        _ => "Auto Detect"
                    };

                // After this assignment upload.EdrmsTab holds RECORDS_MANAGER_CONNECTOR_ID, so the
                // calls that follow store their keys under that connector. Later blocks compare
                // against the same constant when they decide on the global connection and the
                // action id.
                upload.EdrmsTab = RECORDS_MANAGER_CONNECTOR_ID;
                // The server value is written under FTP_CONNECTOR_ID rather than under the tab, so
                // it lands in a different connector's settings from the rest of this block.
                SetConnectorKey(upload.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "Server", string.Empty, _config.GetSetting(section_name, "FtpImportServer0", string.Empty));

                // The database and bitness values come from flat section keys, not from plugin
                // properties, which is why this block removes section keys instead of clearing
                // PluginSettings.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DatabaseId", string.Empty, _config.GetSetting(section_name, "TRIMDatabase", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "SdkBitness", "Auto Detect", sdk_bitness_value);
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "ContainerRecordTypeName", "Folder", _config.GetSetting(section_name, "TRIMContainerRecordTypeName", "Folder"));
                // Legacy booleans are read as bool with the defaults shown and written back as the
                // capitalised strings True or False, matching the literal passed just before each
                // one.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "BypassDocumentUpload", "False", _config.GetSetting(section_name, "TrimBypassDocumentUpload", false) ? "True" : "False");
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "CreateMissingContainers", "True", _config.GetSetting(section_name, "TrimCreateMissingContainers", true) ? "True" : "False");
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AttachDocumentToRecord", "True", _config.GetSetting(section_name, "TrimAttachDocumentToRecord", true) ? "True" : "False");
            }

            // These removals sit outside the tab check. Every section older than this build loses
            // the legacy keys, even when the tab held something else and nothing was copied from
            // them.
            _config.RemoveSetting(section_name, "TRIMDatabase");
            _config.RemoveSetting(section_name, "TrimSdkBitness");
            _config.RemoveSetting(section_name, "TRIMContainerRecordTypeName");
            _config.RemoveSetting(section_name, "TrimBypassDocumentUpload");
            _config.RemoveSetting(section_name, "TrimCreateMissingContainers");
            _config.RemoveSetting(section_name, "TrimAttachDocumentToRecord");
        }

        // V4.4.15 - Upgrade ensure at least one global connection exists (if the old setting is enabled).
        if (upload.Meta.BuildVersion < 3182)
        {
            // The flag is read here and used only in the condition below. A later block reads the
            // same key again before removing it, so a value saved here can feed into that later
            // step.
            bool plugin_use_global = _config.GetSetting(section_name, "PluginUseGlobalConnection", false);
            // All three parts must hold: the tab is the records-manager connector, the flag is
            // off, and the connector has no DatabaseId stored. A missing key and an empty key both
            // count as empty.
            if (string.Equals(upload.EdrmsTab, RECORDS_MANAGER_CONNECTOR_ID, StringComparison.CurrentCultureIgnoreCase) && plugin_use_global == false && string.IsNullOrEmpty(GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DatabaseId", string.Empty)))
            {
                _logger.LogDebug($"Forcing on Use Global Connection Settings for {upload.EdrmsTab}");
                // SaveChangedSetting is passed false and then true for the key. The log line above
                // describes this call as forcing the setting on.
                _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
            }
        }

        // V4.4.26 - Upgrade Laserfiche plugin selections to plugin/connectors
        if (upload.Meta.BuildVersion < 3205)
        {
            // The tab keeps its legacy name in this block, so the connector keys are filed under
            // that same name. Neither EdrmsTab nor ConnectorActionId is changed here.
            if (string.Equals(upload.EdrmsTab, "Laserfiche", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to 'Laserfiche' connector");

                // Each connection property is copied under an identically named connector key,
                // with an empty string as the fallback.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Repository", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Repository", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "UserName", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "UserName", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "SdkVersion", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "SdkVersion", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthMethod", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "AuthMethod", string.Empty));
                // Only a plugin value equal to CHECKBOX_TRUE, in any case, becomes lower-case
                // true. A missing key or any other text produces false.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "UseSsl", "false", string.Equals(GetPluginKey(upload.PluginSettings.Properties, "UseSsl", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "NamingConflictAction", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "NamingConflictAction", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.26 - Upgrade SharePoint 2013 plugin
        // V4.4.26 - Upgrade SharePoint 2016 plugin
        if (upload.Meta.BuildVersion < 3205)
        {
            // Both legacy names share this block. The test on the next line picks the new id
            // according to which of the two names matched.
            if (string.Equals(upload.EdrmsTab, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) || string.Equals(upload.EdrmsTab, "SharePoint 2016", StringComparison.CurrentCultureIgnoreCase))
            {
                var new_plugin_id = string.Equals(upload.EdrmsTab, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) ? "Microsoft.SharePoint.2013" : "Microsoft.SharePoint.2016";
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to '{new_plugin_id}' connector");
                // The tab is switched before the key writes so that the keys land under the new
                // id. A later build-gated block matches these two ids when it adjusts the
                // authentication method.
                upload.EdrmsTab = new_plugin_id;

                // The site, credentials, domain and authentication method are copied verbatim.
                // Converting the authentication method text is left to the later block that
                // inspects it.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Site", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Site", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Domain", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Domain", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
                // CHECKBOX_TRUE is the fallback here, so a plugin without this property yields
                // true rather than false. This differs from the conversions that default to
                // unchecked.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "CreateMissingFolders", "true", string.Equals(GetPluginKey(upload.PluginSettings.Properties, "CreateMissingFolders", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.26 - Upgrade Aconex plugin
        if (upload.Meta.BuildVersion < 3211)
        {
            // As in other remaps that keep the legacy name, the tab stays unchanged and
            // ConnectorActionId is not touched.
            if (string.Equals(upload.EdrmsTab, "Aconex", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to 'Aconex' connector");

                // The service and proxy settings are copied one for one, so a value that was never
                // set stays an empty string on the connector.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ServiceBaseUrl", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ServiceBaseUrl", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ProxyUrl", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ProxyUrl", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ProxyDomain", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ProxyDomain", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ProxyUsername", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ProxyUsername", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ProxyPassword", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ProxyPassword", string.Empty));
                // This uses the same default-to-checked conversion as the folder option above: an
                // absent property becomes true, CHECKBOX_TRUE becomes true, and anything else
                // becomes false.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AttachFileToDocument", "true", string.Equals(GetPluginKey(upload.PluginSettings.Properties, "AttachFileToDocument", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.26 - Upgrade iManage.Worksite plugin
        if (upload.Meta.BuildVersion < 3212)
        {
            if (string.Equals(upload.EdrmsTab, WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to 'iManage.Work' connector");
                // The action id is emptied here. A later build-gated block assigns it again for
                // this same connector id, so that block only takes effect because of this rename.
                upload.EdrmsTab = "iManage.Work";
                upload.ConnectorActionId = string.Empty;

                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                // The property names used on both sides come from the same constants, so the
                // plugin and connector spellings of the database and attribute keys always agree.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", WORKSITE_UPLOAD_PARAM_ID_CLIENT_ATTRIBUTE, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_UPLOAD_PARAM_ID_CLIENT_ATTRIBUTE, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", WORKSITE_UPLOAD_PARAM_ID_MATTER_ATTRIBUTE, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_UPLOAD_PARAM_ID_MATTER_ATTRIBUTE, string.Empty));
                // CHECKBOX_FALSE is the fallback here, so a missing property becomes false. The
                // folder option in the other remaps defaults the other way.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "CreateMissingFolders", "false", string.Equals(GetPluginKey(upload.PluginSettings.Properties, "CreateMissingFolders", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.32 - Upgrade MYOB AccountRight plugin/connector
        if (upload.Meta.BuildVersion < 3215)
        {
            if (string.Equals(upload.EdrmsTab, "MYOB AccountRight", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for 'MYOB AccountRight' plugin to 'MYOB.AccountRight.Purchases' connector");
                // This id is an intermediate value. A later build-gated block recognises it,
                // renames its connector keys by prefix, and moves it to a shared id with a
                // purchase action.
                upload.EdrmsTab = "MYOB.AccountRight.Purchases";
                upload.ConnectorActionId = string.Empty;

                // Connection details, including the developer key and secret, are copied as raw
                // strings with an empty string as the fallback.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ServiceURL", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ServiceURL", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "CompanyFile", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "CompanyFile", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DeveloperKey", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DeveloperKey", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DeveloperSecret", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DeveloperSecret", string.Empty));

                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "BillType", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "BillType", string.Empty));
                // The bill options are copied as plain text, with no checkbox conversion.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "PayBill", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "PayBill", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.34 - Upgrade SMTP plugin/connector
        if (upload.Meta.BuildVersion < 3232)
        {
            if (string.Equals(upload.EdrmsTab, "SMTP", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Upgrading SMTP settings to connector settings");

                // The stored int is cast directly to EmailSecurityTypes. Any number that is not
                // one of the two named members falls to the discard arm and becomes None.
                var security_type = (EmailSecurityTypes)_config.GetSetting(section_name, "SmtpSecurityType", (int)EmailSecurityTypes.None);
                var security_type_string =
                    security_type switch
                    {
                        EmailSecurityTypes.Implicit => "Implicit SSL/TLS", // Dangerously named options in Settings UI, whatever ¯\_(ツ)_/¯
                        EmailSecurityTypes.Explicit => "Explicit SSL/TLS",
                        _ => "None"
                    };
                // Five named methods map to text. Any other cast value becomes None, and when the
                // key is absent the default passed in is Auto.
                var auth_type = (EmailAuthMethods)_config.GetSetting(section_name, "SmtpAuthMethod", (int)EmailAuthMethods.Auto);
                var auth_type_string =
                    auth_type switch
                    {
                        EmailAuthMethods.Auto => "Auto",
                        EmailAuthMethods.Login => OBJECTIVE_CONNECTION_PARAM_ID_LOGIN,
                        EmailAuthMethods.Plain => "Plain",
                        EmailAuthMethods.CramMD5 => "CRAM-MD5",
                        EmailAuthMethods.NTLM => "NTLM",
                        _ => "None"
                    };

                // The reads come from flat keys in the section rather than plugin properties,
                // which is why this block removes those keys instead of clearing PluginSettings.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, _config.GetSetting(section_name, "SMTPServer", string.Empty));
                // The port is read as an int with 25 as the default and stored as its decimal
                // text, so a stored 587 becomes the string 587.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "25", _config.GetSetting(section_name, "SmtpPort", 25).ToString());
                // The security text written here is swapped again by the later SMTP block whenever
                // the stored build is also below that block's threshold, which is always true for
                // a file that reaches this line.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "SecurityType", "None", security_type_string);
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthenticationMethod", "Auto", auth_type_string);
                // The user and password move from SMTP-prefixed section keys to the generic
                // connector keys User and Password.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "User", string.Empty, _config.GetSetting(section_name, "SMTPUserID", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, _config.GetSetting(section_name, "SMTPPassword", string.Empty));
                // The attach option is read as a bool that defaults to true and is stored in lower
                // case.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AttachDocument", "true", _config.GetSetting(section_name, "SMTP_AttachDocument", true) ? "true" : "false");

                // Only remove legacy settings if we did the upgrade.
                _config.RemoveSetting(section_name, "SMTPServer");
                _config.RemoveSetting(section_name, "SmtpPort");
                _config.RemoveSetting(section_name, "SmtpSecurityType");
                _config.RemoveSetting(section_name, "SmtpAuthMethod");
                _config.RemoveSetting(section_name, "SMTPUserID");
                _config.RemoveSetting(section_name, "SMTPPassword");
                _config.RemoveSetting(section_name, "SMTP_AttachDocument");
            }
        }

        // V4.4.34 - Upgrade document path mapping settings
        if (upload.Meta.BuildVersion < 3234)
        {
            _logger.LogDebug($"Upgrading upload document path mapping");

            // 0 = None
            // 1 = Current Directory
            // 2 to n = CSV Header values

            var document_path_source = _config.GetSetting(section_name, "DocumentPathSource", (int)UploadFieldSources.Csv);
            // Worked values: a stored 0 clears the source, 1 switches to the static value, and a
            // stored 5 selects the CSV source with column index 3, because the first two codes are
            // reserved and 2 is subtracted.
            switch (document_path_source)
            {
                // None
                case 0:
                    upload.DocumentPathMapping.ValueSource = UploadFieldSources.None;
                    // The column index is reset to 0 whenever the source is not CSV, so a stale
                    // index never remains alongside a None or static source.
                    upload.DocumentPathMapping.CsvColumnIndex = 0;
                    break;
                // Current Directory
                case 1:
                    upload.DocumentPathMapping.ValueSource = UploadFieldSources.Static;
                    upload.DocumentPathMapping.CsvColumnIndex = 0;
                    break;
                // CSV "Document Name"
                default:
                    upload.DocumentPathMapping.ValueSource = UploadFieldSources.Csv;
                    // A stored 2 gives column 0. The default passed to the read above is the int
                    // value of UploadFieldSources.Csv, and it goes through this same subtraction
                    // when the key is missing.
                    upload.DocumentPathMapping.CsvColumnIndex = document_path_source - 2;
                    break;
            }

            // The static path is read whatever the source turned out to be, so a stored path is
            // kept on the mapping even when the source is None or CSV.
            upload.DocumentPathMapping.StaticValue = _config.GetPathSetting(section_name, "DocumentPathValue", PathSetting.Empty, _logger);

            // Both legacy keys are dropped unconditionally, which leaves the mapping fields above
            // as the only record of this setting.
            _config.RemoveSetting(section_name, "DocumentPathSource");
            _config.RemoveSetting(section_name, "DocumentPathValue");
        }

        // V4.4.35 - Upgrade Xero plugin/connector
        if (upload.Meta.BuildVersion < 3250)
        {
            if (string.Equals(upload.EdrmsTab, "Xero", StringComparison.CurrentCultureIgnoreCase) || string.Equals(upload.EdrmsTab, "Xero Bank Transaction", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to 'Xero' connector");

                // Both legacy names collapse to one connector id, and the action id is what tells
                // them apart afterwards. The outer test has already matched one of the two names,
                // so exactly one branch runs.
                if (string.Equals(upload.EdrmsTab, "Xero", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Assigning the canonical spelling also normalises a stored value that
                    // differed only in case.
                    upload.EdrmsTab = "Xero";
                    upload.ConnectorActionId = "InvoiceBasic";
                }
                else if (string.Equals(upload.EdrmsTab, "Xero Bank Transaction", StringComparison.CurrentCultureIgnoreCase))
                {
                    upload.EdrmsTab = "Xero";
                    upload.ConnectorActionId = "BankTransactionBasic";
                }

                // The keys are copied after the rename, so both former variants share one set of
                // connection credentials under the single connector id.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ApplicationName", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ApplicationName", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ConsumerKey", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ConsumerKey", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ConsumerSecret", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ConsumerSecret", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "CertificateFile", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "CertificateFile", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Passphrase", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Passphrase", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.61 - Upgrade Raisers Edge connector IDs
        if (upload.Meta.BuildVersion < 3253)
        {
            // This matches the id written by the earlier remap in the first build-gated group, so
            // a very old file is converted twice within one call.
            if (string.Equals(upload.EdrmsTab, "RaisersEdge.GiftBatch", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping connector settings for '{upload.EdrmsTab}' to 'RaisersEdge'");
                // ReplaceConnectorIdPrefix runs while EdrmsTab still holds the old id, because
                // that id is passed as the prefix to replace. Renaming the tab first would pass
                // the new name and leave the stored keys under the old one.
                ReplaceConnectorIdPrefix(upload.ConnectorSettings, upload.EdrmsTab, "RaisersEdge");

                // The two former ids become one connector id, and the action id records which kind
                // of upload was chosen.
                upload.EdrmsTab = "RaisersEdge";
                upload.ConnectorActionId = "GiftBatchBasic";
            }
            else if (string.Equals(upload.EdrmsTab, "RaisersEdge.Constituent", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping connector settings for '{upload.EdrmsTab}' to 'RaisersEdge'");
                // This uses the same prefix replacement as the branch above, again before the tab
                // changes.
                ReplaceConnectorIdPrefix(upload.ConnectorSettings, upload.EdrmsTab, "RaisersEdge");

                upload.EdrmsTab = "RaisersEdge";
                upload.ConnectorActionId = "ConstituentBasic";
            }
        }

        // V4.4.70 - Upgrade MYOB Connector IDs
        if (upload.Meta.BuildVersion < 3262)
        {
            // The first branch catches the id set by the earlier plugin remap. All four branches
            // share the same prefix replacement and the same target id, and they differ only in
            // the action id they assign.
            if (string.Equals(upload.EdrmsTab, "MYOB.AccountRight.Purchases", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping connector settings for '{upload.EdrmsTab}' to 'MYOB.AccountRight'");
                ReplaceConnectorIdPrefix(upload.ConnectorSettings, upload.EdrmsTab, "MYOB.AccountRight");

                // After this line the tab no longer matches any of the four dotted ids, so a
                // reload at this build has nothing left to rename.
                upload.EdrmsTab = "MYOB.AccountRight";
                upload.ConnectorActionId = "PurchaseBillBasic";
            }
            else if (string.Equals(upload.EdrmsTab, "MYOB.AccountRight.ReceiveMoney", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping connector settings for '{upload.EdrmsTab}' to 'MYOB.AccountRight'");
                ReplaceConnectorIdPrefix(upload.ConnectorSettings, upload.EdrmsTab, "MYOB.AccountRight");

                upload.EdrmsTab = "MYOB.AccountRight";
                upload.ConnectorActionId = "ReceiveMoney";
            }
            else if (string.Equals(upload.EdrmsTab, "MYOB.AccountRight.Sales", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping connector settings for '{upload.EdrmsTab}' to 'MYOB.AccountRight'");
                ReplaceConnectorIdPrefix(upload.ConnectorSettings, upload.EdrmsTab, "MYOB.AccountRight");

                upload.EdrmsTab = "MYOB.AccountRight";
                upload.ConnectorActionId = "SalesInvoiceBasic";
            }
            else if (string.Equals(upload.EdrmsTab, "MYOB.AccountRight.SpendMoney", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping connector settings for '{upload.EdrmsTab}' to 'MYOB.AccountRight'");
                ReplaceConnectorIdPrefix(upload.ConnectorSettings, upload.EdrmsTab, "MYOB.AccountRight");

                upload.EdrmsTab = "MYOB.AccountRight";
                upload.ConnectorActionId = "SpendMoney";
            }
        }

        // V4.4.79 - Upgrade DocuWare plugin/connector
        if (upload.Meta.BuildVersion < 3272)
        {
            // Only a stored tab equal to this name, ignoring case, is converted. The first switch
            // does not list it, so its casing comes straight from the file.
            if (string.Equals(upload.EdrmsTab, "DocuWare", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for 'DocuWare' plugin to 'DocuWare' connector");

                // The tab name stays the same here and only the action id is assigned. The plugin
                // properties use prefixed names, so each read uses the old key and each write uses
                // the new one.
                upload.ConnectorActionId = "UploadDocument";
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ServiceUrl", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DW_Connection_ServerName", string.Empty));
                // The word Authentication is stripped from the stored method in any case, so a
                // value such as WindowsAuthentication is stored as Windows.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthMethod", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DW_Connection_AuthMethod", string.Empty).Replace("Authentication", string.Empty, StringComparison.InvariantCultureIgnoreCase));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Organisation", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DW_Connection_Organisation", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "UserName", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DW_Connection_Username", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DW_Connection_Password", string.Empty));

                // The clear comes before the field loop, which does not read plugin properties, so
                // nothing below depends on them.
                upload.PluginSettings.Clear();

                _logger.LogDebug("Upgrading DocuWare upload field names");
                // The loop visits only top-level fields and compares the name with case-sensitive
                // equality, so a nested field or a differently cased name keeps its old spelling.
                foreach(var field in upload.Fields)
                {
                    if
                    (
                        field.FieldName == "FileCabinet"
                    )
                    {
                        field.FieldName = "File Cabinet";
                    }
                }
            }
        }

        // V4.4.89 - Upgrade PdfText extraction (shifted to Pdf settings in 4.4.129)
        if (upload.Meta.BuildVersion < 3278)
        {
            // The comparison ignores case. When the conversion target is the searchable format,
            // text extraction is set to ExtractPdfTextModes.None; any other target leaves
            // ExtractPdfText as loaded.
            if (string.Equals(upload.ConvertFileFormatTo, "PDF Text Searchable", StringComparison.OrdinalIgnoreCase))
            {
                upload.ExtractPdfText = ExtractPdfTextModes.None;
            }
        }

        // V4.4.90 - Upgrade DocuShare plugin/connector
        if (upload.Meta.BuildVersion < 3280)
        {
            // This matches the canonical name written by the first switch, so the legacy spellings
            // normalised there are picked up here.
            if (string.Equals(upload.EdrmsTab, "DocuShare", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for 'DocuShare' plugin to 'DocuShare' connector");

                upload.ConnectorActionId = "UploadDocument";
                // The server, domain, credentials and proxy address are copied one for one under
                // the same names.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Domain", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Domain", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ProxyAddress", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ProxyAddress", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.91 - Upgrade SFTP plugin/connector
        if (upload.Meta.BuildVersion < 3282)
        {
            if (string.Equals(upload.EdrmsTab, "SFTP", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for 'SFTP' plugin to 'SFTP' connector");

                // The action id is set before the keys are copied, in the same order as the other
                // remaps that keep the tab name.
                upload.ConnectorActionId = "UploadDocument";
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty, GetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "KeyFile", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "KeyFile", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Passphrase", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Passphrase", string.Empty));
                // Store is the only UploadDocument key carried over, and it is copied as plain
                // text.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "Store", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Store", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.94 - Upgrade a bunch of plugins/connectors
        if (upload.Meta.BuildVersion < 3285)
        {
            // VelviNix ECM
            if (string.Equals(upload.EdrmsTab, "VelviNix ECM", StringComparison.CurrentCultureIgnoreCase))
            {
                // Cmis ConnectMethod
                if (!string.Equals(GetPluginKey(upload.PluginSettings.Properties, "Connector", "ECM Connect"), "ECM Connect", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug($"Remapping settings for 'VelviNix ECM' plugin to 'VelviNix.Ecm.Cmis' connector");
                    upload.EdrmsTab = "VelviNix.Ecm.Cmis";

                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty));
                    // The legacy property is named RepositoryId, while the connector key is
                    // Repository.
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Repository", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "RepositoryId", string.Empty));
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
                }
                // Das ConnectMethod
                else
                {
                    _logger.LogDebug($"Remapping settings for 'VelviNix ECM' plugin to 'VelviNix.Ecm.Das' connector");
                    // Here the tab is renamed but the action id is not assigned, unlike the remaps
                    // that keep the tab name.
                    upload.EdrmsTab = "VelviNix.Ecm.Das";

                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty));
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
                }

                // Only an explicit CHECKBOX_FALSE becomes false. Every other value, including a
                // missing key, is stored as an empty string rather than true. These three keys are
                // written after the branch, so they apply to whichever id was chosen.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AttachFileToDocument", string.Empty, string.Equals(GetPluginKey(upload.PluginSettings.Properties, "AttachFileToDocument", string.Empty), CHECKBOX_FALSE, StringComparison.CurrentCultureIgnoreCase) ? "false" : string.Empty);
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "UploadChunkSize", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "UploadChunkSize", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "ReturnId", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ReturnId", string.Empty));

                upload.PluginSettings.Clear();
            }
            // WebDAV
            else if (string.Equals(upload.EdrmsTab, "WebDAV", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for 'WebDAV' plugin to 'WebDAV' connector");

                upload.ConnectorActionId = "UploadDocument";
                // The legacy key ServerURL feeds the connector key Server, so the two names differ
                // here even though the credentials keep theirs.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Server", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ServerURL", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.97 - iManage.Work upload action id change
        if (upload.Meta.BuildVersion < 3287)
        {
            // This relies on the id set by the earlier remap of the workspace plugin, which
            // emptied the action id; the assignment here fills it in.
            if (string.Equals(upload.EdrmsTab, "iManage.Work", StringComparison.CurrentCultureIgnoreCase))
            {
                upload.ConnectorActionId = "UploadDocument";
                _logger.LogDebug($"Changed upload action id to '{upload.ConnectorActionId}' for '{upload.EdrmsTab}' connector");
            }
        }

        // V4.4.101 - Change Odbc/OdbcLookup settings
        if (upload.Meta.BuildVersion < 3300)
        {
            // The statement is read as multi-line text, every occurrence of the four-character
            // sequence \013 is replaced with the platform newline, and the result is saved back,
            // so later reads see real line breaks. This runs whichever tab is selected.
            var odbc_sql = _config.GetMultiLineSetting(section_name, "OdbcSQLStatement", string.Empty);
            odbc_sql = odbc_sql.Replace(@"\013", System.Environment.NewLine);
            _config.SaveChangedMultiLineSetting(section_name, "OdbcSQLStatement", string.Empty, odbc_sql);

            if (string.Equals(upload.EdrmsTab, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase)
                || string.Equals(upload.EdrmsTab, "eDocs6", StringComparison.CurrentCultureIgnoreCase))
            {
                // The two legacy names map to two distinct connector ids, chosen by which name
                // matched.
                var new_plugin_id = string.Equals(upload.EdrmsTab, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) ? "AlraVia.eDocs.Legacy.5X" : "AlraVia.eDocs.Legacy.6X";
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to '{new_plugin_id}' connector");
                upload.EdrmsTab = new_plugin_id;
                upload.ConnectorActionId = "UploadDocument";

                // The connector id is passed as new_plugin_id, which is the value just assigned to
                // EdrmsTab. The plugin property names come from the EDOCS constants, while the
                // connector keys are Library, UserId and Password.
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "Library", string.Empty, GetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "UserId", string.Empty, GetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.107 - Change SharePointOnline AuthMethod Options
        if (upload.Meta.BuildVersion < 3312)
        {
            // Both ids were assigned by the earlier remap of the two legacy site plugins, and the
            // comparison here is ordinal and ignores case.
            if (string.Equals(upload.EdrmsTab, "Microsoft.SharePoint.2013", StringComparison.OrdinalIgnoreCase)
                || string.Equals(upload.EdrmsTab, "Microsoft.SharePoint.2016", StringComparison.OrdinalIgnoreCase))
            {
                //Change authmethod option name to SharePoint Online Credentials if server is SharePoint Online
                if (string.Equals(GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthenticationMethod", string.Empty), "Claims-based", StringComparison.OrdinalIgnoreCase)
                    && GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Site", string.Empty).Contains("sharepoint.com", StringComparison.OrdinalIgnoreCase))
                {
                    // Both conditions must hold: the stored method equals Claims-based in any
                    // case, and the Site contains the hosted-service domain. A Claims-based site
                    // on any other host keeps its value.
                    _logger.LogDebug("Changing SharePoint authentication method to 'SharePoint Online Credentials'");
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthenticationMethod", string.Empty, "SharePoint Online Credentials");
                }
            }
        }

        // V4.4.113 - Change DorsaRix Login to Username
        if (upload.Meta.BuildVersion < 3318)
        {
            if (string.Equals(upload.EdrmsTab, "DorsaRix", StringComparison.CurrentCultureIgnoreCase)
                || string.Equals(upload.EdrmsTab, "InfoRouter", StringComparison.CurrentCultureIgnoreCase))
            {
                // "DorsaRix" becomes "MelriDex", and the other name becomes "infoRouter".
                var new_plugin_id = string.Equals(upload.EdrmsTab, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) ? "MelriDex" : "infoRouter";
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to '{new_plugin_id}' connector");
                // Username and password are read with the EDOCS property constants but written
                // with the shared username constant and the key Password.
                upload.EdrmsTab = new_plugin_id;

                // The legacy property name is read in lower case, host, while the connector key is
                // Host.
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "Host", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "host", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "AuthenticationType", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "AuthenticationType", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.116 - Upgrade LiveLink plugin to AlraVia Content Server connector
        if (upload.Meta.BuildVersion < 3321)
        {
            if (string.Equals(upload.EdrmsTab, LIVELINK_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
            {
                var new_plugin_id = "AlraVia.ContentServer";
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to '{new_plugin_id}' connector");
                upload.EdrmsTab = new_plugin_id;
                // The action id is assigned along with the rename, so this connector starts with
                // UploadDocument selected.
                upload.ConnectorActionId = "UploadDocument";

                // Host in the plugin becomes ServerAddress in the connector, and the remaining
                // connection keys keep their names.
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "ServerAddress", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Host", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "ImpersonateUser", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ImpersonateUser", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "AuthenticationMode", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "AuthenticationMode", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "OTDSServiceUrl", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OTDSServiceUrl", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "ServerVersion", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "ServerVersion", string.Empty));
                // These conversions use exact, case-sensitive == matches on specific words. A
                // match yields false or true as shown, and anything else, including a missing
                // property, is stored as an empty string. For example, Disabled gives false, while
                // Enabled or disabled gives an empty string.
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "UseRecordsManagement", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "RecordsManagement", string.Empty) == "Disabled" ? "false" : string.Empty);
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "Connection", "UseSecurityClearance", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "SecurityClearance", string.Empty) == "Disabled" ? "false" : string.Empty);
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "UploadDocument", "UpdateExistingDocuments", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "UpdateExistingDocuments", string.Empty) == "Enabled" ? "true" : string.Empty);
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "UploadDocument", "BypassDocumentUpload", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "BypassDocumentUpload", string.Empty) == "Yes" ? "true" : string.Empty);
                SetConnectorKey(upload.ConnectorSettings, new_plugin_id, "UploadDocument", "CreateMissingFolders", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "CreateMissingFolders", string.Empty) == "No" ? "false" : string.Empty);
                
                upload.PluginSettings.Clear();
            }
        }

        // V4.4.123 - Revert FinancialEdgeNxt Upload Action
        if (upload.Meta.BuildVersion < 3327)
        {
            if (string.Equals(upload.EdrmsTab, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
            {
                // The assignment is unconditional for this connector id below the threshold and
                // overwrites whatever action was stored.
                upload.ConnectorActionId = "PurchaseInvoiceUpload";
                _logger.LogDebug($"Changed upload action id to '{upload.ConnectorActionId}' for '{upload.EdrmsTab}' connector");
            }
        }

        // V4.4.124 - Upgrade Therefore plugin/connector
        if (upload.Meta.BuildVersion < 3332)
        {
            if (string.Equals(upload.EdrmsTab, "Therefore", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for 'Therefore' plugin to 'Therefore' connector");

                // Only the two credentials are carried over; all other plugin properties are
                // dropped by the clear below.
                upload.ConnectorActionId = "UploadDocument";
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.125 - Upgrade Archiver plugin/connector
        if (upload.Meta.BuildVersion < 3334)
        {
            // This matches ARCHIVER_NAME, which the first switch assigns to the legacy spellings,
            // so those files reach this remap.
            if (string.Equals(upload.EdrmsTab, ARCHIVER_NAME, StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug("Remapping settings for 'PriraTor Archiver' plugin to 'PriraTor Archiver' connector");
                upload.ConnectorActionId = "UploadDocument";

                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", ARCHIVER_ARCHIVE_PATH, string.Empty, GetPluginKey(upload.PluginSettings.Properties, ARCHIVER_ARCHIVE_PATH, string.Empty));
                // Both checkbox options default to checked: a missing property or CHECKBOX_TRUE
                // gives true, and anything else gives false.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", ARCHIVER_STORE_INDEXES, string.Empty, string.Equals(GetPluginKey(upload.PluginSettings.Properties, ARCHIVER_STORE_INDEXES, CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", ARCHIVER_USE_ORIGINAL_FILENAMES, string.Empty, string.Equals(GetPluginKey(upload.PluginSettings.Properties, ARCHIVER_USE_ORIGINAL_FILENAMES, CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", ARCHIVER_CUSTOM_SEARCH_PATH, string.Empty, GetPluginKey(upload.PluginSettings.Properties, ARCHIVER_CUSTOM_SEARCH_PATH, string.Empty));
                // The size and count limits fall back to the text 0 when the plugin property is
                // absent.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", ARCHIVER_MAX_ARCHIVE_SIZE, string.Empty, GetPluginKey(upload.PluginSettings.Properties, ARCHIVER_MAX_ARCHIVE_SIZE, "0"));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", ARCHIVER_MAX_FILE_COUNT, string.Empty, GetPluginKey(upload.PluginSettings.Properties, ARCHIVER_MAX_FILE_COUNT, "0"));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.133 - Upgrade CSV Creator output text encoding
        if (upload.Meta.BuildVersion < 3343)
        {
            if (string.Equals(upload.EdrmsTab, "CSV Creator", StringComparison.CurrentCultureIgnoreCase))
            {
                // The current encoding is read with Default as the fallback and written back
                // through SetPluginKey. The next block copies this same property into the
                // connector, so this step must run before it to have any effect there.
                SetPluginKey(upload.PluginSettings.Properties, "OutputTextEncoding", "UTF8", GetPluginKey(upload.PluginSettings.Properties, "OutputTextEncoding", "Default"));
            }
        }

        // V4.4.133 - Upgrade CsvCreator settings to connector settings
        if (upload.Meta.BuildVersion < 3345)
        {
            if (string.Equals(upload.EdrmsTab, "CSV Creator", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for 'CSV Creator' plugin to 'CSV Creator' connector");

                upload.ConnectorActionId = "UploadDocument";

                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputFolder", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OutputFolder", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputBaseFilename", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OutputBaseFilename", string.Empty));
                // A missing extension falls back to csv.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputFileExtension", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "OutputFileExtension", "csv"));
                // These three options become true only for CHECKBOX_TRUE; otherwise an empty
                // string is stored, not false. The block after this one reads AppendToExistingCsv
                // and expects the lower-case true written here.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "CreateHeader", string.Empty, string.Equals(GetPluginKey(upload.PluginSettings.Properties, "CreateHeader", ""), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AppendToExistingCsv", string.Empty, string.Equals(GetPluginKey(upload.PluginSettings.Properties, "AppendToExistingCsv", ""), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "CopyDocument", string.Empty, string.Equals(GetPluginKey(upload.PluginSettings.Properties, "CopyDocument", ""), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
                // The encoding is read after the rewrite in the previous block and stored with
                // UTF8 as the literal beside it, so the connector sees the value that block left.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "OutputTextEncoding", "UTF8", GetPluginKey(upload.PluginSettings.Properties, "OutputTextEncoding", "Default"));

                upload.PluginSettings.Clear();
            }
        }

        // V4.4.136 - Upgrade 'AppendToExistingCsv' checkbox to 'ExistingBehaviour' dropdown.
        if (upload.Meta.BuildVersion < 3348)
        {
            if (string.Equals(upload.EdrmsTab, "CSV Creator", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping Append upload settings for 'CSV Creator' connector");

                // The comparison ignores case, so true from the previous block gives Append, and
                // an empty or any other value gives Overwrite. The old key is removed before the
                // new one is written, so only ExistingBehaviour remains.
                var append = string.Equals(GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AppendToExistingCsv", string.Empty), "true", StringComparison.CurrentCultureIgnoreCase);
                RemoveConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AppendToExistingCsv");
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "ExistingBehaviour", "Overwrite", append ? "Append" : "Overwrite");
            }
        }

        // V4.4.138 - UploadDocument changed to RiaUpload
        if (upload.Meta.BuildVersion < 3350)
        {
            // Both the tab and the current action id must match. Any other action id on this
            // connector is left as it is.
            if (string.Equals(upload.EdrmsTab, "PriraTor.WebApps", StringComparison.CurrentCultureIgnoreCase)
                && string.Equals(upload.ConnectorActionId, "UploadDocument", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping 'PriraTor.WebApps' Upload connector action id 'UploadDocument' to 'RiaUpload'");
                upload.ConnectorActionId = "RiaUpload";
            }
        }

        // V4.4.140 - Impose UploadDocument Action
        if (upload.Meta.BuildVersion < 3353)
        {
            if (string.Equals(upload.EdrmsTab, RECORDS_MANAGER_CONNECTOR_ID, StringComparison.CurrentCultureIgnoreCase))
            {
                // The assignment is unconditional for the records-manager connector below this
                // build, whatever action was stored.
                upload.ConnectorActionId = "UploadDocument";
                _logger.LogDebug($"Changed upload action id to '{upload.ConnectorActionId}' for '{upload.EdrmsTab}' connector");
            }
        }

        // V4.4.155 - Upgrade SMTP Security Types
        if (upload.Meta.BuildVersion < 3367)
        {
            if (string.Equals(upload.EdrmsTab, "SMTP", StringComparison.CurrentCultureIgnoreCase))
            {
                // The stored texts of the two SSL/TLS options are swapped, while None, empty or
                // any other value is written back exactly as read. A file old enough for the
                // earlier conversion block passes through here too, so an Explicit value produced
                // there becomes Implicit, and Implicit becomes Explicit.
                var security_type = GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "SecurityType", string.Empty);
                switch (security_type)
                {
                    case "Explicit SSL/TLS":
                        security_type = "Implicit SSL/TLS"; // Dangerously named options in Settings UI, whatever ¯\_(ツ)_/¯
                        break;
                    case "Implicit SSL/TLS":
                        security_type = "Explicit SSL/TLS";
                        break;
                }
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "SecurityType", string.Empty, security_type);
            }
        }

        // V4.5.196 - Upgrade ODBC plugin/connector to set `KeepUploadFile` (when the statement does not use the document)
        if (upload.Meta.BuildVersion < 4000)
        {
            // All three parts must hold: the tab is the legacy name, no copy-to path is set, and
            // no post-upload command is set. The statement read here already carries the real line
            // breaks written by the earlier step.
            if (string.Equals(upload.EdrmsTab, "ODBC", StringComparison.CurrentCultureIgnoreCase) && string.IsNullOrEmpty(upload.OdbcCopyToPath) && string.IsNullOrEmpty(upload.PostUploadRunCommand))
            {
                var odbc_sql = _config.GetMultiLineSetting(section_name, "OdbcSQLStatement", string.Empty);
                // If the statement mentions neither marker, KeepUploadFile is turned on. The test
                // is case-sensitive, and the second marker includes its trailing space.
                if (!odbc_sql.Contains("<<DOCBLOBDATA>>") && !odbc_sql.Contains("UPDATE_WITH_IMAGE "))
                {
                    upload.KeepUploadFile = true;
                }
            }
        }

        // V4.5.213 - Upgrade SharePoint plugin
        if (upload.Meta.BuildVersion < 4003)
        {
            if (string.Equals(upload.EdrmsTab, "SharePoint", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Remapping settings for '{upload.EdrmsTab}' plugin to 'Microsoft.SharePoint.2016' connector");
                // The tab is renamed before the keys are written, so every key below lands under
                // the new id.
                upload.EdrmsTab = "Microsoft.SharePoint.2016";
                
                // The ?? guard keeps authentication_method from being null before the Equals call
                // below.
                var authentication_method = GetPluginKey(upload.PluginSettings.Properties, "AuthenticationMethod", string.Empty) ?? string.Empty;
                var site = GetPluginKey(upload.PluginSettings.Properties, "Site", string.Empty);

                // Change authmethod option name to SharePoint Online Credentials if server is SharePoint Online
                if (authentication_method.Equals("Claims-based", StringComparison.OrdinalIgnoreCase) && site.Contains(".sharepoint.com", StringComparison.OrdinalIgnoreCase))
                {
                    _logger.LogDebug("Changing SharePoint authentication method to 'SharePoint Online Credentials'");
                    authentication_method = "SharePoint Online Credentials";
                }

                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Site", string.Empty, site);
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Domain", string.Empty, GetPluginKey(upload.PluginSettings.Properties, "Domain", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "AuthenticationMethod", string.Empty, authentication_method);
                // This is the same default-to-checked conversion used for the other site remap: a
                // missing property gives true.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "CreateMissingFolders", "true", string.Equals(GetPluginKey(upload.PluginSettings.Properties, "CreateMissingFolders", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

                upload.PluginSettings.Clear();
            }
        }

        // V4.6.253 - Convert Clear-text Credentials to Encrypted Values (Box, Dropbox, Google Drive, Outlook, OneDrive)
        if
        (
            upload.Meta.BuildVersion < 3371
            || (upload.Meta.BuildVersion >= 4000 && upload.Meta.BuildVersion <= 4014)
        )
        {
            // The block runs for builds below the first bound or within the inclusive range from
            // 4000 to 4014. The tab is lower-cased invariantly so the case labels match whatever
            // casing was stored.
            switch (upload.EdrmsTab.ToLowerInvariant())
            {
                case "box":
                case "dropbox":
                case "google.drive":
                case "microsoft.office365.outlook":
                case "microsoft.onedrive":
                    // The stored secret is read with an empty fallback, and whatever
                    // _config.EncryptValue returns for it is written back. Whether this runs is
                    // decided only by the build gate above.
                    var client_secret = GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ClientSecret", string.Empty);
                    _logger.LogDebug($"Changing {upload.EdrmsTab} Client Secret from cleartext to encrypted");
                    
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ClientSecret", string.Empty, _config.EncryptValue(client_secret));
                    break;
            }
        }

        // 4.4.283 to 4.4.290 - All plugins had use global connection added, so clear / upgrade it up all  
        if (upload.Meta.BuildVersion < 4040)
        {
            // The global integration type is read from the fixed Settings section rather than
            // section_name, with (None) as the default.
            var integration_type = _config.GetSetting("Settings", "EdrmsIntegrationType", "(None)");
            var plugin_use_global = _config.GetSetting(section_name, "PluginUseGlobalConnection", false);
            // The per-section flag is removed whatever its value, so this block is the last place
            // that reads it. A value forced on by the earlier block can therefore lead to the
            // profile assignment below.
            _config.RemoveSetting(section_name, "PluginUseGlobalConnection");

            // Assign default if global setting is enabled
            if (plugin_use_global && !string.IsNullOrEmpty(upload.EdrmsTab) && string.Equals(upload.EdrmsTab, integration_type, StringComparison.CurrentCultureIgnoreCase))
            {
                // A Default profile reference is assigned only when the flag was on and the
                // non-empty tab equals the global integration type, ignoring case. Otherwise
                // ConnectionProfileReference stays as loaded.
                upload.ConnectionProfileReference = new()
                {
                    Name = "Default"
                };
            }
        }

        // <=4.4.318 to 4.4.320 + 4.4.322 - settings names are slightly different on the new `ODBC` connector
        if (upload.Meta.BuildVersion < 4043)
        {
            if (string.Equals(upload.EdrmsTab, "ODBC", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogDebug($"Upgrading data source connection settings");
                // The stored tab is replaced by CsvLookups when OdbcViaLookup is true and by Odbc
                // otherwise, so the key writes below go to whichever id was chosen.
                upload.EdrmsTab = _config.GetSetting(section_name, "OdbcViaLookup", false) ? "CsvLookups" : "Odbc";
                upload.ConnectorActionId = "UploadDocument";
                // Each flat ODBC key is copied into the connector with an empty-string default.
                // The timeouts are copied as text, so a missing timeout stays empty rather than
                // becoming a number.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DataSourceName", string.Empty, _config.GetSetting(section_name, "OdbcDSN", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "UserId", string.Empty, _config.GetSetting(section_name, "OdbcUserid", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Password", string.Empty, _config.GetSetting(section_name, "OdbcPassword", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ConnectionStringSuffix", string.Empty, _config.GetSetting(section_name, "OdbcConnectionStringSuffix", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ConnectionTimeout", string.Empty, _config.GetSetting(section_name, "OdbcConnectionTimeout", string.Empty));
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "CommandTimeout", string.Empty, _config.GetSetting(section_name, "OdbcCommandTimeout", string.Empty));
                // The transaction flag becomes Yes or an empty string, not true or false.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "UseTransaction", string.Empty, _config.GetSetting(section_name, "UseOdbcTransaction", false) ? "Yes" : string.Empty);
                // The statement copied here is whatever the earlier steps left in
                // OdbcSQLStatement, including the line-break rewrite. It has to be read before the
                // removals below delete it.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "SqlStatement", string.Empty, _config.GetMultiLineSetting(section_name, "OdbcSQLStatement", string.Empty));
                // The run-command fields move from ODBC-prefixed keys onto the upload itself, and
                // OdbcRunCommand feeds PostUploadRunCommand.
                upload.RunCommandApplicationState = _config.GetSetting(section_name, "OdbcApplicationState", 0);
                upload.PreUploadRunCommand = _config.GetSetting(section_name, "OdbcPreUploadRunCommand", string.Empty);
                upload.PostUploadRunCommand = _config.GetSetting(section_name, "OdbcRunCommand", string.Empty);
            }
            // No longer used.
            _config.RemoveSetting(section_name, "OdbcViaLookup");
            // These removals run for any tab below this build and come after the copy above, so
            // the legacy ODBC keys never survive this step.
            _config.RemoveSetting(section_name, "OdbcDSN");
            _config.RemoveSetting(section_name, "OdbcPassword");
            _config.RemoveSetting(section_name, "OdbcUserid");
            _config.RemoveSetting(section_name, "OdbcConnectionStringSuffix");
            _config.RemoveSetting(section_name, "OdbcConnectionTimeout");
            _config.RemoveSetting(section_name, "OdbcCommandTimeout");
            _config.RemoveSetting(section_name, "OdbcSQLStatement");
            _config.RemoveSetting(section_name, "UseOdbcTransaction");
        }

        // 4.4.283 to 4.4.290 - tiff to pdf settings were "half" migrated, and advanced pdf options were added, clean up all those settings
        if (upload.Meta.BuildVersion < 4084)
        {
            // The legacy spec is read with the int value of PdfFormats.Pdf as its default, so a
            // missing key reaches the later branches rather than the Tiff one.
            var pdf_spec_legacy = _config.GetSetting(section_name, "PdfSpecificationVersion", (int)PdfFormats.Pdf);
            var pdf_a_legacy = _config.GetSetting(section_name, "UsePdfA", false);
            // The searchable test reads ConvertFileFormatTo as loaded. The earlier extraction step
            // only changed ExtractPdfText, so this comparison still sees the original target.
            var searchable_pdf_legacy = string.Equals(upload.ConvertFileFormatTo, "PDF Text Searchable", StringComparison.CurrentCultureIgnoreCase);

            // The checks run in order. A spec of 0 means Tiff regardless of the other flags.
            // Otherwise PDF/A with the searchable conversion target gives PdfASearchable, PDF/A
            // alone gives PdfA, and everything else gives Pdf. For example, a non-zero spec with
            // UsePdfA true and the searchable target gives PdfASearchable.
            if (pdf_spec_legacy == 0) { upload.PdfFormat = PdfFormats.Tiff; }
            else if (pdf_a_legacy && searchable_pdf_legacy) { upload.PdfFormat = PdfFormats.PdfASearchable; }
            else if (pdf_a_legacy && !searchable_pdf_legacy) { upload.PdfFormat = PdfFormats.PdfA; }
            else { upload.PdfFormat = PdfFormats.Pdf; }
            
            // Both legacy keys are removed whichever branch ran, leaving PdfFormat as the only
            // record.
            _config.RemoveSetting(section_name, "PdfSpecificationVersion");
            _config.RemoveSetting(section_name, "UsePdfA");
        }

        // Replace the 'Multi' DocumentIndex template with 'Collection' for PriraTor.WebApps
        if (upload.Meta.BuildVersion < 4128)
        {
            if (string.Equals(upload.EdrmsTab, "PriraTor.WebApps", StringComparison.CurrentCultureIgnoreCase))
            {
                // Traverse all fields in the tree.
                foreach (var field in upload.Fields.WithDescendants())
                {
                    // WithDescendants walks nested fields as well, so templates inside collections
                    // are renamed too. The top-level loops elsewhere in this method do not reach
                    // nested fields.
                    if (string.Equals(field.TemplateName, "Multi", StringComparison.CurrentCultureIgnoreCase))
                    {
                        field.TemplateName = "Collection";
                    }
                }
            }
        }

        // Implement nested Document Lines and Order Matches; causes a new SubDocs root structure; so also adds children to fields with existing Parent Ids
        if (upload.Meta.BuildVersion < 4138)
        {
            if (string.Equals(upload.EdrmsTab, "VelviNix.Financials.CiA", StringComparison.CurrentCultureIgnoreCase))
            {
                // New ids start from the highest FieldId anywhere in the tree, or 0 when there are
                // no fields, and are incremented before each use. With a current maximum of 12,
                // the DocumentLines array gets 13 and the first line group gets 14.
                _logger.LogDebug($"Remapping document line and order match fields for '{upload.EdrmsTab}' connector");

                // New field ids follow the highest existing one
                var next_field_id = upload.Fields.WithDescendants().Select(x => x.FieldId).DefaultIfEmpty(0).Max();

                // Pull out all the Line[#]: and OrderMatches[#]: fields
                var ti_line_fields = upload.Fields
                    .Where(x => x.FieldName.StartsWith("Line[", StringComparison.CurrentCultureIgnoreCase) &&
                                x.FieldName.Contains("]:", StringComparison.CurrentCultureIgnoreCase))
                    .ToArray();

                // Construct a new DocumentLines array to hold all the doc lines, still needs children normalising into groups
                var new_document_lines = new UploadFieldConfiguration()
                {
                    FieldId = ++next_field_id,
                    FieldName = "DocumentLines",
                    Fields = [],
                    ObjectType = UploadFieldObjectTypes.Array,
                    ValueSource = UploadFieldSources.Static
                };
                // DocumentLines is added even when no line fields are found, whereas the
                // order-match container below is created only if matches exist. The line selection
                // looks only at top-level fields and is copied to an array, so removing fields
                // inside the loop does not disturb it.
                upload.Fields.Add(new_document_lines);

                // Each field named like Line[2]: Amount is grouped by the text before the first
                // colon, Line[2], and then renamed to the trimmed text after the first colon,
                // Amount.
                foreach (var ti_line_field in ti_line_fields)
                {
                    // Get the base line name '[#]'
                    var line_name = ti_line_field.FieldName.Split(':')[0];

                    // Try to find a child in the parent 'DocumentLines' array
                    var child_line_field = new_document_lines.Fields.FirstOrDefault(x => x.FieldName.Equals(line_name, StringComparison.CurrentCultureIgnoreCase));
                    // Groups are found by case-insensitive name, so Line[2] and line[2] share one
                    // group. A new group is created the first time a name is seen, parented to
                    // DocumentLines and given the next id.
                    if (child_line_field is null)
                    {
                        // CustomField is false only for the exact, case-sensitive name Line[1];
                        // every other group is marked custom.
                        child_line_field = new UploadFieldConfiguration()
                        {
                            CustomField = !line_name.Equals("Line[1]"), // bodge to allow saving of first line back to the root level, to not break 'Line1'
                            FieldId = ++next_field_id,
                            FieldName = line_name,
                            Fields = [],
                            ObjectType = UploadFieldObjectTypes.Array,
                            ParentId = new_document_lines.FieldId,
                            TemplateName = "DocumentLine",
                            ValueSource = UploadFieldSources.Static
                        };
                        new_document_lines.Fields.Add(child_line_field);
                    }

                    // Normalise field names
                    ti_line_field.FieldName = ti_line_field.FieldName.Split(':', 2).Last().Trim();
                    // The moved field is re-parented to its group's id and added to the group's
                    // Fields before it is removed from the top-level list, so it ends up in
                    // exactly one place.
                    ti_line_field.ParentId = child_line_field.FieldId;
                    child_line_field.Fields.Add(ti_line_field);
                    
                    // Remove original top-level field
                    upload.Fields.Remove(ti_line_field);
                }

                // Only do this if we found some order matches to normalise
                var ti_order_matches = upload.Fields
                    .Where(x => x.FieldName.StartsWith("OrderMatches[", StringComparison.CurrentCultureIgnoreCase) &&
                                x.FieldName.Contains("]:", StringComparison.CurrentCultureIgnoreCase))
                    .ToArray();
                // The order-match pass repeats the line logic for fields such as OrderMatches[1]:
                // Ref. Every group here is marked custom and uses the OrderMatch template.
                if (ti_order_matches.Any())
                {
                    var new_order_matches = new UploadFieldConfiguration()
                    {
                        FieldId = ++next_field_id,
                        FieldName = "OrderMatches",
                        Fields = [],
                        ObjectType = UploadFieldObjectTypes.Array,
                        ValueSource = UploadFieldSources.Static
                    };
                    upload.Fields.Add(new_order_matches);

                    // The loop runs over the array copied above, so removing each field from
                    // upload.Fields inside the loop is allowed.
                    foreach (var ti_order_match in ti_order_matches)
                    {
                        // Get the base line name '[#]'
                        var order_match_name = ti_order_match.FieldName.Split(':')[0];

                        // Try to find a child in the parent 'OrderMatches' array
                        var child_order_match = new_order_matches.Fields.FirstOrDefault(x => x.FieldName.Equals(order_match_name, StringComparison.CurrentCultureIgnoreCase));
                        if (child_order_match is null)
                        {
                            child_order_match = new UploadFieldConfiguration()
                            {
                                CustomField = true,
                                FieldId = ++next_field_id,
                                FieldName = order_match_name,
                                Fields = [],
                                ObjectType = UploadFieldObjectTypes.Array,
                                ParentId = new_order_matches.FieldId,
                                TemplateName = "OrderMatch",
                                ValueSource = UploadFieldSources.Static
                            };
                            new_order_matches.Fields.Add(child_order_match);
                        }

                        // Normalise field names
                        ti_order_match.FieldName = ti_order_match.FieldName.Split(':', 2).Last().Trim();
                        // Ids for order-match groups continue from the same counter used for the
                        // line groups, so no two new containers share an id.
                        ti_order_match.ParentId = child_order_match.FieldId;
                        child_order_match.Fields.Add(ti_order_match);
                        
                        // Remove original top-level field
                        upload.Fields.Remove(ti_order_match);
                    }
                }
            }
        }

        // Converts a field's static value to lower-case true or false. A null or empty value
        // returns the given default; otherwise the first character decides, and T, Y or 1 in any
        // case gives true. So Yes, true and 1 give true, while No, 0 and Off give false.
        string GetCheckboxValueFromField(UploadFieldConfiguration field, bool default_to_checked)
        {
            if (string.IsNullOrEmpty(field.StaticValue))
            {
                if (!default_to_checked)
                {
                    return "false";
                }

                return "true";
            }
            
            if (!Regex.IsMatch(field.StaticValue, @"^[TY1]", RegexOptions.IgnoreCase))
            {
                return "false";
            }
            
            return "true";
        }

        if (upload.Meta.BuildVersion < 4141)
        {
            // The fields and connector keys below are matched by exact, case-sensitive names, and
            // only at the top level of the field list.
            if (string.Equals(upload.EdrmsTab, "NetDocuments", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogTrace($"Updating NetDocuments connection settings");

                // Region
                var old_region = GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ApiDomains", "Australia");
                // A non-empty CustomServiceUrl overrides the stored region. The URL has its
                // trailing slashes stripped and is lower-cased, then matched against five known
                // service URLs; any other URL falls back to Australia.
                var old_region_suffix = GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "CustomServiceUrl", string.Empty);
                if (!string.IsNullOrEmpty(old_region_suffix))
                {
                    old_region = old_region_suffix.TrimEnd('/').ToLowerInvariant() switch
                    {
                        "https://api.au.netdocuments.com" => "Australia",
                        "https://api.can.netdocuments.com" => "Canada",
                        "https://api.de.netdocuments.com" => "Germany",
                        "https://api.eu.netdocuments.com" => "United Kingdom",
                        "https://api.vault.netvoyage.com" => "United States",
                        _ => "Australia"
                    };
                }
                // The region is written with Australia as the literal beside it, and both old
                // region keys are removed further down.
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "Region", "Australia", old_region);

                // OAuth Registration
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "OAuthRegistration", string.Empty, "Custom");
                // Every upgraded connection is marked as a custom OAuth registration. The old
                // RedirectUri is copied into DesktopRedirectUri before RedirectUri is removed, so
                // the read must come first.
                var old_desktop_redirect_uri = GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "RedirectUri", string.Empty);
                SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "DesktopRedirectUri", string.Empty, old_desktop_redirect_uri);

                RemoveConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ApiDomains");
                RemoveConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "CustomServiceUrl");
                RemoveConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "RedirectUri");

                // Upload Document Fields
                
                // ACL => Access Control List
                var acl = upload.Fields.FirstOrDefault(x => x.FieldName == "Acl");
                if (acl is not null)
                {
                    // A rename keeps the field and its mapping; only the name changes.
                    acl.FieldName = "Access Control List";
                }

                // Acl Status => Access Control List Status
                var acl_status = upload.Fields.FirstOrDefault(x => x.FieldName == "Acl Status");
                if (acl_status is not null)
                {
                    acl_status.FieldName = "Access Control List Status";
                }

                // Add to Recent => Connector Setting
                var recent = upload.Fields.FirstOrDefault(x => x.FieldName == "Add to Recent");
                if (recent is not null)
                {
                    // Checkbox fields that become connector settings are converted with
                    // GetCheckboxValueFromField and then removed from the field list.
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AddToRecentDocuments", "false", GetCheckboxValueFromField(recent, false));
                    upload.Fields.Remove(recent);
                }

                // Add To Recent Locations => NO LONGER REQUIRED
                var recent_locations = upload.Fields.FirstOrDefault(x => x.FieldName == "Add To Recent Locations");
                if (recent_locations is not null)
                {
                    // Fields that are no longer used are simply removed, with no setting carried
                    // over.
                    upload.Fields.Remove(recent_locations);
                }

                // Allow Closed => Connector Setting
                var allow_closed = upload.Fields.FirstOrDefault(x => x.FieldName == "Allow Closed");
                if (allow_closed is not null)
                {
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AllowClosedCustomAttributeValues", "false", GetCheckboxValueFromField(allow_closed, false));
                    upload.Fields.Remove(allow_closed);
                }

                // Extension => NO LONGER REQUIRED
                var extension = upload.Fields.FirstOrDefault(x => x.FieldName == "Extension");
                if (extension is not null)
                {
                    upload.Fields.Remove(extension);
                }

                // Fail On Error => Connector Setting
                var fail_on_error = upload.Fields.FirstOrDefault(x => x.FieldName == "Fail On Error");
                if (fail_on_error is not null)
                {
                    // The sense is inverted: the old field meant fail on error and defaults to
                    // checked, while the new setting means ignore errors. An empty field gives
                    // true and is stored as false, and a field value of No gives false and is
                    // stored as true.
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "IgnoreProfileErrors", "false", GetCheckboxValueFromField(fail_on_error, true) == "true" ? "false" : "true");
                    upload.Fields.Remove(fail_on_error);
                }

                // Ignore Iug => NO LONGER REQUIRED
                var ignore_iug = upload.Fields.FirstOrDefault(x => x.FieldName == "Ignore Iug");
                if (ignore_iug is not null)
                {
                    upload.Fields.Remove(ignore_iug);
                }

                // Modified => NO LONGER REQUIRED
                var modified = upload.Fields.FirstOrDefault(x => x.FieldName == "Modified");
                if (modified is not null)
                {
                    upload.Fields.Remove(modified);
                }
                    
                // Partial Profiling => Connector Setting
                var partial_profiling = upload.Fields.FirstOrDefault(x => x.FieldName == "Partial Profiling");
                if (partial_profiling is not null)
                {
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "AllowIncompleteProfile", "false", GetCheckboxValueFromField(partial_profiling, false));
                    upload.Fields.Remove(partial_profiling);
                }

                // Return Value => NO LONGER REQUIRED
                var return_value = upload.Fields.FirstOrDefault(x => x.FieldName == "Return Value");
                if (return_value is not null)
                {
                    upload.Fields.Remove(return_value);
                }

                // Sanitise Name => Connector Setting
                var sanitise_name = upload.Fields.FirstOrDefault(x => x.FieldName == "Sanitise Name");
                if (sanitise_name is not null)
                {
                    // This defaults to checked, so an empty static value keeps name sanitising
                    // switched on.
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "UploadDocument", "SanitiseDocumentName", "true", GetCheckboxValueFromField(sanitise_name, true));
                    upload.Fields.Remove(sanitise_name);
                }
                
                // Sent => Sent Date
                var sent_date = upload.Fields.FirstOrDefault(x => x.FieldName == "Sent");
                if (sent_date is not null)
                {
                    // Renamed fields keep their position, mapping and static value; only FieldName
                    // changes.
                    sent_date.FieldName = "Sent Date";
                }

                // Update Recent Attributes => NO LONGER REQUIRED
                var recent_attributes = upload.Fields.FirstOrDefault(x => x.FieldName == "Update Recent Attributes");
                if (recent_attributes is not null)
                {
                    upload.Fields.Remove(recent_attributes);
                }

                // Ver Name => Version Name
                var version_name = upload.Fields.FirstOrDefault(x => x.FieldName == "Ver Name");
                if (version_name is not null)
                {
                    version_name.FieldName = "Version Name";
                }

                // Folder Name => Sub Folder Path
                var sub_folder_path = upload.Fields.FirstOrDefault(x => x.FieldName == "Folder Name");
                if (sub_folder_path is not null)
                {
                    sub_folder_path.FieldName = "Sub Folder Path";
                }

                // Flatten Profile Category
                var profile = upload.Fields.FirstOrDefault(x => x.FieldName == "Profile");
                if (profile is not null)
                {
                    // The category's children are appended to the top-level list and the category
                    // itself is removed. Their ParentId values are not changed here.
                    upload.Fields.AddRange(profile.Fields);
                    upload.Fields.Remove(profile);
                }
            }
        }

        // Add client OAuth registration. Try to remember if the client id was default or custom.
        if (upload.Meta.BuildVersion < 4147)
        {
            if (string.Equals(upload.EdrmsTab, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogTrace($"Updating FinancialEdgeNxt connection settings");

                // An empty client id or the fixed GUID literal selects the inbuilt registration
                // and removes both ClientId and ClientSecret. Any other id is treated as a custom
                // registration, and its keys are kept.
                var client_id = GetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ClientId", string.Empty);
                if (string.IsNullOrEmpty(client_id) || string.Equals(client_id, "00000000-0000-0000-0000-000000000000", StringComparison.CurrentCultureIgnoreCase))
                {
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "OAuthRegistration", "Inbuilt", "Inbuilt");
                    RemoveConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ClientId");
                    RemoveConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "ClientSecret");
                }
                else
                {
                    SetConnectorKey(upload.ConnectorSettings, upload.EdrmsTab, "Connection", "OAuthRegistration", "Inbuilt", "Custom");
                }
            }
        }

        // Returns the DeserialiseResult that was created at the start of the method.
        return result;
    }
}
