/*
 * Upgrades one KFI section read from INI settings to the current layout by comparing the stored
 * kfi.Meta.BuildVersion against a series of fixed build thresholds and running every step whose
 * threshold is above it. The steps run in the order they are written. BuildVersion is not assigned
 * anywhere in this method, so an old section passes through every later step as well. Several
 * steps depend on this: an earlier step renames EdrmsIntegrationType or writes a section key, and
 * a later step turns that into connector settings. Most steps read values from the section or from
 * kfi.PluginSettings, write them through SetPluginKey or SetConnectorKey, and then remove the old
 * keys or clear the plugin settings.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.Abstractions.Ini;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Mutates kfi in place, and also the INI store behind _config. The caller must pass the
        /// section that kfi was loaded from. Every section-level read, write and removal here uses
        /// section_name, while the field-level keys use sections built by KfiFieldSectionName.
        /// </summary>
        private DeserialiseResult UpgradeSettings(KfiConfiguration kfi, string section_name)
        {
            // Created empty here. None of the upgrade steps below add anything to it before it is
            // returned.
            var result = new DeserialiseResult();

            // Logs the stored build, formatted by FormatBuildVersion, next to
            // PrimaryMetaSettings.CurrentBuildVersion. The steps below compare only against fixed
            // thresholds, never against the current build.
            _logger.LogDebug($"Checking if any KFI setting upgrades need to be applied. Upgrading from {FormatBuildVersion(kfi.Meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");
            
            // This block handles sections saved before build 3174, when legacy per-system keys
            // lived directly in the KFI section. Several branches here only rename the integration
            // type or stage plugin values. The later threshold blocks then turn these into
            // connector settings.
            if (kfi.Meta.BuildVersion < 3174)
            {
                if (_config.SettingExists(section_name, "IndexZoneFilename"))
                {
                    // The legacy key is read into TemplatePath and then deleted. A repeat run
                    // finds no key, so it leaves TemplatePath as it was loaded.
                    kfi.TemplatePath = _config.GetPathSetting(section_name, "IndexZoneFilename", PathSetting.Empty, _logger);
                    _config.RemoveSetting(section_name, "IndexZoneFilename");
                }

                if (_config.SettingExists(section_name, "KFIClearReuseFieldsAtBatchStart"))
                {
                    // The old boolean becomes a JobEvents value. True maps to BatchStart; false or
                    // a missing value maps to Off. The key is removed once it has been read.
                    kfi.ClearReuseValues = _config.GetSetting(section_name, "KFIClearReuseFieldsAtBatchStart", false)
                    ? JobEvents.BatchStart
                    : JobEvents.Off;
                    _config.RemoveSetting(section_name, "KFIClearReuseFieldsAtBatchStart");
                }

                // OMR validity criteria
                if (!_config.SettingExists(section_name, "OmrGroupValidHits") && _config.SettingExists(section_name, "OmrGroupDefaultMinHits"))
                {
                    // Runs only when no OmrGroupValidHits key exists yet and the old minimum key
                    // does. Equal bounds give a single number and different bounds give a range:
                    // min 2 with max 2 becomes "2", and min 1 with max 3 becomes "1-3". A missing
                    // bound reads as 1.
                    if (_config.GetSetting(section_name, "OmrGroupDefaultMinHits", 1) == _config.GetSetting(section_name, "OmrGroupDefaultMaxHits", 1))
                        kfi.OmrGroupValidHits = _config.GetSetting(section_name, "OmrGroupDefaultMinHits", 1).ToString();
                    else 
                        kfi.OmrGroupValidHits = $"{_config.GetSetting(section_name, "OmrGroupDefaultMinHits", 1)}-{_config.GetSetting(section_name, "OmrGroupDefaultMaxHits", 1)}";
                }
                // Both old bounds are removed whether or not they were converted. A section that
                // already had OmrGroupValidHits loses them too.
                _config.RemoveSetting(section_name, "OmrGroupDefaultMinHits");
                _config.RemoveSetting(section_name, "OmrGroupDefaultMaxHits");
                
                // Data and Rego Exception Jobs
                if (_config.SettingExists(section_name, "DefaultRerouteDataExceptionJobtype"))
                {
                    // The empty check matters here. Splitting an empty string on ';' yields one
                    // element, which would give a single reference with an empty name. An empty
                    // value becomes an empty list instead.
                    if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "DefaultRerouteDataExceptionJobtype", string.Empty)))
                    {
                        // Each ';'-separated name becomes a job reference with an empty Uid, so
                        // "Scan;Review" gives two references named Scan and Review. Adjacent
                        // separators produce a reference whose name is empty.
                        kfi.DataExceptionJobs = _config.GetSetting(section_name, "DefaultRerouteDataExceptionJobtype", string.Empty)
                            .Split(';')
                            .Select(n => new NamedObjectReference<JobConfiguration> { Name = n, Uid = string.Empty })
                            .ToList();
                    }
                    else
                    {
                        kfi.DataExceptionJobs = new List<NamedObjectReference<JobConfiguration>>();
                    }
                    // Removed in both the filled and the empty case, so the key is consumed as
                    // soon as it is seen.
                    _config.RemoveSetting(section_name, "DefaultRerouteDataExceptionJobtype");
                    
                }
                // Same conversion as the data exception list above, applied to the rego exception
                // job key and to RegoExceptionJobs.
                if (_config.SettingExists(section_name, "DefaultRerouteRegoExceptionJobtype"))
                {
                    if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "DefaultRerouteRegoExceptionJobtype", string.Empty)))
                    {
                        kfi.RegoExceptionJobs = _config.GetSetting(section_name, "DefaultRerouteRegoExceptionJobtype", string.Empty)
                            .Split(';')
                            .Select(n => new NamedObjectReference<JobConfiguration> { Name = n, Uid = string.Empty })
                            .ToList();
                    }
                    else
                    {
                        kfi.RegoExceptionJobs = new List<NamedObjectReference<JobConfiguration>>();
                    }
                    _config.RemoveSetting(section_name, "DefaultRerouteRegoExceptionJobtype");
                }

                // eDOCS integrations
                if (kfi.EdrmsIntegrationType.Contains("HummingbirdDM", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug($"Converting KFI '{kfi.Name}' HummingbirdDM settings to eDocs 5.X plugin");
                    // The three legacy connection values are read before the type is replaced and
                    // the keys are removed. A missing key gives an empty string.
                    var library = _config.GetSetting(section_name, "HummingbirdDMLibrary", string.Empty);
                    var username = _config.GetSetting(section_name, "HummingbirdDMUserID", string.Empty);
                    var password = _config.GetSetting(section_name, "HummingbirdDMPassword", string.Empty);
                    // Setting EDOCS_PLUGIN_NAME here lets the build-3300 step later move these
                    // three plugin properties into connector settings under a legacy connector id.
                    kfi.EdrmsIntegrationType = EDOCS_PLUGIN_NAME;
                    // Each value goes into the KFI's own plugin properties with an empty default,
                    // under the EDOCS_* parameter ids that the build-3300 step reads back.
                    SetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty, username);
                    SetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty, password);
                    SetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty, library);
                    // Force global setting to Off for unsupported edrms plugins
                    if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Written only when the global Settings section names the same plugin.
                        // With no global setting, the comparison is made against "(None)". The
                        // PluginUseGlobalConnection key written here is read and removed again by
                        // the build-4040 step.
                        _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                    }
                    // The legacy keys are removed only after their values have been copied into
                    // the plugin properties above.
                    _config.RemoveSetting(section_name, "HummingbirdDMLibrary");
                    _config.RemoveSetting(section_name, "HummingbirdDMUserID");
                    _config.RemoveSetting(section_name, "HummingbirdDMPassword");
                }

                // TRIM database
                if (!_config.SettingExists(section_name, "TRIMDatabase") && _config.SettingExists(section_name, "IndexTRIMDatabase0"))
                {
                    // Reached only when no TRIMDatabase key exists yet and IndexTRIMDatabase0
                    // does. The counter builds key suffixes IndexTRIMDatabase0, IndexTRIMDatabase1
                    // and so on.
                    var i = 0;
                    var index = i.ToString();
                    // Stops at the first missing index, so keys after a gap are left in place.
                    // Every non-blank value overwrites TRIMDatabase, so the last one wins: 0 =
                    // "A", 1 = "", 2 = "B" leaves TRIMDatabase as "B".
                    while (_config.SettingExists(section_name, "IndexTRIMDatabase" + index))
                    {
                        if (!string.IsNullOrWhiteSpace(_config.GetSetting(section_name, "IndexTRIMDatabase" + index, string.Empty)))
                        {
                            // The TRIMDatabase key written here is what the build-3178 step turns
                            // into the connector's DatabaseId.
                            _config.SaveChangedSetting(
                                section_name,
                                "TRIMDatabase",
                                string.Empty,
                                _config.GetSetting(section_name, "IndexTRIMDatabase" + index, string.Empty)
                                );
                        }
                        // Each indexed key is removed whether it was blank or not, so the next
                        // pass of the loop moves on to the next index.
                        _config.RemoveSetting(section_name, "IndexTRIMDatabase" + index);
                        i++;
                        index = i.ToString();
                    }
                }

                // RaisersEdge renamed to RaisersEdgeGiftBatch
                if (string.Equals(kfi.EdrmsIntegrationType, "Raisers Edge", StringComparison.CurrentCultureIgnoreCase)
                    || string.Equals(kfi.EdrmsIntegrationType, "Raisers Edge Constituent", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Picks the new connector id from whichever legacy name matched. This is the
                    // first branch of an else-if chain, so at most one of the branches that follow
                    // runs for a given KFI.
                    var newConnectorId = string.Equals(kfi.EdrmsIntegrationType, "Raisers Edge", StringComparison.CurrentCultureIgnoreCase) ? "RaisersEdge.GiftBatch" : "RaisersEdge.Constituent";
                    
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to '{newConnectorId}' connector");
                    // The type is replaced before the SetConnectorKey calls because they pass
                    // kfi.EdrmsIntegrationType as the connector id. The copied values are
                    // therefore stored under the new id.
                    kfi.EdrmsIntegrationType = newConnectorId;
                    // Each value is read from the plugin properties with an empty default. The
                    // user name is read and written under WORKSITE_CONNECTION_PARAM_ID_USERNAME on
                    // both sides.
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "SerialNumber", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "SerialNumber", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DatabaseNumber", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DatabaseNumber", string.Empty));
                    // Plugin settings are cleared only after every value has been copied, since
                    // each SetConnectorKey call above reads from them. The build-3253 step later
                    // renames both connector ids to a common one.
                    kfi.PluginSettings.Clear();
                }
               
                // Objective converted to Objective 7.X plugin
                else if (kfi.EdrmsIntegrationType.Contains("Objective", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Each value starts as null. It is filled either from a single new-style key
                    // or from legacy per-field keys. The uses below fall back to empty strings
                    // wherever a value is still null.
                    string? version = null;
                    string? server = null;
                    string? port = null;
                    string? username = null;
                    string? password = null;


                    // The single ObjectiveVersion key is used when it exists, or when there is no
                    // IndexObjectiveVersion0 key, with "7.0" passed as the default. Only when the
                    // single key is missing and the indexed one exists does
                    // ExtractKfiLegacyObjectiveSettingFromFields supply the value.
                    if (_config.SettingExists(section_name, "ObjectiveVersion") || !_config.SettingExists(section_name, "IndexObjectiveVersion0"))
                    {
                        version = _config.GetSetting(section_name, "ObjectiveVersion", "7.0");
                        _config.RemoveSetting(section_name, "ObjectiveVersion");
                    }
                    else
                    {
                        version = ExtractKfiLegacyObjectiveSettingFromFields("IndexObjectiveVersion", section_name);
                    }
                    
                    // Covers an empty value from either source. The version is used only in the
                    // debug message below and is not stored.
                    if (string.IsNullOrEmpty(version))
                    {
                        version = "7.0";
                    }

                    // Same single-key-or-legacy-fields choice as for the version, with an empty
                    // default server.
                    if (_config.SettingExists(section_name, "ObjectiveServer") || !_config.SettingExists(section_name, "IndexObjectiveServer0"))
                    {
                        server = _config.GetSetting(section_name, "ObjectiveServer", string.Empty);
                        _config.RemoveSetting(section_name, "ObjectiveServer");
                    }
                    else
                    {
                        server = ExtractKfiLegacyObjectiveSettingFromFields("IndexObjectiveServer", section_name);
                    }
                    
                    // Port defaults to "8008" only on the single-key path. On the legacy path,
                    // whatever the helper returns is used, or empty if that is null.
                    if (_config.SettingExists(section_name, "ObjectivePort") || !_config.SettingExists(section_name, "IndexObjectivePort0"))
                    {
                        port = _config.GetSetting(section_name, "ObjectivePort", "8008");
                        _config.RemoveSetting(section_name, "ObjectivePort");
                    }
                    else
                    {
                        port = ExtractKfiLegacyObjectiveSettingFromFields("IndexObjectivePort", section_name);
                    }
                    
                    // Same choice again for the user id. Its value then decides, below, between
                    // single sign-on and a stored login.
                    if (_config.SettingExists(section_name, "ObjectiveUserid") || !_config.SettingExists(section_name, "IndexObjectiveUserid0"))
                    {
                        username = _config.GetSetting(section_name, "ObjectiveUserid", string.Empty);
                        _config.RemoveSetting(section_name, "ObjectiveUserid");
                    }
                    else
                    {
                        username = ExtractKfiLegacyObjectiveSettingFromFields("IndexObjectiveUserid", section_name);
                    }
                    
                    // On the single-key path the password is read with GetEncryptedSetting and
                    // cast to string. The legacy path takes the helper's string as it is.
                    if (_config.SettingExists(section_name, "ObjectivePassword") || !_config.SettingExists(section_name, "IndexObjectivePassword0"))
                    {
                        password = (string)_config.GetEncryptedSetting(section_name, "ObjectivePassword", SecretSetting.Empty);
                        _config.RemoveSetting(section_name, "ObjectivePassword");
                    }
                    else
                    {
                        password = ExtractKfiLegacyObjectiveSettingFromFields("IndexObjectivePassword", section_name);
                    }

                    // ReSharper disable once StringLiteralTypo
                    _logger.LogDebug($"Converting KFI '{kfi.Name}' Objective{version} settings to Objective 7.X plugin");
                    // OBJECTIVE_PLUGIN_NAME replaces whatever type name matched the Contains check
                    // above, so every matching variant ends up under one plugin name.
                    kfi.EdrmsIntegrationType = OBJECTIVE_PLUGIN_NAME;
                    SetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty, server ?? string.Empty);
                    SetPluginKey(kfi.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty, port ?? string.Empty);
                    // Coalesced first so that StartsWith is never called on null.
                    username = username ?? string.Empty;
                    // A user id that begins with use_sso, in any case, switches to single sign-on:
                    // login and password are blanked and the SSO flag is set to Yes. Any other
                    // value is copied together with its password, and the flag is set to No.
                    if (username.StartsWith("use_sso", StringComparison.InvariantCultureIgnoreCase))
                    {
                        SetPluginKey(kfi.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, string.Empty);
                        SetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty, string.Empty);
                        SetPluginKey(kfi.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "Yes");
                    }
                    else
                    {
                        SetPluginKey(kfi.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_LOGIN, string.Empty, username);
                        SetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty, password ?? string.Empty);
                        SetPluginKey(kfi.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO, "No", "No");
                    }

                    // Force global setting to Off for unsupported edrms plugins
                    if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), OBJECTIVE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Same global-match rule as in the eDOCS conversion, checked against
                        // OBJECTIVE_PLUGIN_NAME.
                        _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                    }
                }

                // WorkSite settings moved to plugin settings
                else if (kfi.EdrmsIntegrationType.Contains(WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) && _config.SettingExists(section_name, "WorkSite8XServer"))
                {
                    // Taken only when the type contains WORKSITE_PLUGIN_NAME and a
                    // WorkSite8XServer key exists. Without that key, this branch is skipped and
                    // the chain goes on to the DocuShare check.
                    _logger.LogDebug($"Converting KFI '{kfi.Name}' WorkSite settings to WorkSite plugin");
                    kfi.EdrmsIntegrationType = WORKSITE_PLUGIN_NAME;
                    // Force global setting to Off for unsupported edrms plugins
                    if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                    }
                    // The four connection values are copied into plugin properties here and
                    // removed from the section at the end of the branch. The build-3212 step later
                    // moves them into connector settings.
                    SetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty, _config.GetSetting(section_name, "WorkSite8XServer", string.Empty));
                    SetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, "WorkSite8XUserid", string.Empty));
                    SetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty, _config.GetSetting(section_name, "WorkSite8XPassword", string.Empty));
                    SetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty, _config.GetSetting(section_name, "WorkSite8XDatabase", string.Empty));
                    
                    // Maps each custom attribute id to the Index of the field that browses it, so
                    // that a later field can find its parent by attribute id.
                    var customAttributesFieldRef = new Dictionary<int, int>();
                    // Holds the Index of the most recent field set to browse classes. -1 means
                    // none has been seen yet.
                    var curClassesFieldIndex = -1;
                    // Walks the fields in list order, so a parent field is found only when it
                    // comes before its child.
                    for (int index = 0; index < kfi.Fields.Count; index++)
                    {
                        var field = kfi.Fields[index];
                        var sIndex = index.ToString();
                        // Legacy field keys live in a per-field section whose name
                        // KfiFieldSectionName builds from the position and the KFI name. The key
                        // names also carry the position as a suffix.
                        var sSection = KfiFieldSectionName(index, kfi.Name);
                        // Missing keys read as 0, which leaves the field untouched by the switch
                        // below.
                        var browseButtonType = _config.GetSetting(sSection, "WorkSite8XBrowseButtonType" + sIndex, 0);
                        var customAttribId = _config.GetSetting(sSection, "WorkSite8XCustomAttribute" + sIndex, 0);
                        var parentCustomAttribId = _config.GetSetting(sSection, "WorkSite8XParentCustomAttribute" + sIndex, 0);

                        // Any positive type marks the field as browsing through the plugin. A code
                        // the switch does not list still sets this flag but gets no browse option
                        // key.
                        if (browseButtonType > 0)
                        {
                            field.BrowseViaPlugin = true;
                            // Legacy codes 1 to 6 map to folders, custom attribute, users,
                            // classes, subclasses and files, in that order.
                            switch (browseButtonType)
                            {
                                case 1: 
                                    SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty, "Folders");
                                    break;
                                case 2: 
                                    SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty, WORKSITE_BROWSE_OPTION_CUSTOM_ATTRIBUTE);
                                    SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_CUSTOM_ATTRIBUTE_NUMBER, string.Empty, customAttribId.ToString());
                                    // A parent link is written only when the parent attribute id
                                    // is positive and an earlier field has already registered it.
                                    if (parentCustomAttribId > 0 && customAttributesFieldRef.ContainsKey(parentCustomAttribId))
                                    {
                                        var parentFieldIndex = customAttributesFieldRef[parentCustomAttribId];
                                        // Field references are 1-based: a parent field with Index
                                        // 3 becomes "<<F4>>".
                                        var parentFieldRef = $"<<F{parentFieldIndex+1}>>";
                                        SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_PARENT_CUSTOM_ATTRIBUTE_NAME, string.Empty, parentFieldRef);
                                    }
                                    // Registers this field under its attribute id for later
                                    // children. Dictionary.Add throws ArgumentException if an
                                    // earlier field already registered the same id.
                                    customAttributesFieldRef.Add(customAttribId, field.Index);
                                    break;
                                case 3: 
                                    SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty, "Users");
                                    break;
                                case 4:
                                    SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty, WORKSITE_BROWSE_OPTION_CLASSES);
                                    // Remembered so that any subclasses field after it can refer
                                    // back to this classes field. A later classes field replaces
                                    // it.
                                    curClassesFieldIndex = field.Index;
                                    break;
                                case 5:
                                    SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty, 
                                        WORKSITE_BROWSE_OPTION_SUBCLASSES);
                                    // A subclasses field with no classes field before it gets no
                                    // parent reference. With classes at Index 1 and subclasses at
                                    // Index 2, the parent becomes "<<F2>>".
                                    if (curClassesFieldIndex > -1)
                                    {
                                        var parentFieldRef = $"<<F{curClassesFieldIndex + 1}>>";
                                        SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_PARENT_DOCUMENT_CLASS_NAME, string.Empty, parentFieldRef);
                                    }
                                    break;
                                case 6: 
                                    SetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty, WORKSITE_BROWSE_OPTION_FILES);
                                    break;
                            }
                        }
                        _config.RemoveSetting(sSection, "WorkSite8XBrowseButtonType");
                        _config.RemoveSetting(sSection, "WorkSite8XCustomAttribute");
                        _config.RemoveSetting(sSection, "WorkSite8XParentCustomAttribute");
                    }
                    // The section-level connection keys are removed only after their values were
                    // copied into the plugin properties at the start of this branch.
                    _config.RemoveSetting(section_name, "WorkSite8XServer");
                    _config.RemoveSetting(section_name, "WorkSite8XUserid");
                    _config.RemoveSetting(section_name, "WorkSite8XPassword");
                    _config.RemoveSetting(section_name, "WorkSite8XDatabase");

                }

                // DocuShare settings moved to plugin settings
                else if (kfi.EdrmsIntegrationType.Contains("DocuShare", StringComparison.CurrentCultureIgnoreCase) && _config.SettingExists(section_name, "DocuShareServerURL"))
                {
                    // Taken only when the type contains the DocuShare name and a
                    // DocuShareServerURL key exists. The type is then set to the exact literal
                    // that the build-3280 step compares against.
                    _logger.LogDebug("Converting KFI DocuShare settings to DocuShare plugin");
                    kfi.EdrmsIntegrationType = "DocuShare";

                    var sDocushareDomain = _config.GetSetting(section_name, "DocuShareDomain", string.Empty);
                    var sDocushareUserid = _config.GetSetting(section_name, "DocuShareUserId", string.Empty);

                    if (string.IsNullOrWhiteSpace(sDocushareDomain) && sDocushareUserid.Contains('\\'))
                    {
                        var ss = sDocushareUserid.Split(new[] { '\\' }, 2);
                        sDocushareDomain = ss[0];
                        sDocushareUserid = ss[1];
                    }


                    // Server, password and proxy values are read directly from the section. The
                    // user name goes in under WORKSITE_CONNECTION_PARAM_ID_USERNAME, the key that
                    // the build-3280 step reads back.
                    SetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty, _config.GetSetting(section_name, "DocuShareServerURL", string.Empty));
                    SetPluginKey(kfi.PluginSettings.Properties, "Domain", string.Empty, sDocushareDomain);
                    SetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, sDocushareUserid);
                    SetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty, _config.GetSetting(section_name, "DocuSharePassword", string.Empty));
                    SetPluginKey(kfi.PluginSettings.Properties, "ProxyAddress", string.Empty, _config.GetSetting(section_name, "DocuShareProxyAddress", string.Empty));

                    // Force global setting to Off for unsupported edrms plugins
                    if (string.Equals(_config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), "DocuShare", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Same global-match rule as the other conversions, compared against the
                        // DocuShare literal set just above.
                        _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                    }
                    _config.RemoveSetting(section_name, "DocuShareDomain");
                    _config.RemoveSetting(section_name, "DocuShareUserId");

                }

                else if (string.Equals(kfi.EdrmsIntegrationType, "Livelink ECM", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Renamed to LIVELINK_PLUGIN_NAME so the pre-3321 step can remap it to the
                    // AlraVia.ContentServer connector.
                    kfi.EdrmsIntegrationType = LIVELINK_PLUGIN_NAME;
                }
            }

            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3178)
            {
                // TRIM
                if (string.Equals(kfi.EdrmsIntegrationType, "TRIM", StringComparison.CurrentCultureIgnoreCase) || string.Equals(kfi.EdrmsIntegrationType, "TRIM Context", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug("Upgrading TRIM Context settings to connector settings");
                    // A missing bitness key reads as 0.
                    var trimBitness = _config.GetSetting(section_name, "TrimSdkBitness", 0); 
                    // 0 and any unlisted value map to auto detection, 1 maps to 32-bit and 2 maps
                    // to 64-bit. A stored 2 becomes "64-bit".
                    var connectorBitness = trimBitness switch {
                        0 => "Auto Detect",
                        1 => "32-bit",
                        2 => "64-bit",
                        _ => "Auto Detect"
                    };
                    
                    // Switching to RECORDS_MANAGER_CONNECTOR_ID before the writes stores both keys
                    // under the new connector id. DatabaseId takes the TRIMDatabase value, which
                    // the pre-3174 step may have built from the indexed keys.
                    kfi.EdrmsIntegrationType = RECORDS_MANAGER_CONNECTOR_ID;
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DatabaseId", string.Empty, _config.GetSetting(section_name, "TRIMDatabase", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "SdkBitness", "Auto Detect", connectorBitness);
                }
                // Both TRIM keys are removed for every section below build 3178, whatever its
                // integration type.
                _config.RemoveSetting(section_name, "TRIMDatabase");
                _config.RemoveSetting(section_name, "TrimSdkBitness");
            }

            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3182)
            {
                // Reads the per-section flag, which is false when the key is absent.
                var globalSettings = _config.GetSetting(section_name, "PluginUseGlobalConnection", false);
                // Applies only to the records manager connector, and only when the flag is false
                // and a DatabaseId has been set, for example by the 3178 step.
                if (string.Equals(kfi.EdrmsIntegrationType, RECORDS_MANAGER_CONNECTOR_ID, StringComparison.CurrentCultureIgnoreCase)
                    && globalSettings == false
                    && !string.IsNullOrEmpty(GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DatabaseId", string.Empty)))
                {
                    _logger.LogDebug($"Forcing on Use Global Connection Settings for {kfi.EdrmsIntegrationType}");
                    // The flag written here is consumed by the build-4040 step, which may turn it
                    // into a Default connection profile reference.
                    _config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3205)
            {
                // Laserfiche
                if (string.Equals(kfi.EdrmsIntegrationType, "Laserfiche", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Unlike most remaps, the type id stays the same, so the connector keys are
                    // stored under the existing type name.
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to 'Laserfiche' connector");
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Server", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Repository", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Repository", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "UserName", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "UserName", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "SdkVersion", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "SdkVersion", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "AuthMethod", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "AuthMethod", string.Empty));
                    // The checkbox is normalised. Only a plugin value equal to CHECKBOX_TRUE,
                    // ignoring case, becomes "true". A missing value reads as CHECKBOX_FALSE and
                    // becomes "false".
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "UseSsl", "false", 
                        string.Equals(GetPluginKey(kfi.PluginSettings.Properties, "UseSsl", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
                    kfi.PluginSettings.Clear();
                }
                
                // SharePoint
                if (string.Equals(kfi.EdrmsIntegrationType, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) || string.Equals(kfi.EdrmsIntegrationType, "SharePoint 2016", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Picks the connector id that matches the year in the old name. These two ids
                    // are the ones the build-3312 step checks for online authentication.
                    var newConnectorId =                     
                        string.Equals(kfi.EdrmsIntegrationType, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) ? "Microsoft.SharePoint.2013" : "Microsoft.SharePoint.2016";

                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to '{newConnectorId}' connector");
                    kfi.EdrmsIntegrationType = newConnectorId;
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Site", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Site", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Domain", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Domain", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "AuthenticationMethod", string.Empty));

                    // Cleared only after all five values have been copied to the connector.
                    kfi.PluginSettings.Clear();
                }
                
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3211 && string.Equals(kfi.EdrmsIntegrationType, "Aconex", StringComparison.CurrentCultureIgnoreCase))
            {
                // Aconex
                _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to 'Aconex' connector");
                // The gate combines the build and an exact type match in one condition. The type
                // id is kept, and seven plugin values, proxy credentials included, are copied
                // under the same names.
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ServiceBaseUrl", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ServiceBaseUrl", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ProxyUrl", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ProxyUrl", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ProxyDomain", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ProxyDomain", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ProxyUsername", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ProxyUsername", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ProxyPassword", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ProxyPassword", string.Empty));
                kfi.PluginSettings.Clear();
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3212 && string.Equals(kfi.EdrmsIntegrationType, WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
            {
                // WorkSite
                _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to 'iManage.Work' connector");
                // Replaces the plugin name set by the pre-3174 WorkSite conversion with a
                // connector id. The four plugin properties written there are then copied across.
                kfi.EdrmsIntegrationType = "iManage.Work";
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Server", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty));
                kfi.PluginSettings.Clear();
            }

            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3215 && string.Equals(kfi.EdrmsIntegrationType, "MYOB AccountRight", StringComparison.CurrentCultureIgnoreCase))
            {
                // MYOB AccountRight
                _logger.LogDebug("Remapping settings for 'MYOB AccountRight' plugin to 'MYOB.AccountRight.Purchases' connector");
                // The connector id chosen here is one of the four that the build-3262 step later
                // collapses to a common id.
                kfi.EdrmsIntegrationType = "MYOB.AccountRight.Purchases";
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ServiceURL", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ServiceURL", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "CompanyFile", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "CompanyFile", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DeveloperKey", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DeveloperKey", string.Empty));
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DeveloperSecret", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DeveloperSecret", string.Empty));
                kfi.PluginSettings.Clear();
            }

            // KfiExceptionFiles option added (3228)
            if (kfi.Meta.BuildVersion < 3228)
            {
                // On-submit rerouting takes precedence, so a KFI with both flags set gets
                // EndOfBatch.
                if (kfi.AutoRerouteExceptionsOnSubmit)
                {
                    // Auto reroute this file to the end of this Batch (in place)
                    kfi.ExceptionOutputFiles = KfiExceptionFiles.EndOfBatch;
                }
                else if (kfi.AutoRerouteExceptions)
                {
                    // Auto reroute this file to the end of processing
                    kfi.ExceptionOutputFiles = KfiExceptionFiles.EndOfProcessing;
                }
                else
                {
                    // With neither flag set, exception output files are handled as normal.
                    kfi.ExceptionOutputFiles = KfiExceptionFiles.AsNormal;
                }
            }

            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3241)
            {
                // setting is no longer used (3241)
                kfi.MaintainViewedPage = false;
            }

            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3253)
            {
                // RaisersEdge.GiftBatch and RaisersEdge.Constituent renamed to RaisersEdge (3253)
                if (string.Equals(kfi.EdrmsIntegrationType, "RaisersEdge.GiftBatch", StringComparison.CurrentCultureIgnoreCase) || string.Equals(kfi.EdrmsIntegrationType, "RaisersEdge.Constituent", StringComparison.CurrentCultureIgnoreCase))
                { 
                    _logger.LogDebug($"Remapping connector settings for '{kfi.EdrmsIntegrationType}' to 'RaisersEdge'");
                    // The prefix replacement must run while EdrmsIntegrationType still holds the
                    // old id, because that id is the prefix being replaced. The type is changed
                    // only afterwards.
                    ReplaceConnectorIdPrefix(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "RaisersEdge");
                    kfi.EdrmsIntegrationType = "RaisersEdge";
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3250)
            {
                // Xero renamed to Xero.Purchase
                if (string.Equals(kfi.EdrmsIntegrationType, "Xero", StringComparison.CurrentCultureIgnoreCase) 
                    || string.Equals(kfi.EdrmsIntegrationType, "Xero Bank Transaction", StringComparison.CurrentCultureIgnoreCase))
                {
                    // This block follows the 3253 block in code order. The two handle different
                    // type names, so neither affects the other. Both legacy names become one
                    // connector id, and five plugin values move across.
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to 'Xero' connector");
                    kfi.EdrmsIntegrationType = "Xero";
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ApplicationName", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ApplicationName", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ConsumerKey", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ConsumerKey", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ConsumerSecret", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ConsumerSecret", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "CertificateFile", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "CertificateFile", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Passphrase", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Passphrase", string.Empty));
                    kfi.PluginSettings.Clear();
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3262)
            {
                // MYOB.AccountRight.* renamed to MYOB.AccountRight
                if (string.Equals(kfi.EdrmsIntegrationType, "MYOB.AccountRight.Purchases", StringComparison.CurrentCultureIgnoreCase) 
                    || string.Equals(kfi.EdrmsIntegrationType, "MYOB.AccountRight.ReceiveMoney", StringComparison.CurrentCultureIgnoreCase) 
                    || string.Equals(kfi.EdrmsIntegrationType, "MYOB.AccountRight.Sales", StringComparison.CurrentCultureIgnoreCase)
                    || string.Equals(kfi.EdrmsIntegrationType, "MYOB.AccountRight.SpendMoney", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug($"Remapping connector settings for '{kfi.EdrmsIntegrationType}' to 'MYOB.AccountRight'");
                    // Same order as the earlier prefix rename: prefix first, then type. Any of the
                    // four suffixed ids, including the one set by the 3215 step, ends as the
                    // common id.
                    ReplaceConnectorIdPrefix(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "MYOB.AccountRight");
                    kfi.EdrmsIntegrationType = "MYOB.AccountRight";
                }
            }

            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3272)
            {
                // Docuware
                if (string.Equals(kfi.EdrmsIntegrationType, "DocuWare", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug("Remapping settings for 'DocuWare' plugin to 'DocuWare' connector");
                    // The plugin keys here carry a prefix, so each one is read under its prefixed
                    // name and written under a plain connector name. The type id itself is kept.
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ServiceUrl", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DW_Connection_ServerName", string.Empty));
                    // The word Authentication is removed from the auth method, ignoring case, so a
                    // value such as "TokenAuthentication" becomes "Token".
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "AuthMethod", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DW_Connection_AuthMethod", string.Empty).Replace("Authentication", string.Empty, StringComparison.InvariantCultureIgnoreCase));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Organisation", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DW_Connection_Organisation", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "UserName", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DW_Connection_Username", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DW_Connection_Password", string.Empty));
                    kfi.PluginSettings.Clear();
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3280)
            {
                // DocuShare
                if (string.Equals(kfi.EdrmsIntegrationType, "DocuShare", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug("Remapping settings for 'DocuShare' plugin to 'DocuShare' connector");
                    // Reads the plugin properties that the pre-3174 DocuShare conversion wrote,
                    // using the same key names.
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Server", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Domain", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Domain", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ProxyAddress", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ProxyAddress", string.Empty));
                    kfi.PluginSettings.Clear();
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3285)
            {
                if (string.Equals(kfi.EdrmsIntegrationType, "VelviNix ECM", StringComparison.CurrentCultureIgnoreCase))
                {
                    // A missing Connector plugin key defaults to the very value it is compared
                    // with, so an unset choice takes the first branch.
                    if (string.Equals(GetPluginKey(kfi.PluginSettings.Properties, "Connector", "ECM Connect"), "ECM Connect", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _logger.LogDebug("Remapping settings for 'VelviNix ECM' plugin to 'VelviNix.Ecm.Das' connector");
                        kfi.EdrmsIntegrationType = "VelviNix.Ecm.Das";
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Server", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
                    }
                    else
                    {
                        _logger.LogDebug("Remapping settings for 'VelviNix ECM' plugin to 'VelviNix.Ecm.Cmis' connector");
                        // The alternative target also copies RepositoryId into Repository and
                        // copies the authentication method, which the first branch does not.
                        kfi.EdrmsIntegrationType = "VelviNix.Ecm.Cmis";
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Server", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Server", string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Repository", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "RepositoryId", string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
                    }
                    // Cleared after whichever branch ran, since both read from the plugin
                    // properties.
                    kfi.PluginSettings.Clear();
                }

                if (string.Equals(kfi.EdrmsIntegrationType, "WebDAV", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug($"Remapping settings for 'WebDAV' plugin to 'WebDAV' connector");
                    // The old ServerURL plugin key becomes the Server connector key. The type id
                    // is unchanged.
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Server", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ServerURL", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    kfi.PluginSettings.Clear();
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3300)
            {
                // eDocs 5.X and 6.X 
                if (string.Equals(kfi.EdrmsIntegrationType, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) 
                    || string.Equals(kfi.EdrmsIntegrationType, "eDocs6", StringComparison.CurrentCultureIgnoreCase))
                {
                    // ReSharper disable once StringLiteralTypo
                    var connectorId =                     
                    string.Equals(kfi.EdrmsIntegrationType, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) ? "AlraVia.eDocs.Legacy.5X" : "AlraVia.eDocs.Legacy.6X";
                    // EDOCS_PLUGIN_NAME, which the pre-3174 conversion sets, maps to the 5X legacy
                    // connector. The other accepted name maps to 6X.
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to '{connectorId}' connector");
                    kfi.EdrmsIntegrationType = connectorId;
                    
                    // Values are stored under connectorId directly. The three EDOCS_* plugin keys
                    // become Library, UserId and Password.
                    SetConnectorKey(kfi.ConnectorSettings, connectorId, "Connection", "Library", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, connectorId, "Connection", "UserId", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, connectorId, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));
                    kfi.PluginSettings.Clear();
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3304)
            {
                // Changed to EdrmsIntegrationType instead of 'plugin'
                if (string.Equals(kfi.EdrmsIntegrationType, "(none)", StringComparison.OrdinalIgnoreCase))
                {
                    // Uses an ordinal case-insensitive comparison, so "(NONE)" and "(None)" are
                    // also cleared to empty.
                    kfi.EdrmsIntegrationType = string.Empty;
                }

                // Stored integers are cast straight to the enums. Interactive mode, the
                // footer-or-sidebar location and a font size of 20 are the defaults when keys are
                // missing. The build-4000 step may still override the processing mode.
                kfi.KfiProcessingMode = (KfiProcessingModes)_config.GetSetting(section_name, "KfiProcessingMode", (int)KfiProcessingModes.Interactive);
                kfi.SummaryFrameLocation = (SummaryFrameLocations)_config.GetSetting(section_name, "SummaryFrameLocation", (int)SummaryFrameLocations.FotterOrSidebar);
                kfi.FontSize = _config.GetSetting(section_name, "FontSize", 20);
            }
            
            // add new TeamSite SharePoint Online Credentials option
            if (kfi.Meta.BuildVersion < 3312)
            {
                // Only the two connector ids created by the build-3205 step qualify.
                if (string.Equals(kfi.EdrmsIntegrationType, "Microsoft.SharePoint.2013", StringComparison.OrdinalIgnoreCase) || string.Equals(kfi.EdrmsIntegrationType, "Microsoft.SharePoint.2016", StringComparison.OrdinalIgnoreCase))
                {
                    // Both conditions must hold: the auth method is exactly claims-based, ignoring
                    // case, and the site contains the hosted domain being checked. Any other site
                    // keeps its existing method.
                    if (string.Equals(GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "AuthenticationMethod",  string.Empty), "Claims-based", StringComparison.OrdinalIgnoreCase)
                        && GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Site",  string.Empty).Contains("sharepoint.com", StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.LogDebug($"Changing SharePoint authentication method to 'SharePoint Online Credentials'");
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "AuthenticationMethod",  string.Empty, "SharePoint Online Credentials");
                    }
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3318)
            {
                // InfoRouter renamed in 3318 to infoRouter and DorsaRix to MelriDex
               
                if (string.Equals(kfi.EdrmsIntegrationType, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) || string.Equals(kfi.EdrmsIntegrationType, "InfoRouter", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Each of the two legacy names maps to its renamed id.
                    var edrmsId =
                        string.Equals(kfi.EdrmsIntegrationType, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) ? "MelriDex" : "infoRouter";
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to '{edrmsId}' connector");
                    kfi.EdrmsIntegrationType = edrmsId;

                    // Host is read from a lowercase plugin key. User and password are read under
                    // the EDOCS_* parameter ids but written under
                    // WORKSITE_CONNECTION_PARAM_ID_USERNAME and Password.
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "Host", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "host", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "AuthenticationType", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "AuthenticationType", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));
                    kfi.PluginSettings.Clear();
                }
            }
            
            // ReSharper disable once StringLiteralTypo
            if (kfi.Meta.BuildVersion < 3321)
            {
                // LiveLink renamed to AlraVia.ContentServer
               
                if (string.Equals(kfi.EdrmsIntegrationType, LIVELINK_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Reached both for the type set by the pre-3174 rename and for sections saved
                    // between builds 3174 and 3320 that already used LIVELINK_PLUGIN_NAME.
                    var edrmsId = "AlraVia.ContentServer";
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to '{edrmsId}' connector");
                    kfi.EdrmsIntegrationType = edrmsId;

                    // ReSharper disable StringLiteralTypo
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "ServerAddress", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Host", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "ImpersonateUser", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ImpersonateUser", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "AuthenticationMode", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "AuthenticationMode", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "OTDSServiceUrl", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "OTDSServiceUrl", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "ServerVersion", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ServerVersion", string.Empty));
                    // Only an exact, case-sensitive "Disabled" becomes "false". Any other value,
                    // including a missing one, is written as an empty string. The same rule
                    // applies to SecurityClearance on the next line.
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "UseRecordsManagement", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "RecordsManagement", string.Empty) == "Disabled" ? "false" : string.Empty);
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "UseSecurityClearance", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "SecurityClearance", string.Empty) == "Disabled" ? "false" : string.Empty);
                    // ReSharper enable StringLiteralTypo
                    kfi.PluginSettings.Clear();
                }
            }
            
            // Therefore
            if (kfi.Meta.BuildVersion < 3332)
            {
                // The type id is kept, and only the user name and password move across.
                if (string.Equals(kfi.EdrmsIntegrationType, "Therefore", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug("Remapping settings for 'Therefore' plugin to 'Therefore' connector");

                    // ReSharper disable StringLiteralTypo
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    // ReSharper enable StringLiteralTypo
                    kfi.PluginSettings.Clear();
                }
            }
            
            if (kfi.Meta.BuildVersion < 3340)
            {
                if (string.Equals(kfi.EdrmsIntegrationType, "Authority6", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Renames the type to a new connector id and copies connection type and SDK
                    // bitness unchanged.
                    var edrmsId = "Ixlevan.Authority";
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to '{edrmsId}' connector");
                    kfi.EdrmsIntegrationType = edrmsId;

                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "ConnectionType", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "ConnectionType", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, edrmsId, "Connection", "SdkBitness", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "SdkBitness", string.Empty));
                    kfi.PluginSettings.Clear();
                }
            }

            // Limited to builds 3300 through 3345. Older sections got ClearReuseValues from the
            // legacy boolean in the pre-3174 step, if that key existed. The default is the enum's
            // zero value.
            if (kfi.Meta.BuildVersion >= 3300 && kfi.Meta.BuildVersion < 3346)
            {
                // Version 3346 added to Job so lets copy
                kfi.ClearReuseValues = (JobEvents)_config.GetSetting(section_name, "ClearReuseValues", (int)default(JobEvents));
            }
            
            if (kfi.Meta.BuildVersion < 3363)
            {
                // Version 3363 CiA url changed to remove trailing /Api/RaaS/v1/
                if (string.Equals(kfi.EdrmsIntegrationType, "VelviNix.Financials.CiA", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing ServiceUrl reads as empty. The pattern does not match that, so
                    // nothing is written.
                    var url = GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ServiceUrl", string.Empty);
                    // Matches Api/RaaS/v1 at the end of the URL, with an optional slash and
                    // trailing whitespace, case-sensitively. "x/Api/RaaS/v1/ " becomes "x/".
                    var regex = new Regex(@"Api/RaaS/v1/?\s*$");
                    if (regex.IsMatch(url))
                    {
                        var newUrl = regex.Replace(url, string.Empty);
                        _logger.LogDebug($"Changing VelviNix Financials CiA Service Url from '{url}' to '{newUrl}'");
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ServiceUrl", string.Empty, newUrl);
                    }
                }
            }
            
            // When the old summary flag is true, this overrides the processing mode set by earlier
            // steps. The flag is removed in every case.
            if (kfi.Meta.BuildVersion < 4000)
            {
                // Version 4000 no longer supports processing mode list layout with kfi summaries, changing these to headline only
                if (_config.GetSetting(section_name, "DisplayKfiSummary", false))
                {
                    _logger.LogDebug("DisplayKfiSummary is no longer supported, changing KFI configuration to use list layout mode instead");
                    kfi.KfiProcessingMode = KfiProcessingModes.ListLayout;
                }
                _config.RemoveSetting(section_name, "DisplayKfiSummary");
            }
            
            if (kfi.Meta.BuildVersion < 4003)
            {
                // Version 4003 these plugin types have been removed - MicrosoftSharePoint is now MicrosoftSharePoint2016
                if (string.Equals(kfi.EdrmsIntegrationType, "SharePoint", StringComparison.CurrentCultureIgnoreCase))
                {
                    // This block comes after the 3312 step, which therefore never saw this KFI
                    // under its new id. The claims-based check is repeated here against the plugin
                    // values, with a leading dot in the domain.
                    _logger.LogDebug($"Remapping settings for '{kfi.EdrmsIntegrationType}' plugin to 'Microsoft.SharePoint.2016' connector");
                    
                    kfi.EdrmsIntegrationType = "Microsoft.SharePoint.2016";

                    var site = GetPluginKey(kfi.PluginSettings.Properties, "Site", string.Empty);
                    var authMethod = GetPluginKey(kfi.PluginSettings.Properties, "AuthenticationMethod", string.Empty);
                    if (authMethod.Equals("Claims-based", StringComparison.OrdinalIgnoreCase) && site.Contains(".sharepoint.com", StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.LogDebug("Changing SharePoint authentication method to 'SharePoint Online Credentials'");
                        authMethod = "SharePoint Online Credentials";
                    }

                    // ReSharper disable  StringLiteralTypo
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Site", string.Empty, site);
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(kfi.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Password", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Domain", string.Empty, GetPluginKey(kfi.PluginSettings.Properties, "Domain", string.Empty));
                    // Writes the possibly replaced auth method rather than the raw plugin value.
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "AuthenticationMethod", string.Empty, authMethod);

                    kfi.PluginSettings.Clear();
                    // ReSharper enable StringLiteralTypo
                }
            }
            
            // Covers builds below 3371 and builds 4000 through 4014 inclusive. Builds 3371 to 3999
            // are skipped.
            if (kfi.Meta.BuildVersion < 3371 || (kfi.Meta.BuildVersion >= 4000 && kfi.Meta.BuildVersion <= 4014))
            {
                // Version 3371 has Box configured with a plain text ClientSecret, moved to encrypted in 4014
                var lowerName = kfi.EdrmsIntegrationType.ToLowerInvariant();
                if (lowerName is "box" or "dropbox" or "google.drive" or "microsoft.office365.outlook" or "microsoft.onedrive")
                {
                    var clientSecret = GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ClientSecret", string.Empty);
                    _logger.LogDebug("Changing " + kfi.EdrmsIntegrationType + " Client Secret from cleartext to encrypted");
                    // Replaces the stored ClientSecret with the result of _config.EncryptValue.
                    // There is no emptiness check, so an empty secret is passed to EncryptValue as
                    // well.
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ClientSecret", string.Empty, _config.EncryptValue(clientSecret));
                }
            }
            
            if (kfi.Meta.BuildVersion < 4036)
            {
                // MelriDex & infoRouter remove ImpersonateUser setting and use UseTrustedPassword if it was set
                if (string.Equals(kfi.EdrmsIntegrationType, "MelriDex", StringComparison.CurrentCultureIgnoreCase) || 
                    string.Equals(kfi.EdrmsIntegrationType, "infoRouter", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug($"Remapping impersonation settings for '{kfi.EdrmsIntegrationType}' connector");

                    // Any non-empty impersonation user turns UseTrustedPassword on. The user name
                    // itself is not kept.
                    if (!string.IsNullOrEmpty(GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ImpersonateUser", string.Empty)))
                    {
                        SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "UseTrustedPassword", string.Empty, "true");
                    }

                    // Removed whether or not UseTrustedPassword was set.
                    RemoveConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ImpersonateUser");
                }
            }
            
            if (kfi.Meta.BuildVersion < 4040)
            {
                // Remove PluginUseGlobalConnection - migrated to connection profiles
                var globalEdrms = _config.GetSetting("Settings", "EdrmsIntegrationType", "(None)");
                var globalConn = _config.GetSetting(section_name, "PluginUseGlobalConnection", false);
                // The per-section flag is removed even when it leads to no profile, so the key
                // does not survive this step.
                _config.RemoveSetting(section_name, "PluginUseGlobalConnection");

                // The Default profile reference is set only when the flag was on, the KFI has a
                // type, and that type equals the global one ignoring case. An empty type, such as
                // the one the 3304 step makes from "(none)", is excluded.
                if (globalConn && !string.IsNullOrEmpty(kfi.EdrmsIntegrationType) && string.Equals(kfi.EdrmsIntegrationType, globalEdrms, StringComparison.CurrentCultureIgnoreCase))
                {
                    // assume this is connecting to the default store when they used the global settings option with the same plugin
                    kfi.ConnectionProfileReference = new ConnectionProfileReference { Name = "Default" };
                }
            }
            
            if (kfi.Meta.BuildVersion < 4141 && string.Equals(kfi.EdrmsIntegrationType, "NetDocuments", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogTrace("Updating NetDocuments connection settings");

                // ApiDomains defaults to the first listed region when absent. It is kept unless a
                // custom service URL overrides it.
                string apiDomainRegion = GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ApiDomains", "Australia");
                string customServiceUrl = GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "CustomServiceUrl", string.Empty);
                string redirectUri = GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "RedirectUri", string.Empty);

                if (!string.IsNullOrEmpty(customServiceUrl))
                {
                    // The custom URL is compared after trailing slashes are trimmed and it is
                    // lowercased, so a trailing slash or different letter case still matches. An
                    // unlisted URL falls back to the same default region.
                    apiDomainRegion = customServiceUrl.TrimEnd('/').ToLowerInvariant() switch
                    {
                        "https://api.au.netdocuments.com" => "Australia",
                        "https://api.can.netdocuments.com" => "Canada",
                        "https://api.de.netdocuments.com" => "Germany",
                        "https://api.eu.netdocuments.com" => "United Kingdom",
                        "https://api.vault.netvoyage.com" => "United States",
                        _ => "Australia",
                    };
                }
                
                // Apply new connection settings
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "Region", "Australia", apiDomainRegion);
                // OAuthRegistration is set to Custom for every KFI upgraded here, and the old
                // RedirectUri value moves to DesktopRedirectUri.
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "OAuthRegistration", string.Empty, "Custom");
                SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "DesktopRedirectUri", string.Empty, redirectUri);

                // Remove the old keys
                RemoveConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ApiDomains");
                // The old keys are removed only after their values were read at the start of this
                // block.
                RemoveConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "CustomServiceUrl");
                RemoveConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "RedirectUri");
            }
            
            if (kfi.Meta.BuildVersion < 4147 && string.Equals(kfi.EdrmsIntegrationType, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
            {
                _logger.LogTrace("Updating FinancialEdgeNxt connection settings");

                string clientId = GetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ClientId", string.Empty);
                
                // An empty client id, or one equal to the fixed id in this comparison, switches to
                // the inbuilt registration and drops both ClientId and ClientSecret. Any other id
                // keeps its credentials and is marked Custom.
                if (string.IsNullOrEmpty(clientId) || string.Equals(clientId, "00000000-0000-0000-0000-000000000000", StringComparison.CurrentCultureIgnoreCase)) // PriraTor inbuilt Client ID
                {
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "OAuthRegistration", "Inbuilt", "Inbuilt");
                    RemoveConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ClientId");
                    RemoveConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "ClientSecret");
                }
                else
                {
                    SetConnectorKey(kfi.ConnectorSettings, kfi.EdrmsIntegrationType, "Connection", "OAuthRegistration", "Inbuilt", "Custom");
                }
            }
            
            // Returns the result created at the start. The upgrades themselves have been applied
            // to kfi and to the store behind _config.
            return result;
        }
    }
}
