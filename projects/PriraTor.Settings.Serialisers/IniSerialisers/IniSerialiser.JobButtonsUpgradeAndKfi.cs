/*
 * Moves job button settings from old INI layouts into a JobButtonsConfiguration, deletes the job
 * buttons section, and reads and writes one KFI configuration in its own section of the shared
 * `_config`. For files older than build 3174, the job buttons upgrade takes values from either the
 * job buttons section or the general "Settings" section. It copies them onto the model and then
 * removes the old keys from both sections, so later loads do not find them again. A KFI is stored
 * in a section named from its own name. Serialise and Deserialise handle the same keys in the same
 * order, with `_defaultKfi` as the fallback value for each. Deserialise reads Meta first, because
 * its build version decides the legacy EDRMS step. The version upgrade runs only after every child
 * collection has been loaded.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Collections;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using NodaTime;
using PriraTor.Environment;
using PriraTor.Primitives;
using PriraTor.Collections.Extensions;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Upgrades the job buttons model from legacy keys. The result it returns is new and never
    /// filled in, so callers who combine it gain no messages from this step.
    /// </summary>
    private DeserialiseResult UpgradeSettings(JobButtonsConfiguration job_buttons, string section_name)
    {
        var result = new DeserialiseResult();

        // Logs both the stored and the current build version at debug level on every call, even
        // when no upgrade branch is taken.
        _logger.LogDebug($"Checking if any Job Buttons setting upgrades need to be applied. Upgrading from {FormatBuildVersion(job_buttons.Meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

        // Only files saved before build 3174 are migrated. For example, BuildVersion 3100 enters
        // both migration blocks below, while 3174 or later only gets the log line above.
        if (job_buttons.Meta.BuildVersion < 3174)
        {
            // Column names are migrated only when the current "ColumnNames" key is absent from the
            // target section. If a file already has the new key, its legacy column keys are left
            // alone.
            if (!_config.SettingExists(section_name, "ColumnNames"))
            {
                // Old files kept job button keys either in the job buttons section or in
                // "Settings". The presence of UseJobButtonMenuPage in the job buttons section is
                // the marker that decides which of the two is read.
                var section = _config.SettingExists(JOB_BUTTONS_SECTION, "UseJobButtonMenuPage") ? JOB_BUTTONS_SECTION : "Settings";

                if (_config.SettingExists(section, "JobButtonColumnNames"))
                {
                    // The single list key takes priority over the indexed keys, so the indexed
                    // loop is skipped when it exists.
                    job_buttons.ColumnNames = _config.GetSetting(section, "JobButtonColumnNames", new List<string>());
                }
                else
                {
                    // Falls back to 28 indexed keys. For each index, JobButtonGroupName{i} is
                    // preferred over JobButtonColumnName{i}, and a missing key yields an empty
                    // string. ColumnNames therefore always gains exactly 28 entries, appended
                    // after any it already held. For example, with only GroupName0 and ColumnName1
                    // present, entries 0 and 1 are filled and the other 26 are empty.
                    for (var i = 0; i < 28; i++)
                    {
                        var setting_key = $"JobButtonGroupName{i}";
                        if (_config.SettingExists(section, setting_key))
                        {
                            job_buttons.ColumnNames.Add(_config.GetSetting(section, setting_key, string.Empty));
                            _config.RemoveSetting(section, setting_key);
                            // Skips the column-name lookup for this index, so when both forms
                            // exist only the group-name key is read and removed.
                            continue;
                        }

                        setting_key = $"JobButtonColumnName{i}";
                        job_buttons.ColumnNames.Add(_config.GetSetting(section, setting_key, string.Empty));
                        _config.RemoveSetting(section, setting_key);
                    }
                }

                // The list key is removed from both candidate sections, whichever one was actually
                // read.
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonColumnNames");
                _config.RemoveSetting("Settings", "JobButtonColumnNames");
            }

            // Button migration is triggered by JobButtonNames in either section. That key is
            // deleted at the end of this block, so once migrated a file no longer enters it.
            if (_config.SettingExists(JOB_BUTTONS_SECTION, "JobButtonNames") || _config.SettingExists("Settings", "JobButtonNames"))
            {
                // Uses the same marker as the column migration to choose the section that is read.
                var setting_section = _config.SettingExists(JOB_BUTTONS_SECTION, "UseJobButtonMenuPage") ? JOB_BUTTONS_SECTION : "Settings";

                // The path setting is read with an empty default and converted explicitly to a
                // string for the model property.
                job_buttons.CommonHeaderLogoPath = (string)_config.GetPathSetting(setting_section, "JobButtonsLogoLocation", PathSetting.Empty, _logger);
                // Absent keys fall back to these literal defaults: font size 11, 14 buttons per
                // page and 2 columns per page.
                job_buttons.ButtonFontSize = _config.GetSetting(setting_section, "JobButtonTextFontSize", 11);
                job_buttons.ButtonsPerPage = _config.GetSetting(setting_section, "JobButtonsPerPage", 14);
                job_buttons.ColumnsPerPage = _config.GetSetting(setting_section, "JobButtonColumnsPerPage", 2);
                job_buttons.ColumnLogoPaths = _config.GetSetting(setting_section, "JobButtonColumnIconLocations", new List<string>());
                job_buttons.PageColours = _config.GetSetting(setting_section, "JobButtonPageColours", new List<string>());
                job_buttons.ColourPickerColours = _config.GetSetting(setting_section, "JobButtonColourPicker", new List<string>());
                job_buttons.UseJobButtonMenuPage = _config.GetSetting(setting_section, "UseJobButtonMenuPage", false);
                job_buttons.MoveToNextJobButton = _config.GetSetting(setting_section, "MoveToNextJobButton", false);
                job_buttons.ShowInitialScanForm = _config.GetSetting(setting_section, "ShowInitialScanForm", false);

                // Some legacy configs had this whole list on a single line semicolon-delimited with no brackets at all.
                var button_names = _config.GetSetting(setting_section, "JobButtonNames", new List<string>());
                // For example, a single entry "A;B;C" becomes three names, A, B and C. Split keeps
                // empty parts, so "A;;C" gives an empty middle name, which later produces a blank
                // button slot.
                if (button_names.Count == 1 && button_names.First()?.Contains(';') is true)
                {
                    button_names = button_names.First().Split(';').ToList();
                }

                var button_colours = _config.GetSetting(setting_section, "JobButtonColours", new List<string>());

                // because of the first issue, it is also possible that there are no colours to convert
                if (button_colours.Count < button_names.Count)
                {
                    // Pads the colours with empty strings so the colour lookup for each button
                    // index cannot run past the end of the list. For example, 3 names and 1 colour
                    // gains 2 empty colours. Extra colours beyond the name count are simply never
                    // read.
                    button_colours.AddRange(Enumerable.Repeat(string.Empty, button_names.Count - button_colours.Count));
                }

                // Builds one button per name, keeping the legacy positions.
                for (var i = 0; i < button_names.Count; i++)
                {
                    var button = new JobButtonConfiguration();

                    // An empty name still produces a button, but it keeps the constructor defaults
                    // and is not given a name, colour or Job type, so later buttons stay at their
                    // original index.
                    if (!string.IsNullOrEmpty(button_names[i]))
                    {
                        button.Name = button_names[i];
                        button.Colour = button_colours[i];
                        button.ButtonType = JobButtonTypes.Job;
                    }

                    // Existing buttons are overwritten slot by slot and new ones are appended. Any
                    // existing buttons beyond the legacy name count are kept unchanged.
                    if (i < job_buttons.Buttons.Count)
                    {
                        job_buttons.Buttons[i] = button;
                    }
                    else
                    {
                        job_buttons.Buttons.Add(button);
                    }
                }

                // Removes the migrated keys from the job buttons section. UseJobButtonMenuPage,
                // MoveToNextJobButton and ShowInitialScanForm are not removed here, so
                // UseJobButtonMenuPage stays in that section and keeps steering the section choice
                // above.
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonsLogoLocation");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonTextFontSize");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonsPerPage");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonColumnsPerPage");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonColumnIconLocations");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonPageColours");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonColourPicker");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonNames");
                _config.RemoveSetting(JOB_BUTTONS_SECTION, "JobButtonColours");

                // The same keys are removed from "Settings", which also loses the three flag keys
                // that were copied onto the model above.
                _config.RemoveSetting("Settings", "JobButtonsLogoLocation");
                _config.RemoveSetting("Settings", "JobButtonTextFontSize");
                _config.RemoveSetting("Settings", "JobButtonsPerPage");
                _config.RemoveSetting("Settings", "JobButtonColumnsPerPage");
                _config.RemoveSetting("Settings", "JobButtonColumnIconLocations");
                _config.RemoveSetting("Settings", "JobButtonPageColours");
                _config.RemoveSetting("Settings", "JobButtonColourPicker");
                _config.RemoveSetting("Settings", "JobButtonNames");
                _config.RemoveSetting("Settings", "JobButtonColours");
                _config.RemoveSetting("Settings", "UseJobButtonMenuPage");
                _config.RemoveSetting("Settings", "MoveToNextJobButton");
                _config.RemoveSetting("Settings", "ShowInitialScanForm");
            }
        }

        // Returns the result created at the start, which this method never adds anything to.
        return result;
    }

    /// <summary>
    /// Deletes the whole job buttons section from the IConfigFile passed in, which shadows the
    /// field of the same name. The returned result carries nothing.
    /// </summary>
    private RemoveObjectResult RemoveJobButtons(IConfigFile _config)
    {
        var result = new RemoveObjectResult();

        _config.DeleteSection(JOB_BUTTONS_SECTION);

        return result;
    }

    /// <summary>
    /// Builds the section name by prefixing the KFI name without any escaping, so "Invoices" maps
    /// to "KFI_Invoices" and an empty name maps to "KFI_".
    /// </summary>
    private static string KfiSectionName(string kfi_name) => "KFI_" + kfi_name;

    /// <summary>
    /// Reads a KFI's EDRMS type straight from its section, falling back to the default KFI's value.
    /// A null from the lookup becomes an empty string, so callers always receive a non-null string.
    /// </summary>
    private string KfiEdrmsIntegrationType(string kfi_name)
    {
        return _config.GetSetting(KfiSectionName(kfi_name), "EdrmsIntegrationType", _defaultKfi.EdrmsIntegrationType) ?? string.Empty;
    }

    /// <summary>
    /// Writes a KFI into its section. Meta goes first, then every scalar setting paired with its
    /// `_defaultKfi` counterpart, then the nested objects through their own serialisers. All
    /// results are merged into one.
    /// </summary>
    internal SerialiseResult Serialise(KfiConfiguration kfi)
    {
        var result = new SerialiseResult();

        var section_name = KfiSectionName(kfi.Name);

        // Meta is written into the same section as the KFI's own settings, and Deserialise reads
        // it back from there first.
        result.CombineWith(Serialise(kfi.Meta, section_name));

        // Each call passes the default value before the current one, and the key names must match
        // the keys used by Deserialise.
        _config.SaveChangedSetting(section_name, "AutoCreateSubVersions", _defaultKfi.AutoCreateSubVersions, kfi.AutoCreateSubVersions);
        _config.SaveChangedSetting(section_name, "AutoRerouteExceptions", _defaultKfi.AutoRerouteExceptions, kfi.AutoRerouteExceptions);
        _config.SaveChangedSetting(section_name, "AutoRerouteExceptionsOnSubmit", _defaultKfi.AutoRerouteExceptionsOnSubmit, kfi.AutoRerouteExceptionsOnSubmit);
        _config.SaveChangedSetting(section_name, "AutoRouteOnPointFailure", _defaultKfi.AutoRouteOnPointFailure, kfi.AutoRouteOnPointFailure);
        // Enums are stored as their integer values, so renumbering JobEvents or any other enum
        // used here would change the meaning of existing files.
        _config.SaveChangedSetting(section_name, "ClearReuseValues", (int)_defaultKfi.ClearReuseValues, (int)kfi.ClearReuseValues);
        // A list of job references is stored under two keys, one for names and one for UIDs, and
        // Deserialise reads it back from the same two keys.
        _namedObjectReferenceListIniSerialiser.Serialise(section_name, "JobsToRerouteDataExceptions", "DataExceptionJobUids", _defaultKfi.DataExceptionJobs, kfi.DataExceptionJobs);
        _config.SaveChangedSetting(section_name, "DefaultKfiIndexToBatchSuffix", _defaultKfi.DefaultKfiIndexToBatchSuffix, kfi.DefaultKfiIndexToBatchSuffix);
        _config.SaveChangedSetting(section_name, "DefaultViewerImagePosition", (int)_defaultKfi.DefaultViewerImagePosition, (int)kfi.DefaultViewerImagePosition);
        _config.SaveChangedSetting(section_name, "DisableAdhocOcrButton", _defaultKfi.DisableAdhocOcrButton, kfi.DisableAdhocOcrButton);
        _config.SaveChangedSetting(section_name, "DisableKfiDelete", _defaultKfi.DisableKfiDelete, kfi.DisableKfiDelete);
        _config.SaveChangedSetting(section_name, "DisableKfiEmail", _defaultKfi.DisableKfiEmail, kfi.DisableKfiEmail);
        _config.SaveChangedSetting(section_name, "DisableKfiPrint", _defaultKfi.DisableKfiPrint, kfi.DisableKfiPrint);
        _config.SaveChangedSetting(section_name, "DisableKfiRoute", _defaultKfi.DisableKfiRoute, kfi.DisableKfiRoute);
        _config.SaveChangedSetting(section_name, "DisableRecognitionButton", _defaultKfi.DisableRecognitionButton, kfi.DisableRecognitionButton);
        _config.SaveChangedSetting(section_name, "DisableShowButton", _defaultKfi.DisableShowButton, kfi.DisableShowButton);
        _config.SaveChangedSetting(section_name, "DiscardKfiOutputFile", _defaultKfi.DiscardKfiOutputFile, kfi.DiscardKfiOutputFile);
        _config.SaveChangedSetting(section_name, "DiscardKfiOutputImage", _defaultKfi.DiscardKfiOutputImage, kfi.DiscardKfiOutputImage);
        _config.SaveChangedSetting(section_name, "DisplayGroupNames", _defaultKfi.DisplayGroupNames, kfi.DisplayGroupNames);

        // Written under the same key that KfiEdrmsIntegrationType reads.
        _config.SaveChangedSetting(section_name, "EdrmsIntegrationType", _defaultKfi.EdrmsIntegrationType, kfi.EdrmsIntegrationType);

        _config.SaveChangedSetting(section_name, "EmailExceptionAddresses", _defaultKfi.EmailExceptionAddresses, kfi.EmailExceptionAddresses);
        _config.SaveChangedSetting(section_name, "EmailExceptionMessages", _defaultKfi.EmailExceptionMessages, kfi.EmailExceptionMessages);
        _config.SaveChangedSetting(section_name, "EnableGroupZoneOmrNAValues", _defaultKfi.EnableGroupZoneOmrNAValues, kfi.EnableGroupZoneOmrNAValues);
        _config.SaveChangedSetting(section_name, "ExceptionOutputFiles", (int)_defaultKfi.ExceptionOutputFiles, (int)kfi.ExceptionOutputFiles);
        _config.SaveChangedSetting(section_name, "ExceptionReasons", _defaultKfi.ExceptionReasons, kfi.ExceptionReasons);
        _config.SaveChangedSetting(section_name, "ExceptionReasonState", (int)_defaultKfi.ExceptionReasonState, (int)kfi.ExceptionReasonState);
        _config.SaveChangedSetting(section_name, "FontSize", _defaultKfi.FontSize, kfi.FontSize);
        _config.SaveChangedSetting(section_name, "GroupCreationMode", _defaultKfi.GroupCreationMode, kfi.GroupCreationMode);
        _config.SaveChangedSetting(section_name, "HideKfiZonesDuringProcessing", _defaultKfi.HideKfiZonesDuringProcessing, kfi.HideKfiZonesDuringProcessing);
        _config.SaveChangedSetting(section_name, "HighlightQuestionableValues", _defaultKfi.HighlightQuestionableValues, kfi.HighlightQuestionableValues);
        _config.SaveChangedSetting(section_name, "IgnoreKfiSubmitUntilLastField", _defaultKfi.IgnoreKfiSubmitUntilLastField, kfi.IgnoreKfiSubmitUntilLastField);
        // A single reference is stored as a name and UID key pair.
        _namedObjectReferenceIniSerialiser.Serialise(section_name, "Kfi2Name", "Kfi2Uid", _defaultKfi.Kfi2, kfi.Kfi2);
        _config.SaveChangedSetting(section_name, "KfiProcessingMode", (int)_defaultKfi.KfiProcessingMode, (int)kfi.KfiProcessingMode);
        _config.SaveChangedSetting(section_name, "LabelFontSize", _defaultKfi.LabelFontSize, kfi.LabelFontSize);
        _config.SaveChangedSetting(section_name, "LastKfiOutputFileName", _defaultKfi.LastKfiOutputFileName, kfi.LastKfiOutputFileName);
        _config.SaveChangedSetting(section_name, "LastKfiRuleTab", _defaultKfi.LastKfiRuleTab, kfi.LastKfiRuleTab);
        _config.SaveChangedSetting(section_name, "MaintainViewedPage", _defaultKfi.MaintainViewedPage, kfi.MaintainViewedPage);
        _config.SaveChangedSetting(section_name, "MaxRecentExceptionReasons", _defaultKfi.MaxRecentExceptionReasons, kfi.MaxRecentExceptionReasons);
        // Notes goes through the multi-line variant, and Deserialise reads it back with
        // GetMultiLineSetting.
        _config.SaveChangedMultiLineSetting(section_name, "Notes", _defaultKfi.Notes, kfi.Notes);
        _config.SaveChangedSetting(section_name, "OmrGroupConfirmHits", _defaultKfi.OmrGroupConfirmHits, kfi.OmrGroupConfirmHits);
        _config.SaveChangedSetting(section_name, "OmrGroupDefaultName", _defaultKfi.OmrGroupDefaultName, kfi.OmrGroupDefaultName);
        _config.SaveChangedSetting(section_name, "OmrGroupValidHits", _defaultKfi.OmrGroupValidHits, kfi.OmrGroupValidHits);
        _config.SaveChangedSetting(section_name, "OutputBothTifFormats", _defaultKfi.OutputBothTifFormats, kfi.OutputBothTifFormats);
        _config.SaveChangedSetting(section_name, "OutputFileNameFieldDelimiter", _defaultKfi.OutputFileNameFieldDelimiter, kfi.OutputFileNameFieldDelimiter);
        _config.SaveChangedSetting(section_name, "PromptForKfiOutputFileName", _defaultKfi.PromptForKfiOutputFileName, kfi.PromptForKfiOutputFileName);
        _config.SaveChangedSetting(section_name, "RecentExceptionReasons", _defaultKfi.RecentExceptionReasons, kfi.RecentExceptionReasons);
        _namedObjectReferenceListIniSerialiser.Serialise(section_name, "JobsToRerouteRegoExceptions", "RegoExceptionJobUids", _defaultKfi.RegoExceptionJobs, kfi.RegoExceptionJobs);
        _config.SaveChangedSetting(section_name, "ReplaceSystemDateTimeWithFileDateTimeValues", _defaultKfi.ReplaceSystemDateTimeWithFileDateTimeValues, kfi.ReplaceSystemDateTimeWithFileDateTimeValues);
        _config.SaveChangedSetting(section_name, "RetainDeletedImages", _defaultKfi.RetainDeletedImages, kfi.RetainDeletedImages);
        _config.SaveChangedSetting(section_name, "RunFieldValidationFirst", _defaultKfi.RunFieldValidationFirst, kfi.RunFieldValidationFirst);
        // The INI key name differs from the property name, and the same key is read back into
        // ShowHiddenFieldsFirstDocumentOnly on load.
        _config.SaveChangedSetting(section_name, "KfiShowHiddenZonesAfterScanOrImport", _defaultKfi.ShowHiddenFieldsFirstDocumentOnly, kfi.ShowHiddenFieldsFirstDocumentOnly);
        _config.SaveChangedSetting(section_name, "SkipMarkupWhenRouting", _defaultKfi.SkipMarkupWhenRouting, kfi.SkipMarkupWhenRouting);

        // The nested panel dimensions are flattened into dotted keys within the KFI section.
        _config.SaveChangedSetting(section_name, "PanelDimensions.LengthInInches", _defaultKfi.PanelDimensions.LengthInInches, kfi.PanelDimensions.LengthInInches);
        _config.SaveChangedSetting(section_name, "PanelDimensions.WindowLengthInInches", _defaultKfi.PanelDimensions.WindowLengthInInches, kfi.PanelDimensions.WindowLengthInInches);

        _config.SaveChangedSetting(section_name, "SummaryFrameLocation", (int)_defaultKfi.SummaryFrameLocation, (int)kfi.SummaryFrameLocation);
        _config.SaveChangedSetting(section_name, "SuppressKfiMessages", _defaultKfi.SuppressKfiMessages, kfi.SuppressKfiMessages);
        _config.SaveChangedSetting(section_name, "TemplatePageNumber", _defaultKfi.TemplatePageNumber, kfi.TemplatePageNumber);
        // The template path is saved through the path-specific variant, and Deserialise reads it
        // back with GetPathSetting.
        _config.SaveChangedPathSetting(section_name, "TemplatePath", _defaultKfi.TemplatePath, kfi.TemplatePath);
        _namedObjectReferenceIniSerialiser.Serialise(section_name, "UploadName", "UploadUid", _defaultKfi.Upload, kfi.Upload);
        _config.SaveChangedSetting(section_name, "UseImportFileNameAsKfiOutputFileName", _defaultKfi.UseImportFileNameAsKfiOutputFileName, kfi.UseImportFileNameAsKfiOutputFileName);
        _config.SaveChangedSetting(section_name, "ValidationBeep", _defaultKfi.ValidationBeep, kfi.ValidationBeep);
        _config.SaveChangedSetting(section_name, "ZoneCreationMode", _defaultKfi.ZoneCreationMode, kfi.ZoneCreationMode);

        // The passthru formatter hands the connection profile keys to the reference serialiser
        // together with this section name.
        result.CombineWith(ConnectionProfileReferenceSerialiser.Serialise(kfi.ConnectionProfileReference, SettingNameFormatters.CreatePassthru(), section_name, _config));
        result.CombineWith(SerialiseConnectorSettings(kfi.ConnectorSettings, string.Empty, section_name));
        result.CombineWith(Serialise(kfi.Fields, section_name, kfi.Name));
        // Field defaults are passed a null section together with the KFI name, unlike the fields
        // above. Deserialise mirrors this call exactly.
        result.CombineWith(Serialise(kfi.FieldDefaults, null, kfi.Name));
        result.CombineWith(Serialise(kfi.IndexFiles, section_name));
        result.CombineWith(Serialise(kfi.OmrGroups, section_name));
        result.CombineWith(Serialise(kfi.PluginSettings, string.Empty, section_name));
        result.CombineWith(Serialise(kfi.TemplatePages, section_name));

        return result;
    }

    /// <summary>
    /// Loads a KFI from the section built from the given name. It sets Name and reads a fresh Meta
    /// first, then reads the scalar settings with `_defaultKfi` fallbacks. After that it replaces
    /// or fills the nested objects and finally runs the version upgrade when Meta asks for one.
    /// </summary>
    internal DeserialiseResult Deserialise(KfiConfiguration kfi, string name)
    {
        var result = new DeserialiseResult();
        kfi.Name = name;

        var section_name = KfiSectionName(name);

        // Meta is replaced rather than reused, so no version data from an earlier load leaks into
        // the checks below.
        kfi.Meta = new PrimaryMetaSettings();
        result.CombineWith(Deserialise(kfi.Meta, section_name));
        // Builds before 3174 get the legacy EDRMS handling before EdrmsIntegrationType is read
        // further down, so any change it makes to the section is seen by that read.
        if (kfi.Meta.BuildVersion < 3174)
        {
            UpdateMissingLegacyEdrms(name);
        }

        // Every read falls back to the matching `_defaultKfi` value when the key is absent.
        kfi.AutoCreateSubVersions = _config.GetSetting(section_name, "AutoCreateSubVersions", _defaultKfi.AutoCreateSubVersions);
        kfi.AutoRerouteExceptions = _config.GetSetting(section_name, "AutoRerouteExceptions", _defaultKfi.AutoRerouteExceptions);
        kfi.AutoRerouteExceptionsOnSubmit = _config.GetSetting(section_name, "AutoRerouteExceptionsOnSubmit", _defaultKfi.AutoRerouteExceptionsOnSubmit);
        kfi.AutoRouteOnPointFailure = _config.GetSetting(section_name, "AutoRouteOnPointFailure", _defaultKfi.AutoRouteOnPointFailure);
        // The stored integer is cast straight to the enum. C# does not validate this cast, so an
        // unknown number becomes an undefined enum value rather than an error.
        kfi.ClearReuseValues = (JobEvents)_config.GetSetting(section_name, "ClearReuseValues", (int)_defaultKfi.ClearReuseValues);
        kfi.DataExceptionJobs = _namedObjectReferenceListIniSerialiser.Deserialise(section_name, "JobsToRerouteDataExceptions", "DataExceptionJobUids", _defaultKfi.DataExceptionJobs);
        kfi.DefaultKfiIndexToBatchSuffix = _config.GetSetting(section_name, "DefaultKfiIndexToBatchSuffix", _defaultKfi.DefaultKfiIndexToBatchSuffix);
        kfi.DefaultViewerImagePosition = (WindowPositions)_config.GetSetting(section_name, "DefaultViewerImagePosition", (int)_defaultKfi.DefaultViewerImagePosition);
        kfi.DisableAdhocOcrButton = _config.GetSetting(section_name, "DisableAdhocOcrButton", _defaultKfi.DisableAdhocOcrButton);
        kfi.DisableKfiDelete = _config.GetSetting(section_name, "DisableKfiDelete", _defaultKfi.DisableKfiDelete);
        kfi.DisableKfiEmail = _config.GetSetting(section_name, "DisableKfiEmail", _defaultKfi.DisableKfiEmail);
        kfi.DisableKfiPrint = _config.GetSetting(section_name, "DisableKfiPrint", _defaultKfi.DisableKfiPrint);
        kfi.DisableKfiRoute = _config.GetSetting(section_name, "DisableKfiRoute", _defaultKfi.DisableKfiRoute);
        kfi.DisableRecognitionButton = _config.GetSetting(section_name, "DisableRecognitionButton", _defaultKfi.DisableRecognitionButton);
        kfi.DisableShowButton = _config.GetSetting(section_name, "DisableShowButton", _defaultKfi.DisableShowButton);
        kfi.DiscardKfiOutputFile = _config.GetSetting(section_name, "DiscardKfiOutputFile", _defaultKfi.DiscardKfiOutputFile);
        kfi.DiscardKfiOutputImage = _config.GetSetting(section_name, "DiscardKfiOutputImage", _defaultKfi.DiscardKfiOutputImage);
        kfi.DisplayGroupNames = _config.GetSetting(section_name, "DisplayGroupNames", _defaultKfi.DisplayGroupNames);

        kfi.EdrmsIntegrationType = _config.GetSetting(section_name, "EdrmsIntegrationType", _defaultKfi.EdrmsIntegrationType);

        kfi.EmailExceptionAddresses = _config.GetSetting(section_name, "EmailExceptionAddresses", _defaultKfi.EmailExceptionAddresses);
        kfi.EmailExceptionMessages = _config.GetSetting(section_name, "EmailExceptionMessages", _defaultKfi.EmailExceptionMessages);
        kfi.EnableGroupZoneOmrNAValues = _config.GetSetting(section_name, "EnableGroupZoneOmrNAValues", _defaultKfi.EnableGroupZoneOmrNAValues);
        kfi.ExceptionOutputFiles = (KfiExceptionFiles)_config.GetSetting(section_name, "ExceptionOutputFiles", (int)_defaultKfi.ExceptionOutputFiles);
        kfi.ExceptionReasons = _config.GetSetting(section_name, "ExceptionReasons", _defaultKfi.ExceptionReasons);
        kfi.ExceptionReasonState = (ExceptionReasonStates)_config.GetSetting(section_name, "ExceptionReasonState", (int)_defaultKfi.ExceptionReasonState);
        kfi.FontSize = _config.GetSetting(section_name, "FontSize", _defaultKfi.FontSize);
        kfi.GroupCreationMode = _config.GetSetting(section_name, "GroupCreationMode", _defaultKfi.GroupCreationMode);
        kfi.HideKfiZonesDuringProcessing = _config.GetSetting(section_name, "HideKfiZonesDuringProcessing", _defaultKfi.HideKfiZonesDuringProcessing);
        kfi.HighlightQuestionableValues = _config.GetSetting(section_name, "HighlightQuestionableValues", _defaultKfi.HighlightQuestionableValues);
        kfi.IgnoreKfiSubmitUntilLastField = _config.GetSetting(section_name, "IgnoreKfiSubmitUntilLastField", _defaultKfi.IgnoreKfiSubmitUntilLastField);
        // The type argument tells the reference serialiser which configuration type the name and
        // UID pair points to.
        kfi.Kfi2 = _namedObjectReferenceIniSerialiser.Deserialise<KfiConfiguration>(section_name, "Kfi2Name", "Kfi2Uid", _defaultKfi.Kfi2);
        kfi.KfiProcessingMode = (KfiProcessingModes)_config.GetSetting(section_name, "KfiProcessingMode", (int)_defaultKfi.KfiProcessingMode);
        kfi.LabelFontSize = _config.GetSetting(section_name, "LabelFontSize", _defaultKfi.LabelFontSize);
        kfi.LastKfiOutputFileName = _config.GetSetting(section_name, "LastKfiOutputFileName", _defaultKfi.LastKfiOutputFileName);
        kfi.LastKfiRuleTab = _config.GetSetting(section_name, "LastKfiRuleTab", _defaultKfi.LastKfiRuleTab);
        kfi.MaintainViewedPage = _config.GetSetting(section_name, "MaintainViewedPage", _defaultKfi.MaintainViewedPage);
        kfi.MaxRecentExceptionReasons = _config.GetSetting(section_name, "MaxRecentExceptionReasons", _defaultKfi.MaxRecentExceptionReasons);
        kfi.Notes = _config.GetMultiLineSetting(section_name, "Notes", _defaultKfi.Notes);
        kfi.OmrGroupConfirmHits = _config.GetSetting(section_name, "OmrGroupConfirmHits", _defaultKfi.OmrGroupConfirmHits);
        kfi.OmrGroupDefaultName = _config.GetSetting(section_name, "OmrGroupDefaultName", _defaultKfi.OmrGroupDefaultName);
        kfi.OmrGroupValidHits = _config.GetSetting(section_name, "OmrGroupValidHits", _defaultKfi.OmrGroupValidHits);
        kfi.OutputBothTifFormats = _config.GetSetting(section_name, "OutputBothTifFormats", _defaultKfi.OutputBothTifFormats);
        kfi.OutputFileNameFieldDelimiter = _config.GetSetting(section_name, "OutputFileNameFieldDelimiter", _defaultKfi.OutputFileNameFieldDelimiter);
        kfi.PromptForKfiOutputFileName = _config.GetSetting(section_name, "PromptForKfiOutputFileName", _defaultKfi.PromptForKfiOutputFileName);
        kfi.RecentExceptionReasons = _config.GetSetting(section_name, "RecentExceptionReasons", _defaultKfi.RecentExceptionReasons);
        kfi.RegoExceptionJobs = _namedObjectReferenceListIniSerialiser.Deserialise(section_name, "JobsToRerouteRegoExceptions", "RegoExceptionJobUids", _defaultKfi.RegoExceptionJobs);
        kfi.ReplaceSystemDateTimeWithFileDateTimeValues = _config.GetSetting(section_name, "ReplaceSystemDateTimeWithFileDateTimeValues", _defaultKfi.ReplaceSystemDateTimeWithFileDateTimeValues);
        kfi.RetainDeletedImages = _config.GetSetting(section_name, "RetainDeletedImages", _defaultKfi.RetainDeletedImages);
        kfi.RunFieldValidationFirst = _config.GetSetting(section_name, "RunFieldValidationFirst", _defaultKfi.RunFieldValidationFirst);
        // Reads the key whose name differs from the property, matching the key written by
        // Serialise.
        kfi.ShowHiddenFieldsFirstDocumentOnly = _config.GetSetting(section_name, "KfiShowHiddenZonesAfterScanOrImport", _defaultKfi.ShowHiddenFieldsFirstDocumentOnly);
        kfi.SkipMarkupWhenRouting = _config.GetSetting(section_name, "SkipMarkupWhenRouting", _defaultKfi.SkipMarkupWhenRouting);

        // A new dimensions object replaces the old one, with each length read from its dotted key.
        kfi.PanelDimensions = new KfiPanelDimensions
        {
            LengthInInches = _config.GetSetting(section_name, "PanelDimensions.LengthInInches", _defaultKfi.PanelDimensions.LengthInInches),
            WindowLengthInInches = _config.GetSetting(section_name, "PanelDimensions.WindowLengthInInches", _defaultKfi.PanelDimensions.WindowLengthInInches),
        };
        kfi.SummaryFrameLocation = (SummaryFrameLocations)_config.GetSetting(section_name, "SummaryFrameLocation", (int)_defaultKfi.SummaryFrameLocation);
        kfi.SuppressKfiMessages = _config.GetSetting(section_name, "SuppressKfiMessages", _defaultKfi.SuppressKfiMessages);
        kfi.TemplatePageNumber = _config.GetSetting(section_name, "TemplatePageNumber", _defaultKfi.TemplatePageNumber);
        kfi.TemplatePath = _config.GetPathSetting(section_name, "TemplatePath", _defaultKfi.TemplatePath, _logger);
        kfi.Upload = _namedObjectReferenceIniSerialiser.Deserialise<UploadConfiguration>(section_name, "UploadName", "UploadUid", _defaultKfi.Upload);
        kfi.UseImportFileNameAsKfiOutputFileName = _config.GetSetting(section_name, "UseImportFileNameAsKfiOutputFileName", _defaultKfi.UseImportFileNameAsKfiOutputFileName);
        kfi.ValidationBeep = _config.GetSetting(section_name, "ValidationBeep", _defaultKfi.ValidationBeep);
        kfi.ZoneCreationMode = _config.GetSetting(section_name, "ZoneCreationMode", _defaultKfi.ZoneCreationMode);

        // The assignment inside the argument gives the KFI a new reference object before the
        // deserialiser fills it, so the KFI and the deserialiser share the same instance.
        result.CombineWith(ConnectionProfileReferenceSerialiser.Deserialise(kfi.ConnectionProfileReference = new ConnectionProfileReference(), SettingNameFormatters.CreatePassthru(), section_name, _config));
        // Connector settings and plugin settings are filled in place on the existing instances,
        // while the collections below are replaced with new empty ones. Because of this, repeated
        // loads do not add to lists left over from an earlier load.
        result.CombineWith(DeserialiseConnectorSettings(kfi.ConnectorSettings, string.Empty, section_name, kfi.Meta));
        // Fields and FieldDefaults receive the KFI name and Meta, and FieldDefaults is read with a
        // null section, mirroring Serialise.
        result.CombineWith(Deserialise(kfi.Fields = new List<KfiFieldConfiguration>(), section_name, kfi.Name, kfi.Meta));
        result.CombineWith(Deserialise(kfi.FieldDefaults = new KfiFieldConfiguration(), null, kfi.Name, kfi.Meta));
        result.CombineWith(Deserialise(kfi.IndexFiles = new List<KfiIndexFileConfiguration>(), section_name, kfi.Meta));
        result.CombineWith(Deserialise(kfi.OmrGroups = new List<KfiOmrGroupConfiguration>(), section_name, kfi.Meta));
        result.CombineWith(Deserialise(kfi.PluginSettings, string.Empty, section_name, kfi.Meta));
        result.CombineWith(Deserialise(kfi.TemplatePages = new List<KfiTemplatePageConfiguration>(), section_name, kfi.Meta));

        // The upgrade runs only after every child has been loaded, while Meta still holds the
        // values read from the file. Meta.Upgrade is called only after the upgrade step returns.
        if (kfi.Meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(kfi, section_name));
            kfi.Meta.Upgrade();
        }

        return result;
    }
}
