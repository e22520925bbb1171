using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
   public partial class IniSerialiser
   {
      #region KFISettings Index File - Legacy Support

      // Upgrades settings from old format
      private DeserialiseResult UpgradeSettings(
         List<KfiIndexFileConfiguration> index_files,
         string section_name,
         PrimaryMetaSettings parent_meta)
      {
         DeserialiseResult result = new DeserialiseResult();

         // The version logged here is only for tracing. The check below decides whether anything
         // is converted.
         _logger.LogDebug($"Checking if any KFI Index File setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

         // This conversion runs only for settings from before build 3174 that have no index-file
         // count yet. After it runs, every legacy key below is removed, so a later load finds
         // nothing left to convert.
         if (parent_meta.BuildVersion < 3174 && _config.SettingExists(section_name, INDEX_FILE_COUNT_KEY) == false)
         {
            // After Version 3121.30 KFI Index files are added individually, however old versions only supported one

            // Convert & remove legacy index file settings
            KfiIndexFileConfiguration legacy_index_file = new KfiIndexFileConfiguration();

            // legacy_index_file.Process - Not valid in INI settings
            // legacy_index_file.ActionType - Not valid in INI settings
            // legacy_index_file.ComparisonType - Not valid in INI settings
            // legacy_index_file.ComparisonValue - Not valid in INI settings
            // legacy_index_file.InputValue - Not valid in INI settings

            if (_config.GetSetting(section_name, "OutputKFIAsXML", false) || _config.GetSetting(section_name, "OutputKFIAsCustomXMLFormat", false))
            {
               // Either XML flag makes the file Prirator-typed. The custom-XML flag also turns on
               // UseCustomFormat on the next line, so it yields a custom Prirator file.
               legacy_index_file.FileType = IndexFileTypes.Prirator;
            }
            else
            {
               legacy_index_file.FileType = IndexFileTypes.Csv;
            }

            // This is true when either custom flag is set. Plain "OutputKFIAsXML" alone gives
            // Prirator with UseCustomFormat false.
            legacy_index_file.UseCustomFormat = _config.GetSetting(section_name, "OutputKFIAsCustomFormat", false) || _config.GetSetting(section_name, "OutputKFIAsCustomXMLFormat", false);
            // The legacy key is an opt-out flag, so it is inverted. A missing key means the file
            // is enabled.
            legacy_index_file.Enabled = !_config.GetSetting(section_name, "NoOutputFile", false);
            legacy_index_file.IgnoreSubFolders = _config.GetSetting(section_name, "ForceKFIOutputFileToTopLevel", false);
            legacy_index_file.CombinedOutput = _config.GetSetting(section_name, "CombineKFIOutput", false);
            legacy_index_file.UseCustomName = _config.GetSetting(section_name, "UseTextAsOutputFileName", false);
            legacy_index_file.CustomName = _config.GetSetting(section_name, "TextAsOutputFileName", string.Empty);
            legacy_index_file.SaveBackup = _config.GetSetting(section_name, "MakeBackupCopyOfIndexFiles", false);
            legacy_index_file.OutputFolder = _config.GetPathSetting(section_name, "KFIOptionalOutputFolder", PathSetting.Empty, _logger);

            if (legacy_index_file.UseCustomFormat)
            {
               // The stored extension may carry a leading dot, and it is stripped. ".csv" becomes
               // "csv", and a missing key gives "txt".
               legacy_index_file.FileExtension = _config.GetSetting(section_name, "KFIOutputFileExtension", ".txt").TrimStart('.');
            }
            else if (legacy_index_file.FileType == IndexFileTypes.Prirator)
            {
               legacy_index_file.FileExtension = "xml";
            }
            else
            {
               legacy_index_file.FileExtension = "txt";
            }

            // Legacy CSV Settings - Considers both Eze and Custom formats since they share settings
            legacy_index_file.CsvApplyQuotes = _config.GetSetting(section_name, "UseQuotedFields0", true);
            // Legacy runtime fixes apply only to custom CSV output. Prirator and plain CSV never
            // get them.
            legacy_index_file.CsvLegacyRuntimeFixes = legacy_index_file.FileType == IndexFileTypes.Csv && legacy_index_file.UseCustomFormat;
            legacy_index_file.XmlFormat = _config.GetSetting(section_name, "CustomXmlOutput", (IList<string>)new List<string>());
            legacy_index_file.XmlExcludeBlankFields = _config.GetSetting(section_name, "ExcludeBlankFieldsFromXML0", false);
            legacy_index_file.CsvOutputHeader = _config.GetSetting(section_name, "UseKFIOutputIndexHeaderRecordFormat", false);
            //csvDataUsed: If there are header or footer lines used, Data is always used
            legacy_index_file.CsvOutputData = _config.GetSetting(section_name, "UseKFIOutputIndexDataRecordFormat", false);
            legacy_index_file.CsvOutputFooter = _config.GetSetting(section_name, "UseKFIOutputIndexTrailerRecordFormat", false);
            legacy_index_file.CsvUseHeaderAsUploadFieldNames = _config.GetSetting(section_name, "UseCustomHeadingsAsUploadFieldNames", false);
            // Columns are hidden only for custom CSV. Plain CSV, plain Prirator and custom
            // Prirator all show them.
            legacy_index_file.CsvShowColumns = !legacy_index_file.UseCustomFormat || legacy_index_file.FileType == IndexFileTypes.Prirator; // hard code if a custom format that isn't XML we don't need column headers
            // The header link follows the column flag computed just above, so this line must stay
            // after it.
            legacy_index_file.CsvLinkHeader = legacy_index_file.CsvShowColumns; // Custom format owuld get this wrong...
            legacy_index_file.CsvLinkFooter = false; // today this links to CsvOutputData, but that would stop us resetting it to false

            // CSVHeader has a new default
            if (legacy_index_file.CsvOutputHeader)
            {
               // This default is used only when the header is enabled and the key is missing. A
               // stored value, even an empty one, is kept.
               legacy_index_file.CsvHeaderFormat = _config.GetMultiLineSetting(section_name, "KFIOutputIndexHeaderRecordFormat", "Your record header value goes here");
            }
            else
            {
               // If previous setting exists, keep it in case it gets re-enabled during runtime, otherwise a blank default
               legacy_index_file.CsvHeaderFormat = _config.GetMultiLineSetting(section_name, "KFIOutputIndexHeaderRecordFormat", string.Empty);
            }

            // Old value had hard coded support for \013 to allow _access_ to a hard space character (ASCII 13).
            // Converting to an actual ASCII 13 hard space
            legacy_index_file.CsvDataFormat = _config.GetSetting(section_name, "KFIOutputIndexDataRecordFormat", string.Empty).Replace("\\013", System.Environment.NewLine);

            // CSVFooter has a new default
            if (legacy_index_file.CsvOutputFooter)
            {
               // If otherwise empty, use the expected value
               legacy_index_file.CsvFooterFormat = _config.GetSetting(section_name, "KFIOutputIndexTrailerRecordFormat", "Total Records = <<COUNT>>");
            }
            else
            {
               // If previous setting exists, keep it in case it gets re-enabled during runtime
               legacy_index_file.CsvFooterFormat = _config.GetSetting(section_name, "KFIOutputIndexTrailerRecordFormat", string.Empty);
            }

            // Both settings are used for the same option, but the new one is more accurate so try to prefer that if it exists
            if (_config.SettingExists(section_name, "UseFixedWidthFields0") == false && _config.SettingExists(section_name, "PadCustomOutputFieldsWithSpaces") == true)
            {
               // The older key is used only when the newer indexed key is absent. If both exist,
               // the indexed key wins.
               legacy_index_file.CsvFixedWidth = _config.GetSetting(section_name, "PadCustomOutputFieldsWithSpaces", false);
            }
            else
            {
               // In case it was previously saved with false, while "PadCustomOutputFieldsWithSpaces" was true -- we would lose that. Gona live with that.
               legacy_index_file.CsvFixedWidth = _config.GetSetting(section_name, "UseFixedWidthFields0", false);
            }

            // The primary file is added before the optional second one, so it always keeps the
            // first position among the files added here.
            index_files.Add(legacy_index_file);

            // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
            bool has_second_index_file = _config.SettingExists(section_name, "UseKFIOutputIndexHeaderRecordFormat1") ||
               _config.SettingExists(section_name, "UseKFIOutputIndexDataRecordFormat1") ||
               _config.SettingExists(section_name, "UseKFIOutputIndexTrailerRecordFormat1");

            // The format-text keys are checked only when none of the flag keys exist. Either group
            // alone is enough to create the second file.
            if (!has_second_index_file)
            {
               // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
               has_second_index_file = _config.SettingExists(section_name, "KFIOutputIndexHeaderRecordFormat1") ||
                  _config.SettingExists(section_name, "KFIOutputIndexDataRecordFormat1") ||
                  _config.SettingExists(section_name, "KFIOutputIndexTrailerRecordFormat1");
            }

            if (has_second_index_file)
            {
               // Convert & remove legacy index file settings
               KfiIndexFileConfiguration second_index_file = new KfiIndexFileConfiguration();

               // Legacy 2nd index file could only be output using the custom CSV format --- filter that so the user can't run into issues
               second_index_file.FileType = IndexFileTypes.Csv;
               // The type and custom format are forced regardless of what the primary file uses.
               second_index_file.UseCustomFormat = true;

               // These options have no indexed legacy key, so they are copied from the primary
               // file. Its values were already read above.
               second_index_file.IgnoreSubFolders = legacy_index_file.IgnoreSubFolders;
               second_index_file.CombinedOutput = legacy_index_file.CombinedOutput;
               second_index_file.UseCustomName = legacy_index_file.UseCustomName;
               second_index_file.CustomName = legacy_index_file.CustomName; // Does this need to change because the output format changed? Maybe??
               second_index_file.SaveBackup = legacy_index_file.SaveBackup;
               // The output folder has its own indexed key, unlike the options copied above.
               second_index_file.OutputFolder = _config.GetPathSetting(section_name, "KFIOptionalOutputFolder1", PathSetting.Empty, _logger);

               // This index file was added in the past with a CSV extension, but with a custom format, so we need to add these together to get the file extension,
               // that is why we have an extra string part `_2.` here
               // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
               second_index_file.FileExtension = "_2." + (_config.GetSetting(section_name, "KFIOutputFileExtension1", ".txt")?.TrimStart('.') ?? string.Empty);

               // The second file's XML settings are carried over even though its type is forced to
               // CSV above.
               second_index_file.XmlFormat = _config.GetSetting(section_name, "CustomXmlOutput1", (IList<string>)new List<string>());
               second_index_file.XmlExcludeBlankFields = _config.GetSetting(section_name, "ExcludeBlankFieldsFromXML1", false);

               // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
               second_index_file.CsvOutputHeader = _config.GetSetting(section_name, "UseKFIOutputIndexHeaderRecordFormat1", false);
               //csvDataUsed: If there are header or footer lines used, Data is always used
               second_index_file.CsvOutputData = _config.GetSetting(section_name, "UseKFIOutputIndexDataRecordFormat1", false);
               second_index_file.CsvOutputFooter = _config.GetSetting(section_name, "UseKFIOutputIndexTrailerRecordFormat1", false);

               // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
               second_index_file.CsvUseHeaderAsUploadFieldNames = _config.GetSetting(section_name, "UseCustomHeadingsAsUploadFieldNames1", false);

               // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
               second_index_file.CsvApplyQuotes = _config.GetSetting(section_name, "UseQuotedFields1", true);

               // There is no way to enable this on a configuration that is new, however if the previous apply quotes setting was set we should respect it
               second_index_file.CsvLegacyRuntimeFixes = legacy_index_file.CsvApplyQuotes;

               // Legacy 2nd index file could only be output using the custom CSV format - hard-code these values on purpose.
               second_index_file.CsvShowColumns = false;
               // Header and footer links stay off so the record formats keep the values read
               // below.
               second_index_file.CsvLinkHeader = false;
               second_index_file.CsvLinkFooter = false;
               // Enabled only if this file had a header OR data OR footer enabled
               second_index_file.Enabled = legacy_index_file.FileType == IndexFileTypes.Csv && legacy_index_file.UseCustomFormat && legacy_index_file.Enabled && (second_index_file.CsvOutputHeader || second_index_file.CsvOutputData || second_index_file.CsvOutputFooter);

               // CSVHeader has a new default
               if (second_index_file.CsvOutputHeader)
               {
                  // If otherwise empty, use the expected value
                  // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
                  second_index_file.CsvHeaderFormat = _config.GetMultiLineSetting(section_name, "KFIOutputIndexHeaderRecordFormat1", "Your record header value goes here");
               }
               else
               {
                  // If previous setting exists, keep it in case it gets re-enabled during runtime, otherwise a blank default
                  // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
                  second_index_file.CsvHeaderFormat = _config.GetMultiLineSetting(section_name, "KFIOutputIndexHeaderRecordFormat1", string.Empty);
               }

               // Old value had hard coded support for \013 to allow _access_ to a hard space character (ASCII 13).
               // Converting to an actual ASCII 13 hard space
               // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
               second_index_file.CsvDataFormat = _config.GetSetting(section_name, "KFIOutputIndexDataRecordFormat1", string.Empty).Replace("\\013", System.Environment.NewLine);

               // CSVFooter has a new default
               if (second_index_file.CsvOutputFooter)
               {
                  // If otherwise empty, use the expected value
                  // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
                  second_index_file.CsvFooterFormat = _config.GetSetting(section_name, "KFIOutputIndexTrailerRecordFormat1", "Total Records = <<COUNT>>");
               }
               else
               {
                  // If previous setting exists, keep it in case it gets re-enabled during runtime
                  // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
                  second_index_file.CsvFooterFormat = _config.GetSetting(section_name, "KFIOutputIndexTrailerRecordFormat1", string.Empty);
               }

               // Both settings are used for the same option, but the new one is more accurate so try to prefer that if it exists
               if (_config.SettingExists(section_name, "UseFixedWidthFields1") == false && _config.SettingExists(section_name, "PadCustomOutputFieldsWithSpaces") == true)
               {
                  // "PadCustomOutputFieldsWithSpaces" has no indexed form, so the same unindexed
                  // key feeds both files.
                  second_index_file.CsvFixedWidth = _config.GetSetting(section_name, "PadCustomOutputFieldsWithSpaces", false);
               }
               else
               {
                  // In case it was previously saved with false, while "PadCustomOutputFieldsWithSpaces" was true -- we would lose that. Gona live with that.
                  // NOTE the 1 here is part of the config key - legacy expected us to consider it to indicate a second index file
                  second_index_file.CsvFixedWidth = _config.GetSetting(section_name, "UseFixedWidthFields1", false);
               }

               // The second file is appended after the primary one.
               index_files.Add(second_index_file);
            }

            // Removal happens only after both files are built, because several keys, such as the
            // padding and folder keys, are read by both. Removing them earlier would make the
            // second read fall back to defaults.
            _config.RemoveSetting(section_name, "CombineKFIOutput");
            _config.RemoveSetting(section_name, "CustomXmlOutput");
            _config.RemoveSetting(section_name, "CustomXmlOutput1");
            _config.RemoveSetting(section_name, "ExcludeBlankFieldsFromXML0");
            _config.RemoveSetting(section_name, "ExcludeBlankFieldsFromXML1");
            _config.RemoveSetting(section_name, "ForceKFIOutputFileToTopLevel");
            _config.RemoveSetting(section_name, "KFIOptionalOutputFolder");
            _config.RemoveSetting(section_name, "KFIOptionalOutputFolder1");
            _config.RemoveSetting(section_name, "KFIOutputFileExtension");
            _config.RemoveSetting(section_name, "KFIOutputFileExtension1");
            _config.RemoveSetting(section_name, "KFIOutputIndexDataRecordFormat");
            _config.RemoveSetting(section_name, "KFIOutputIndexDataRecordFormat1");
            _config.RemoveSetting(section_name, "KFIOutputIndexHeaderRecordFormat");
            _config.RemoveSetting(section_name, "KFIOutputIndexHeaderRecordFormat1");
            _config.RemoveSetting(section_name, "KFIOutputIndexTrailerRecordFormat");
            _config.RemoveSetting(section_name, "KFIOutputIndexTrailerRecordFormat1");
            _config.RemoveSetting(section_name, "MakeBackupCopyOfIndexFiles");
            _config.RemoveSetting(section_name, "NoOutputFile");
            _config.RemoveSetting(section_name, "OutputKFIAsCustomFormat");
            _config.RemoveSetting(section_name, "OutputKFIAsCustomXMLFormat");
            _config.RemoveSetting(section_name, "OutputKFIAsXML");
            _config.RemoveSetting(section_name, "PadCustomOutputFieldsWithSpaces");
            _config.RemoveSetting(section_name, "TextAsOutputFileName");
            _config.RemoveSetting(section_name, "UseCustomHeadingsAsUploadFieldNames");
            _config.RemoveSetting(section_name, "UseCustomHeadingsAsUploadFieldNames1");
            _config.RemoveSetting(section_name, "UseFixedWidthFields0");
            _config.RemoveSetting(section_name, "UseFixedWidthFields1");
            _config.RemoveSetting(section_name, "UseKFIOutputIndexDataRecordFormat");
            _config.RemoveSetting(section_name, "UseKFIOutputIndexDataRecordFormat1");
            _config.RemoveSetting(section_name, "UseKFIOutputIndexHeaderRecordFormat");
            _config.RemoveSetting(section_name, "UseKFIOutputIndexHeaderRecordFormat1");
            _config.RemoveSetting(section_name, "UseKFIOutputIndexTrailerRecordFormat");
            _config.RemoveSetting(section_name, "UseKFIOutputIndexTrailerRecordFormat1");
            _config.RemoveSetting(section_name, "UseTextAsOutputFileName");
            _config.RemoveSetting(section_name, "UseQuotedFields0");
            _config.RemoveSetting(section_name, "UseQuotedFields1");
         }

         // This conversion adds no error messages, so the result is always empty.
         return result;
      }

      #endregion

      #region KFISettings Index File Conditions

      /// <summary>
      /// Each condition field is written through SaveChangedSetting against the shared default.
      /// Enums are stored as their integer values.
      /// </summary>
      internal SerialiseResult Serialise(KfiIndexFileConditionConfiguration index_file_condition, FormatSettingNameDelegate setting_name_formatter, string section_name)
      {
         SerialiseResult result = new SerialiseResult();

         // Condition_Action
         _config.SaveChangedSetting(section_name, setting_name_formatter("ConditionActionType"),
            (int)_defaultKfiIndexFileCondition.ActionType, (int)index_file_condition.ActionType);

         // Condition_CompType
         _config.SaveChangedSetting(section_name, setting_name_formatter("ConditionComparisonType"),
            (int)_defaultKfiIndexFileCondition.ComparisonType, (int)index_file_condition.ComparisonType);

         // Condition_CompVal
         _config.SaveChangedSetting(section_name, setting_name_formatter("ConditionComparisonValue"),
            _defaultKfiIndexFileCondition.ComparisonValue, index_file_condition.ComparisonValue);

         // Condition_Value
         _config.SaveChangedSetting(section_name, setting_name_formatter("ConditionInputValue"),
            _defaultKfiIndexFileCondition.InputValue, index_file_condition.InputValue);

         return result;
      }

      /// <summary>
      /// Method deserialises a nested KFI condition
      /// </summary>
      internal DeserialiseResult Deserialise(KfiIndexFileConditionConfiguration index_file_condition, FormatSettingNameDelegate setting_name_formatter, string section_name, PrimaryMetaSettings parent_meta)
      {
         // Keys missing from the file fall back to the shared default condition.
         DeserialiseResult result = new DeserialiseResult();

         // Condition_Action
         index_file_condition.ActionType = (KfiIndexFileConditionActionTypes)_config.GetSetting(section_name, setting_name_formatter("ConditionActionType"),
            (int)_defaultKfiIndexFileCondition.ActionType);

         // Condition_CompType
         index_file_condition.ComparisonType = (KfiIndexFileConditionComparisonTypes)_config.GetSetting(section_name, setting_name_formatter("ConditionComparisonType"),
            (int)_defaultKfiIndexFileCondition.ComparisonType);

         // Condition_CompVal
         index_file_condition.ComparisonValue = _config.GetSetting(section_name, setting_name_formatter("ConditionComparisonValue"),
            _defaultKfiIndexFileCondition.ComparisonValue);

         // Condition_Value
         index_file_condition.InputValue = _config.GetSetting(section_name, setting_name_formatter("ConditionInputValue"),
            _defaultKfiIndexFileCondition.InputValue);

         return result;
      }

      /// <summary>
      /// This removes the same four keys that Serialise writes, through the same formatter. Both
      /// must use the same key names.
      /// </summary>
      private RemoveObjectResult RemoveKfiIndexFileCondition(FormatSettingNameDelegate setting_name_formatter, string section_name)
      {
         RemoveObjectResult result = new RemoveObjectResult();

         _config.RemoveSetting(section_name, setting_name_formatter("ConditionActionType"));
         _config.RemoveSetting(section_name, setting_name_formatter("ConditionComparisonType"));
         _config.RemoveSetting(section_name, setting_name_formatter("ConditionComparisonValue"));
         _config.RemoveSetting(section_name, setting_name_formatter("ConditionInputValue"));

         return result;
      }

      #endregion

      #region KFISettings OCR Groups

      private static string KfiOmrGroupsSectionName(string parent_section_name)
      {
         // Groups live in their own section next to the parent. "Scan" becomes "Scan_Groups".
         return parent_section_name + "_Groups";
      }

      internal SerialiseResult Serialise(KfiOmrGroupConfiguration omr_group, int index, string section_name)
      {
         SerialiseResult result = new SerialiseResult();

         // The index is appended to every key. Index 2 gives keys such as "ConfirmHits2".
         string index_as_string = index.ToString(); // no culture support, indexes do not use it

         // ConfirmHits
         _config.SaveChangedSetting(section_name, $"ConfirmHits{index_as_string}",
            _defaultKfiOmrGroup.ConfirmHits, omr_group.ConfirmHits);

         // GroupAnswerExpected
         _config.SaveChangedSetting(section_name, $"ExpectedGroupAnswer{index_as_string}",
            _defaultKfiOmrGroup.ExpectedGroupAnswer, omr_group.ExpectedGroupAnswer);

         // ZoneV2_Bottom
         _config.SaveChangedSetting(section_name, $"GroupZoneBottom{index_as_string}",
            _defaultKfiOmrGroup.GroupZoneBottom, omr_group.GroupZoneBottom);

         // ZoneV2_Left
         _config.SaveChangedSetting(section_name, $"GroupZoneLeft{index_as_string}",
            _defaultKfiOmrGroup.GroupZoneLeft, omr_group.GroupZoneLeft);

         // ZoneV2_Page
         _config.SaveChangedSetting(section_name, $"GroupZonePageNumber{index_as_string}",
            _defaultKfiOmrGroup.GroupZonePageNumber, omr_group.GroupZonePageNumber);

         // ZoneV2_Right
         _config.SaveChangedSetting(section_name, $"GroupZoneRight{index_as_string}",
            _defaultKfiOmrGroup.GroupZoneRight, omr_group.GroupZoneRight);

         // ZoneV2_Top
         _config.SaveChangedSetting(section_name, $"GroupZoneTop{index_as_string}",
            _defaultKfiOmrGroup.GroupZoneTop, omr_group.GroupZoneTop);

         // GroupMembers
         _config.SaveChangedSetting(section_name, $"OMRGroupMembers{index_as_string}",
            string.Empty, SerialiseListToString<int>(omr_group.Members, ",", _config.CultureInfo));

         // OMR_Name
         _config.SaveChangedSetting(section_name, $"OmrName{index_as_string}",
            _defaultKfiOmrGroup.Name, omr_group.Name);

         // NA_Values
         _config.SaveChangedSetting(section_name, $"ReplaceGroupOutputWithNAValues{index_as_string}",
            _defaultKfiOmrGroup.ReplaceGroupOutputWithNAValues, omr_group.ReplaceGroupOutputWithNAValues);

         // OMR_Valid
         _config.SaveChangedSetting(section_name, $"ValidHits{index_as_string}",
            _defaultKfiOmrGroup.ValidHits, omr_group.ValidHits);

         // ValueValidation
         _config.SaveChangedSetting(section_name, $"ValueValidation{index_as_string}",
            (int)_defaultKfiOmrGroup.ValueValidation, (int)omr_group.ValueValidation);

         // Serialise the Process Actions within this OMR Group
         result.CombineWith(Serialise(omr_group.ProcessActions, index_as_string, section_name));

         return result;
      }

      internal DeserialiseResult Deserialise(KfiOmrGroupConfiguration omr_group, int index, string section_name, PrimaryMetaSettings parent_meta)
      {
         DeserialiseResult result = new DeserialiseResult();

         string index_as_string = index.ToString(); // no culture support, indexes do not use it

         // Missing keys take the shared group defaults, so a partly written group still loads.
         omr_group.ConfirmHits = _config.GetSetting(section_name, $"ConfirmHits{index_as_string}",
            _defaultKfiOmrGroup.ConfirmHits);

         omr_group.ExpectedGroupAnswer = _config.GetSetting(section_name, $"ExpectedGroupAnswer{index_as_string}",
            _defaultKfiOmrGroup.ExpectedGroupAnswer);

         omr_group.GroupZonePageNumber = _config.GetSetting(section_name, $"GroupZonePageNumber{index_as_string}",
            _defaultKfiOmrGroup.GroupZonePageNumber);

         omr_group.Members = DeserialiseInt32ListFromString(_config.GetSetting(section_name, $"OMRGroupMembers{index_as_string}",
            string.Empty), ',', _config.CultureInfo);

         omr_group.Name = _config.GetSetting(section_name, $"OmrName{index_as_string}",
            _defaultKfiOmrGroup.Name);

         // Rectangle.FromLTRB takes edges, not a size. Left 10, top 20, right 110 and bottom 70
         // give width 100 and height 50.
         omr_group.Rectangle = Rectangle.FromLTRB(
            _config.GetSetting(section_name, $"GroupZoneLeft{index_as_string}",
               _defaultKfiOmrGroup.GroupZoneLeft),
            _config.GetSetting(section_name, $"GroupZoneTop{index_as_string}",
               _defaultKfiOmrGroup.GroupZoneTop),
            _config.GetSetting(section_name, $"GroupZoneRight{index_as_string}",
               _defaultKfiOmrGroup.GroupZoneRight),
            _config.GetSetting(section_name, $"GroupZoneBottom{index_as_string}",
               _defaultKfiOmrGroup.GroupZoneBottom));

         omr_group.ReplaceGroupOutputWithNAValues = _config.GetSetting(section_name, $"ReplaceGroupOutputWithNAValues{index_as_string}",
            _defaultKfiOmrGroup.ReplaceGroupOutputWithNAValues);

         omr_group.ValidHits = _config.GetSetting(section_name, $"ValidHits{index_as_string}",
            _defaultKfiOmrGroup.ValidHits);

         omr_group.ValueValidation = (GroupValueValidations)_config.GetSetting(section_name, $"ValueValidation{index_as_string}",
            (int)_defaultKfiOmrGroup.ValueValidation);

         // Deserialise the Process Actions within this OMR Group
         result.CombineWith(Deserialise(omr_group.ProcessActions = new List<FieldProcessActionConfiguration>(), index_as_string, section_name, parent_meta));

         // The upgrade runs after the normal read, so it can overwrite ValidHits and replace the
         // process actions just loaded.
         if (parent_meta.NeedsUpgrade)
         {
            result.CombineWith(UpgradeSettings(omr_group, index, section_name, parent_meta));
         }

         return result;
      }

      private DeserialiseResult UpgradeSettings(KfiOmrGroupConfiguration omr_group, int index, string section_name, PrimaryMetaSettings parent_meta)
      {
         DeserialiseResult result = new DeserialiseResult();

         string index_as_string = index.ToString(); // no culture support, indexes do not use it

         _logger.LogDebug($"Checking if any OMR Group setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

         // Per-group legacy keys exist only in settings from before build 3174.
         if (parent_meta.BuildVersion < 3174)
         {
            // The conversion happens only when the new key is absent, so an existing ValidHits is
            // never overwritten.
            if (_config.SettingExists(section_name, $"ValidHits{index_as_string}") == false &&
               _config.SettingExists(section_name, $"OmrMinHits{index_as_string}") == true)
            {
               // A missing max defaults to 1. Min 2 with max 2 gives "2", and min 1 with max 3
               // gives "1-3".
               if (_config.GetSetting(section_name, $"OmrMinHits{index_as_string}", 1) ==
                  _config.GetSetting(section_name, $"OmrMaxHits{index_as_string}", 1))
               {
                  // if the min & max are equal use a single number string
                  omr_group.ValidHits = _config.GetSetting(section_name, $"OmrMinHits{index_as_string}", 1).ToString();
               }
               else
               {
                  // else use a min-max string
                  omr_group.ValidHits = $"{_config.GetSetting(section_name, $"OmrMinHits{index_as_string}", 1)}" +
                     $"-" +
                     $"{_config.GetSetting(section_name, $"OmrMaxHits{index_as_string}", 1)}";
               }
            }

            // The min and max keys are removed even when ValidHits already existed and nothing was
            // converted.
            _config.RemoveSetting(section_name, $"OmrMinHits{index_as_string}");
            _config.RemoveSetting(section_name, $"OmrMaxHits{index_as_string}");

            if (_config.SettingExists(section_name, $"IgnoreBasedOnField{index_as_string}"))
            {
               _logger.LogDebug($"Upgrading OMR Group #{index} ignore settings");

               // The stored field number is 1-based, and 0 means no field.
               int ignore_based_on_field = _config.GetSetting(section_name, $"IgnoreBasedOnField{index_as_string}", 0);
               bool ignore_when_field_blank = _config.GetSetting(section_name, $"IgnoreWhenFieldIsBlank{index_as_string}", false);

               // Any actions loaded normally are discarded once legacy ignore keys exist, even
               // when the field number is 0 and no action is added.
               omr_group.ProcessActions.Clear();

               if (ignore_based_on_field > 0)
               {
                  FieldProcessActionConfiguration action_1 = new FieldProcessActionConfiguration();

                  // Legacy INI only supported one action and only when the group was ignored, so we don't need to convert any options other than the indexing
                  action_1.ActionType = FieldActionTypes.GroupValueProcessing; //Item #1 - Ignore Group
                  // This converts the 1-based field number to a 0-based index. Field 3 becomes
                  // source index 2.
                  action_1.LeftSourceIndex = ignore_based_on_field - 1;
                  action_1.LeftStaticValue = string.Empty;
                  // "Blank" maps to IsEmpty and anything else to IsNotEmpty. The comparison uses
                  // only the left side.
                  action_1.ComparisonType = ignore_when_field_blank
                     ? ProcessActionComparisons.IsEmpty
                     : ProcessActionComparisons.IsNotEmpty;
                  // A right index of -1 with an empty static value means no right operand.
                  action_1.RightSourceIndex = -1;
                  action_1.RightStaticValue = string.Empty;

                  omr_group.ProcessActions.Add(action_1);
               }

               // The ignore keys are removed only inside this branch, which runs only when
               // IgnoreBasedOnField is present.
               _config.RemoveSetting(section_name, $"IgnoreBasedOnField{index_as_string}");
               _config.RemoveSetting(section_name, $"IgnoreWhenFieldIsBlank{index_as_string}");
            }
         }

         return result;
      }

      private RemoveObjectResult RemoveKfiOmrGroup(int index, string section_name)
      {
         RemoveObjectResult result = new RemoveObjectResult();
         string index_as_string = index.ToString(); // no culture support, indexes do not use it

         // These must match the keys Serialise writes for one group, so a removed group leaves no
         // stray keys behind.
         _config.RemoveSetting(section_name, $"ConfirmHits{index_as_string}");
         _config.RemoveSetting(section_name, $"ExpectedGroupAnswer{index_as_string}");
         _config.RemoveSetting(section_name, $"GroupZoneBottom{index_as_string}");
         _config.RemoveSetting(section_name, $"GroupZoneLeft{index_as_string}");
         _config.RemoveSetting(section_name, $"GroupZonePageNumber{index_as_string}");
         _config.RemoveSetting(section_name, $"GroupZoneRight{index_as_string}");
         _config.RemoveSetting(section_name, $"GroupZoneTop{index_as_string}");
         _config.RemoveSetting(section_name, $"OMRGroupMembers{index_as_string}");
         _config.RemoveSetting(section_name, $"OmrName{index_as_string}");
         _config.RemoveSetting(section_name, $"ReplaceGroupOutputWithNAValues{index_as_string}");
         _config.RemoveSetting(section_name, $"ValidHits{index_as_string}");
         _config.RemoveSetting(section_name, $"ValueValidation{index_as_string}");
         // Nested: Process Actions
         result.CombineWith(RemoveAllFieldProcessActions(index_as_string, section_name));

         return result;
      }

      internal SerialiseResult Serialise(List<KfiOmrGroupConfiguration> omr_groups, string parent_section_name)
      {
         SerialiseResult result = new SerialiseResult();

         // The count key lives in the groups section, not in the parent section.
         string count_key = KFI_OMR_COUNT_KEY;
         string section_name = KfiOmrGroupsSectionName(parent_section_name);

         // Find how many Omr groups are in the existing settings
         int existing_omr_group_count = _config.GetSetting(section_name, count_key, 0);

         // Work out the how many OMR Groups were setup
         int max_omr_group_count = omr_groups?.Count ?? 0;

         // Remove all unwanted groups
         while (existing_omr_group_count > max_omr_group_count)
         {
            // Decrementing first turns the count into the highest index. A count of 5 trimmed to 3
            // removes indexes 4 and 3.
            existing_omr_group_count--;
            RemoveObjectResult remove_result = RemoveKfiOmrGroup(existing_omr_group_count, section_name);
            result.ErrorMessages.AddRange(remove_result.ErrorMessages);
         }

         // Save out the OMR group count
         _config.SaveChangedSetting(section_name, count_key, 0, max_omr_group_count);


         // Save out all OMR groups
         for (int i = 0; i < max_omr_group_count; i++)
         {
            // The groups are written after the trim, so indexes 0 to count-1 are rewritten and
            // nothing above them remains.
            result.CombineWith(Serialise(omr_groups[i], i, section_name));
         }

         return result;
      }

      internal DeserialiseResult Deserialise(List<KfiOmrGroupConfiguration> omr_groups, string parent_section_name, PrimaryMetaSettings parent_meta)
      {
         DeserialiseResult result = new DeserialiseResult();

         string count_key = KFI_OMR_COUNT_KEY;
         string section_name = KfiOmrGroupsSectionName(parent_section_name);

         // Check to see if any omr groups are defined
         int omr_count = _config.GetSetting(section_name, count_key, 0);

         // Create the precise amount of KFI_OCR_Group configuration objects for use later
         // NOTE: Upgraded INIs may not have any groups, so do not use a for loop that assumes there would be groups
         omr_groups.AddRange(Enumerable.Range(0, omr_count).Select(i => new KfiOmrGroupConfiguration()));

         // Deserialise KFI OCR Group configurations next
         for (int i = 0; i < omr_groups.Count; i++)
         {
            result.CombineWith(Deserialise(omr_groups[i], i, section_name, parent_meta));
         }

         if (parent_meta.NeedsUpgrade)
         {
            // The list upgrade runs after the new-section read, and it only adds groups when that
            // section has no count.
            result.CombineWith(UpgradeSettings(omr_groups, parent_section_name, parent_meta));
         }

         return result;
      }

      private RemoveObjectResult RemoveAllKfiOmrGroups(string parent_section_name)
      {
         RemoveObjectResult result = new RemoveObjectResult();

         string parent_section_name_with_omr = KfiOmrGroupsSectionName(parent_section_name);

         // Delete entire groups section all at once - old RemoveKfiOmrGroup() used some methods we no longer support
         _config.DeleteSection(parent_section_name_with_omr);

         return result;
      }

      private DeserialiseResult UpgradeSettings(List<KfiOmrGroupConfiguration> omr_groups, string parent_section_name, PrimaryMetaSettings parent_meta)
      {
         DeserialiseResult result = new DeserialiseResult();

         string section_name = KfiOmrGroupsSectionName(parent_section_name);

         _logger.LogDebug($"Checking if any OMR Groups setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

         if (parent_meta.BuildVersion < 3174)
         {
            // Before 3211.18 -- users could disable & set v3 not-supported configurations against v2 -- this has been cause plenty of issues for us.
            // Decided to convert the v2-supported options to v3 options to allow those users to migrate without issue.
            int existing_count = 0;
            // Legacy groups are read only if the groups section has no count. Otherwise the groups
            // loaded from it are kept.
            if (_config.SettingExists(section_name, KFI_OMR_COUNT_KEY) == false)
            {
               // In the middle format the count sat in the parent section itself.
               if (_config.SettingExists(parent_section_name, KFI_OMR_COUNT_KEY))
               {
                  // Setting was technically valid in strip 1570 to 2850 according to syncrosite (2791)
                  existing_count = _config.GetSetting(parent_section_name, KFI_OMR_COUNT_KEY, 0);
               }
               else
               {
                  // Setting was valid on strips prior to 1570, this duplicates classic INI loading logic
                  int test_index = 0;
                  // The scan stops at the first missing index. A group counts only if its member
                  // text is non-empty after removing double quotes. Members "1,2", "\"\"", "3"
                  // give 3, while "1,2", "3", "\"\"" give 2.
                  while (_config.SettingExists(parent_section_name, $"OmrGroupMembers{test_index}"))
                  {
                     existing_count = String.IsNullOrEmpty(_config.GetSetting(parent_section_name, $"OmrGroupMembers{test_index}", String.Empty)?.Replace("\"", String.Empty)) ? existing_count : test_index + 1;
                     test_index++;
                  }
               }

               // Create the precise amount of KFI_OCR_Group configuration objects for use later
               // NOTE: Upgraded INIs may not have any groups, so do not use a for loop that assumes there would be groups
               omr_groups.AddRange(Enumerable.Range(0, existing_count).Select(i => new KfiOmrGroupConfiguration()));

               // Deserialise KFI OCR Groups as normal
               for (int i = 0; i < omr_groups.Count; i++)
               {
                  // These groups are read from the parent section with their old keys. Because
                  // NeedsUpgrade is set, each one also goes through the per-group upgrade. A later
                  // Serialise writes them to the groups section.
                  result.CombineWith(Deserialise(omr_groups[i], i, parent_section_name, parent_meta));
               }
            }

            // The parent count key is removed even when the groups section already existed.
            _config.RemoveSetting(parent_section_name, KFI_OMR_COUNT_KEY);
            // This uses the count found in the parent section. It stays 0 when the groups section
            // already had a count, so no parent keys are removed then.
            int existing_groups_count = existing_count;
            while (existing_groups_count > 0)
            {
               existing_groups_count--;
               // The old group keys are removed from the parent section, including each group's
               // process actions. The values were already read above.
               result.ErrorMessages.AddRange(RemoveKfiOmrGroup(existing_groups_count,
                  parent_section_name).ErrorMessages);
            }
         }

         return result;
      }

      #endregion
   }
}
