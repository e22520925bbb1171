/*
 * Converts job and upload sections written for legacy document-management connectors into the
 * settings of their plugin replacements. It works on the in-memory model and on the INI store held
 * in _config. Each upgrade reads the old keys from the named section, writes them as plugin
 * properties through SetPluginKey, renames the integration type or EDRMS tab, and then removes the
 * old keys, so reading must come before removal. UploadSettingsRequiresLegacyConnectorUpgrade
 * reports whether an upload still holds a legacy connector, and DocuShare and FTP conversions are
 * handed to separate helpers. Exceptions are logged and swallowed, and changes already made stay
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Versioning;
using PriraTor.Configuration;
using PriraTor.Configuration.Extensions;
using PriraTor.Configuration.Models;
using PriraTor.Configuration.Models.BuildSettings;
using PriraTor.Configuration.Settings;
using PriraTor.Primitives;
using PriraTor.Primitives.Extensions;
using PriraTor.Primitives.Models;
using PriraTor.Settings.Serialisers.IniSerialisers.Extensions;
using PriraTor.Settings.Serialisers.IniSerialisers.LegacyUpgrades;
using PriraTor.Settings.Serialisers.IniSerialisers.Structs;
using PriraTor.Utils;
using Microsoft.Extensions.Logging;
using static PriraTor.Primitives.KeysStaticClass;
using static PriraTor.Configuration.Extensions.ProfileConfigurationExtensions;
using static PriraTor.Settings.Serialisers.IniSerialisers.IniHelpers;
using CompatibleOS = PriraTor.Settings.Serialisers.Structs.CompatibleOS;
using Operator = PriraTor.Configuration.Models.Operator;
using ScannerManufacturer = PriraTor.Configuration.Models.ScannerManufacturer;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Upgrades one job in place, changing both the job object and the section_name section of
    /// _config. The checks run one after another rather than as an else chain, so a type renamed by
    /// an earlier step is also tested against every later condition.
    /// </summary>
    private void UpgradeJobSettingsLegacyConnector(JobConfiguration job, string section_name)
    {
        // A failure in any step is logged at error level and not rethrown. Steps already run keep
        // their effect, so a section can be left part converted, for example with the type renamed
        // while the old keys are still present.
        try
        {
            // HummingbirdDM/Eprmsmgr
            if (!job.IntegrationType.ContainsAny(["POWERDOCS40", "DOCSOPEN39X"], StringComparison.InvariantCultureIgnoreCase)) { }
            else
            {
                // Reached only when the integration type matches either legacy id through
                // ContainsAny, compared ignoring case; every other job skips this whole branch.
                _logger.LogDebug($"Converting Job '{job.Name}' HummingbirdDM settings to eDocs 5.X plugin");

                // Every legacy value is read into a local before any key is removed below. Missing
                // string keys come back empty and missing flags come back false.
                var hbdm_library = _config.GetSetting(section_name, "HummingbirdDMLibrary", string.Empty);
                var hbdm_user_id = _config.GetSetting(section_name, "HummingbirdDMUserID", string.Empty);
                var hbdm_password = _config.GetSetting(section_name, "HummingbirdDMPassword", string.Empty);

                var hbdm_profile_form = _config.GetSetting(section_name, "ProfilePROFILEFORM", string.Empty);
                var hbdm_hide_form = _config.GetSetting(section_name, "ProfileHIDEFORM", false);
                // An absent ProfileAppName becomes "PRIRATOR" rather than empty, so a converted
                // job always carries an application id.
                var hbdm_app_name = _config.GetSetting(section_name, "ProfileAppName", "PRIRATOR");
                var hbdm_doc_name = _config.GetSetting(section_name, "ProfileDOCNAME", string.Empty);
                var hbdm_author_id = _config.GetSetting(section_name, "ProfileAUTHOR_ID", string.Empty);
                var hbdm_typist_id = _config.GetSetting(section_name, "ProfileTYPIST_ID", string.Empty);
                var hbdm_type_id = _config.GetSetting(section_name, "ProfileTYPE_ID", string.Empty);
                var hbdm_storage = _config.GetSetting(section_name, "ProfileSTORAGE", string.Empty);
                var hbdm_udf1_name = _config.GetSetting(section_name, "ProfileUDF1NAME", string.Empty);
                var hbdm_udf1_value = _config.GetSetting(section_name, "ProfileUDF1VALUE", string.Empty);
                var hbdm_udf2_name = _config.GetSetting(section_name, "ProfileUDF2NAME", string.Empty);
                var hbdm_udf2_value = _config.GetSetting(section_name, "ProfileUDF2VALUE", string.Empty);
                var hbdm_udf3_name = _config.GetSetting(section_name, "ProfileUDF3NAME", string.Empty);
                var hbdm_udf3_value = _config.GetSetting(section_name, "ProfileUDF3VALUE", string.Empty);
                var hbdm_udf4_name = _config.GetSetting(section_name, "ProfileUDF4NAME", string.Empty);
                var hbdm_udf4_value = _config.GetSetting(section_name, "ProfileUDF4VALUE", string.Empty);
                var hbdm_prompt_for_location = _config.GetSetting(section_name, "HummingbirdDMPromptLocation", false);
                _config.GetSetting(section_name, "HBDMSelectLocationRecentSettings", (IList<string>)new List<string>());

                // The new type is set before the plugin keys are written, so the job is already
                // marked as eDocs even if a later call throws.
                job.IntegrationType = EDOCS_PLUGIN_NAME;
                // Credentials and library go into this job's own plugin properties rather than
                // into any global connection.
                SetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty, hbdm_user_id);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty, hbdm_password);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty, hbdm_library);

                // update global connection setting to off if the eDocs eProfiler is the selected integration
                if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"),
                        EDOCS_PLUGIN_NAME,
                        StringComparison.CurrentCultureIgnoreCase))
                {
                    // This runs only when the global EdrmsIntegrationType, read with '(None)' as
                    // its default, equals the eDocs plugin name ignoring case; the section is then
                    // set not to use the global connection.
                    _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                }

                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_APPLICATION_ID, string.Empty, hbdm_app_name);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_PROFILE_FORM, string.Empty, hbdm_profile_form);
                // Boolean flags are carried over as the strings 'Yes' or 'No'; for example,
                // ProfileHIDEFORM true becomes 'Yes'.
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_HIDE_PROFILE, string.Empty, hbdm_hide_form ? "Yes" : "No");
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_PROMPT_FOR_LOCATION, string.Empty, hbdm_prompt_for_location ? "Yes" : "No");
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_DOCNAME, string.Empty, hbdm_doc_name);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_AUTHOR_ID, string.Empty, hbdm_author_id);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_TYPE_ID, string.Empty, hbdm_type_id);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_TYPIST_ID, string.Empty, hbdm_typist_id);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_STORAGE, string.Empty, hbdm_storage);
                // The four user-defined name/value pairs map one to one, UDF1 to slot 1 through
                // UDF4 to slot 4. Empty legacy entries still write empty plugin values.
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_NAME_1, string.Empty, hbdm_udf1_name);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_1, string.Empty, hbdm_udf1_value);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_NAME_2, string.Empty, hbdm_udf2_name);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_2, string.Empty, hbdm_udf2_value);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_NAME_3, string.Empty, hbdm_udf3_name);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_3, string.Empty, hbdm_udf3_value);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_NAME_4, string.Empty, hbdm_udf4_name);
                SetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_4, string.Empty, hbdm_udf4_value);

                // Removal comes last so that every value above has already been read; afterwards
                // the section no longer holds the legacy keys.
                _config.RemoveSetting(section_name, "HummingbirdDMLibrary");
                _config.RemoveSetting(section_name, "HummingbirdDMUserID");
                _config.RemoveSetting(section_name, "HummingbirdDMPassword");

                _config.RemoveSetting(section_name, "ProfilePROFILEFORM");
                _config.RemoveSetting(section_name, "ProfileHIDEFORM");
                _config.RemoveSetting(section_name, "ProfileAppName");
                _config.RemoveSetting(section_name, "ProfileDOCNAME");
                _config.RemoveSetting(section_name, "ProfileAUTHOR_ID");
                _config.RemoveSetting(section_name, "ProfileTYPIST_ID");
                _config.RemoveSetting(section_name, "ProfileTYPE_ID");
                _config.RemoveSetting(section_name, "ProfileSTORAGE");
                _config.RemoveSetting(section_name, "ProfileUDF1NAME");
                _config.RemoveSetting(section_name, "ProfileUDF1VALUE");
                _config.RemoveSetting(section_name, "ProfileUDF2NAME");
                _config.RemoveSetting(section_name, "ProfileUDF2VALUE");
                _config.RemoveSetting(section_name, "ProfileUDF3NAME");
                _config.RemoveSetting(section_name, "ProfileUDF3VALUE");
                _config.RemoveSetting(section_name, "ProfileUDF4NAME");
                _config.RemoveSetting(section_name, "ProfileUDF4VALUE");
                _config.RemoveSetting(section_name, "HummingbirdDMPromptLocation");
                _config.RemoveSetting(section_name, "HBDMSelectLocationRecentSettings");
            }

            // Livelink ECM -> Livelink Connector
            if (string.Equals(job.IntegrationType, "Livelink ECM", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only the type name changes for Livelink; no settings are moved.
                job.IntegrationType = LIVELINK_PLUGIN_NAME;
            }

            // DocuShare
            if (string.Equals(job.IntegrationType, "DocuShare", StringComparison.InvariantCultureIgnoreCase))
            {
                // The DocuShare helper converts the keys and receives the same section, store and
                // logger.
                DocuShare.UpgradeDocuShareJobSettings(job, section_name, _config, _logger);
            }

            // FTP upgrade parameters
            if (string.Equals(job.IntegrationType, FTP_CONNECTOR_ID, StringComparison.InvariantCultureIgnoreCase))
            {
                // FTP keys are converted by the Ftp helper with the same section, store and
                // logger.
                Ftp.UpgradeFtpJobSettings(job, section_name, _config, _logger);
            }

            // Wintalk Office -> Objective Wintalk
            if (job.IntegrationType.Contains("Windows Open/Save Interceptor", StringComparison.InvariantCultureIgnoreCase))
            {
                // The match is by substring, so any type containing the interceptor text is
                // renamed, and automatic naming is switched on for the converted job.
                job.IntegrationType = "Objective Wintalk";
                job.UseAutoNaming = true;
            }
        }
        catch (Exception ex)
        {
            // The exception is logged through a '{ex}' message template with the exception as its
            // argument; the caller sees no failure.
            _logger.LogError("{ex}", ex);
        }
    }

    /// <summary>
    /// Returns true when the upload's EDRMS tab still names a legacy connector. Tabs matched from
    /// the fixed list always qualify. WorkSite8X, DocuShare and the Archiver qualify only while
    /// their legacy key is still in the section, so once the upgrade has removed that key the same
    /// upload reports false.
    /// </summary>
    private bool UploadSettingsRequiresLegacyConnectorUpgrade(UploadConfiguration upload, string section_name)
    {
        // A null tab means no connector is set, so there is nothing to upgrade.
        if (upload.EdrmsTab is null)
        {
            return false;
        }

        // legacy connectors always need upgrading
        if (upload.EdrmsTab.ContainsAny(["HummingbirdDM", "Objective70", "Objective63", "Livelink ECM", FTP_CONNECTOR_ID], StringComparison.InvariantCultureIgnoreCase))
        {
            // For example, a tab of 'Objective63' returns true here without the section being
            // examined.
            return true;
        }

        // Workview legacy upgrade
        if (upload.EdrmsTab.Contains("WorkSite8X", StringComparison.InvariantCultureIgnoreCase) && _config.SettingExists(section_name, "WorkSite8XServer"))
        {
        }
        // DOCUSHARE legacy upgrade
        else if (upload.EdrmsTab.Contains("DocuShare", StringComparison.InvariantCultureIgnoreCase) && _config.SettingExists(section_name, "DocuShareServerURL"))
        {
        }
        // ARCHIVER upgrade
        else if (string.Equals(upload.EdrmsTab, ARCHIVER_NAME, StringComparison.InvariantCultureIgnoreCase) && _config.SettingExists(section_name, ARCHIVE_EZEARCHIVEDISCPATH))
        {
        }
        else
        {
            // Reached when no guarded name matched, or when the matching name's legacy key is
            // absent from the section.
            return false;
        }

        // Reached only when one of the three key-guarded cases matched.
        return true;
    }

    /// <summary>
    /// Upgrades one upload in place, changing both the model and its section in _config. Each
    /// connector is tested in turn by exact, case-insensitive tab name. As in the job upgrade, a
    /// failure is logged without rethrowing.
    /// </summary>
    private void UpgradeUploadSettingsLegacyConnector(UploadConfiguration upload, string section_name)
    {
        try
        {
            // HummingbirdDM/Eprmsmgr
            if (string.Equals(upload.EdrmsTab, "HummingbirdDM", StringComparison.InvariantCultureIgnoreCase))
            {
                _logger.LogDebug($"Converting Upload '{upload.Name}' HummingbirdDM settings to eDocs 5.X plugin");
                upload.EdrmsTab = EDOCS_PLUGIN_NAME;
                // Values are read straight into the plugin properties here; the legacy keys are
                // removed only at the end of the branch.
                SetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, "HummingbirdDMUserID", string.Empty));
                SetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty, _config.GetSetting(section_name, "HummingbirdDMPassword", string.Empty));
                SetPluginKey(upload.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty, _config.GetSetting(section_name, "HummingbirdDMLibrary", string.Empty));

                // update global connection setting to off if the eDocs eProfiler is the selected integration
                if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), EDOCS_PLUGIN_NAME, StringComparison.InvariantCultureIgnoreCase))
                {
                    // This runs only when the global integration type equals the eDocs plugin name
                    // ignoring case; the section is then set not to use the global connection.
                    _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                }

                // HBDBM used Title if set, else DOCNAME, eDocs only has DOCNAME - new fields has title fallback in it
                // update DOCNAME to use the Title field if Docname field is not defined
                var title_field_used = upload.Fields.Any(f => f.FieldName == "Title" && (f.ValueSource == UploadFieldSources.Field || (f.ValueSource == UploadFieldSources.Static && !string.IsNullOrWhiteSpace(f.StaticValue))));
                // title_field_used is true when a field named exactly 'Title' either takes its
                // value from a field source or has a non-blank static value; a Title with a blank
                // static value does not count.
                if (title_field_used)
                {
                    _logger.LogDebug($"Using title field for new DOCNAME field = {title_field_used}");
                }
                // This chooses which field to drop. When Title is used, existing DOCNAME fields
                // are dropped so that Title can take that name; otherwise the Title fields are
                // dropped. For example, fields Title (field source) and DOCNAME end as one DOCNAME
                // field, which is the former Title.
                var exclude_field_name = title_field_used ? EDOCS_UPLOAD_FIELD_NAME_DOCNAME : "Title";

                // remove Title field, if docname is used
                upload.Fields = upload.Fields.Where(f => f.FieldName != exclude_field_name).ToList();
                // Field names are compared case-sensitively. Cases that assign a name to itself
                // leave the field as it was; the actual renames come from 'DOCS Profile_Form',
                // 'Title' and 'DOCS Application_ID'.
                foreach (var field in upload.Fields)
                {
                    switch (field.FieldName)
                    {
                        case EDOCS_UPLOAD_FIELD_NAME_DOCNAME:                                              // S   -  DOCS Field Name
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_DOCNAME;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_STORAGE:                                              // S   -  DOCS Field Name
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_STORAGE;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_TYPE_ID:                                              // S   -  DOCS Field Name
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_TYPE_ID;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_AUTHOR_ID:                                            // S   -  DOCS Field Name
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_AUTHOR_ID;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_TYPIST_ID:                                            // S   -  DOCS Field Name
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_TYPIST_ID;
                            break;
                        case "DOCS Profile_Form":                                              // S   -  DOCS Field Name
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_PROFILE_FORM;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_DOCUMENT_TRUSTEES:                                              // S   -  DOCS Field Name
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_DOCUMENT_TRUSTEES;
                            break;
                        case "Title":
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_DOCNAME;
                            break;
                        case "DOCS Application_ID":
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_APPLICATION_ID;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_PARENT_DOCUMENT_NUMBER:
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_PARENT_DOCUMENT_NUMBER;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_PARENT_FOLDER_NUMBER:
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_PARENT_FOLDER_NUMBER;
                            break;
                        case EDOCS_UPLOAD_FIELD_NAME_VERSION_COMMENT:
                            field.FieldName = EDOCS_UPLOAD_FIELD_NAME_VERSION_COMMENT;
                            break;
                    }
                }

                _config.RemoveSetting(section_name, "HummingbirdDMLibrary");
                _config.RemoveSetting(section_name, "HummingbirdDMUserID");
                _config.RemoveSetting(section_name, "HummingbirdDMPassword");
                // The trustee profile form name is removed without being copied to a plugin
                // property.
                _config.RemoveSetting(section_name, "HummingbirdDMTrusteeProfileFormName");
            }

            // Objective70
            if (string.Equals(upload.EdrmsTab, "Objective70", StringComparison.InvariantCultureIgnoreCase))
            {
                // update global connection setting to off if the Objective plugin is the selected integration
                if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), OBJECTIVE_PLUGIN_NAME, StringComparison.InvariantCultureIgnoreCase))
                {
                    // This is the same global-connection rule as for eDocs, checked against the
                    // Objective plugin name.
                    _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                }

                _logger.LogDebug($"Converting Upload '{upload.Name}' Objective70 settings to Objective 7.X plugin");
                upload.EdrmsTab = OBJECTIVE_PLUGIN_NAME;
                SetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty, _config.GetSetting(section_name, "Objective70Server", string.Empty));
                // An absent port becomes '8008'.
                SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty, _config.GetSetting(section_name, "Objective70Port", "8008"));

                // A user id beginning with 'use_sso' in any case switches to single sign-on, with
                // login and password left empty and USE_SSO set to 'Yes'. For example, 'USE_SSO'
                // gives single sign-on, while 'jsmith' is copied as the login together with its
                // password. A null result counts as no single sign-on.
                if (_config.GetSetting(section_name, "Objective70Userid", string.Empty)?.StartsWith("use_sso", StringComparison.InvariantCultureIgnoreCase) ?? false)
                {
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, string.Empty);
                    SetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty, string.Empty);
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "Yes");
                }
                else
                {
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, _config.GetSetting(section_name, "Objective70Userid", string.Empty));
                    SetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty, _config.GetSetting(section_name, "Objective70Password", string.Empty));
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "No");
                }

                // check all field types match new config options
                var valid_field_types = new List<string> { "Boolean", "Currency", "Date", "Number", "Object", "String" };
                foreach (var field in upload.Fields)
                {
                    // Types are compared ignoring case, so 'string' is kept. Anything else, such
                    // as 'Text', becomes 'Object', and the field is given its own copy of the six
                    // allowed types.
                    if (!valid_field_types.Contains(field.FieldType, StringComparer.InvariantCultureIgnoreCase))
                    {
                        _logger.LogWarning($"Invalid field type detected = '{field.FieldType}', using 'Object' instead");
                        field.FieldType = "Object";
                        field.FieldTypes = valid_field_types.ToList();
                    }
                }

                // The Objective70 keys are removed only after all of them have been read above.
                _config.RemoveSetting(section_name, "Objective70Server");
                _config.RemoveSetting(section_name, "Objective70Port");
                _config.RemoveSetting(section_name, "Objective70Userid");
                _config.RemoveSetting(section_name, "Objective70Password");
            }

            // Objective63
            if (string.Equals(upload.EdrmsTab, "Objective63", StringComparison.InvariantCultureIgnoreCase))
            {
                // update global connection setting to off if the Objective plugin is the selected integration
                if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), OBJECTIVE_PLUGIN_NAME, StringComparison.InvariantCultureIgnoreCase))
                {
                    _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                }

                _logger.LogDebug($"Converting Upload '{upload.Name}' Objective63 settings to Objective 7.X plugin");
                upload.EdrmsTab = OBJECTIVE_PLUGIN_NAME;
                SetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty, _config.GetSetting(section_name, "Objective63Server", string.Empty));
                SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty, _config.GetSetting(section_name, "Objective63Port", "8008"));

                // The Objective70 single sign-on rule is applied here to the Objective63 keys;
                // this branch does not check field types.
                if (_config.GetSetting(section_name, "Objective63Userid", string.Empty)?.StartsWith("use_sso", StringComparison.InvariantCultureIgnoreCase) ?? false)
                {
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, string.Empty);
                    SetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty, string.Empty);
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "Yes");
                }
                else
                {
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, _config.GetSetting(section_name, "Objective63Userid", string.Empty));
                    SetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty, _config.GetSetting(section_name, "Objective63Password", string.Empty));
                    SetPluginKey(upload.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "No");
                }

                // The Objective63 keys are removed only after all of them have been read above.
                _config.RemoveSetting(section_name, "Objective63Server");
                _config.RemoveSetting(section_name, "Objective63Port");
                _config.RemoveSetting(section_name, "Objective63Userid");
                _config.RemoveSetting(section_name, "Objective63Password");
            }

            // Worksite 8X
            if (string.Equals(upload.EdrmsTab, "WorkSite8X", StringComparison.InvariantCultureIgnoreCase) && _config.SettingExists(section_name, "WorkSite8XServer"))
            {
                // This converts only when the WorkSite8XServer key exists, the same guard used in
                // UploadSettingsRequiresLegacyConnectorUpgrade.
                _logger.LogDebug($"Converting Upload '{upload.Name}' WorkSite settings to WorkSite plugin");
                upload.EdrmsTab = WORKSITE_PLUGIN_NAME;

                // update global connection setting to off if the WorkSite plugin is the selected integration
                if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
                {
                    // This is the same global-connection rule, checked against the WorkSite plugin
                    // name.
                    _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                }

                SetPluginKey(upload.PluginSettings.Properties, "Server", string.Empty, _config.GetSetting(section_name, "WorkSite8XServer", string.Empty));
                SetPluginKey(upload.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, "WorkSite8XUserid", string.Empty));
                SetPluginKey(upload.PluginSettings.Properties, "Password", string.Empty, _config.GetSetting(section_name, "WorkSite8XPassword", string.Empty));

                // Absent client and matter attributes default to '1' and '2'.
                SetPluginKey(upload.PluginSettings.Properties, WORKSITE_UPLOAD_PARAM_ID_CLIENT_ATTRIBUTE, string.Empty, _config.GetSetting(section_name, "Worksite8X_ClientAttribute", "1"));
                SetPluginKey(upload.PluginSettings.Properties, WORKSITE_UPLOAD_PARAM_ID_MATTER_ATTRIBUTE, string.Empty, _config.GetSetting(section_name, "Worksite8X_MatterAttribute", "2"));

                _config.RemoveSetting(section_name, "WorkSite8XServer");
                _config.RemoveSetting(section_name, "WorkSite8XUserid");
                _config.RemoveSetting(section_name, "WorkSite8XPassword");
                _config.RemoveSetting(section_name, "Worksite8X_ClientAttribute");
                _config.RemoveSetting(section_name, "Worksite8X_MatterAttribute");
            }

            // DocuShare
            if (string.Equals(upload.EdrmsTab, "DocuShare", StringComparison.InvariantCultureIgnoreCase))
            {
                // The DocuShare helper converts this upload's keys.
                DocuShare.UpgradeDocuShareUploadSettings(upload, section_name, _config, _logger);
            }

            // Livelink ECM -> Livelink Connector
            if (string.Equals(upload.EdrmsTab, "Livelink ECM", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only the tab name changes for Livelink; no settings are moved.
                upload.EdrmsTab = LIVELINK_PLUGIN_NAME;
            }

            // Archiver upgrade parameters
            if (string.Equals(upload.EdrmsTab, ARCHIVER_NAME, StringComparison.InvariantCultureIgnoreCase))
            {
                // Unlike the other branches, the tab name is not changed; the archiver settings
                // are moved into plugin properties under the existing ARCHIVER_NAME tab.
                _logger.LogDebug($"Converting Upload '{upload.Name}' PriraTor Archiver settings to Archiver plugin");

                // update global connection setting to off if the Archiver is the selected integration
                if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), ARCHIVER_NAME, StringComparison.InvariantCultureIgnoreCase))
                {
                    _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                }

                SetPluginKey(upload.PluginSettings.Properties, ARCHIVER_ARCHIVE_PATH, string.Empty, _config.GetSetting(section_name, ARCHIVE_EZEARCHIVEDISCPATH, string.Empty));
                // The store-indexes and original-filename flags default to true when absent and
                // are written as CHECKBOX_TRUE or CHECKBOX_FALSE.
                SetPluginKey(upload.PluginSettings.Properties, ARCHIVER_STORE_INDEXES, CHECKBOX_TRUE, _config.GetSetting(section_name, ARCHIVE_EZEARCHIVESTOREINDEXES, true) ? CHECKBOX_TRUE : CHECKBOX_FALSE);
                SetPluginKey(upload.PluginSettings.Properties, ARCHIVER_USE_ORIGINAL_FILENAMES, CHECKBOX_TRUE, _config.GetSetting(section_name, ARCHIVE_EZEARCHIVESTOREIMAGES, true) ? CHECKBOX_TRUE : CHECKBOX_FALSE);
                // Size and file count default to 0 and are written as decimal text; for example, a
                // volume size of 650 becomes '650'.
                SetPluginKey(upload.PluginSettings.Properties, ARCHIVER_MAX_ARCHIVE_SIZE, "0", _config.GetSetting(section_name, ARCHIVE_EZEARCHIVEVOLUMESIZE, 0).ToString());
                SetPluginKey(upload.PluginSettings.Properties, ARCHIVER_MAX_FILE_COUNT, "0", _config.GetSetting(section_name, ARCHIVE_EZEARCHIVEMAXFILES, 0).ToString());
                // The custom search path starts empty because no legacy key feeds it.
                SetPluginKey(upload.PluginSettings.Properties, ARCHIVER_CUSTOM_SEARCH_PATH, string.Empty, string.Empty);

                _config.RemoveSetting(section_name, ARCHIVE_EZEARCHIVEDISCPATH);
                _config.RemoveSetting(section_name, ARCHIVE_EZEARCHIVESTOREINDEXES);
                _config.RemoveSetting(section_name, ARCHIVE_EZEARCHIVESTOREIMAGES);
                _config.RemoveSetting(section_name, ARCHIVE_EZEARCHIVEVOLUMESIZE);
                _config.RemoveSetting(section_name, ARCHIVE_EZEARCHIVEMAXFILES);
                // The private-files key is removed without a plugin counterpart.
                _config.RemoveSetting(section_name, ARCHIVE_EZEARCHIVEPRIVATEFILES);
            }

            // FTP
            if (string.Equals(upload.EdrmsTab, FTP_CONNECTOR_ID, StringComparison.InvariantCultureIgnoreCase))
            {
                // FTP keys are converted by the Ftp helper.
                Ftp.UpgradeFtpUploadSettings(upload, section_name, _config, _logger);
            }
        }
        catch (Exception ex)
        {
            // The exception is logged with the same '{ex}' template, and nothing reaches the
            // caller.
            _logger.LogError("{ex}", ex);
        }
    }
}
