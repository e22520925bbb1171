/*
 * Fills one KFI field object, passed in by the caller, from INI-style settings and returns a
 * DeserialiseResult built from the nested reads. The method first chooses the section and a key
 * suffix. With an index, keys carry that index and are read from the field's own section; older
 * files that lack the field's IndexName key there are read from the KFI section instead. With no
 * index, bare keys are read from the default field section. It then reads each scalar property
 * through _config, passing the matching _defaultKfiField value as the default. Next it hands
 * nested references, lists and data-source settings to other deserialisers and merges their
 * results, and finally calls UpgradeSettings when the parent meta asks for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using Newtonsoft.Json;

namespace PriraTor.Settings.Serialisers.IniSerialisers {
    //  Field Handling
    public partial class IniSerialiser {
        /// <summary>
        /// Deserialise the settings of a single KFI field, either from its indexed field section or from the default field section.
        /// </summary>
        internal DeserialiseResult Deserialise(KfiFieldConfiguration field, Int32? index, string kfi_name, PrimaryMetaSettings parent_meta) {
            // The scalar reads below never touch this object. Only the nested deserialisers and
            // UpgradeSettings feed it through CombineWith, so it reports on those parts alone. The
            // field itself is the real output and is changed in place.
            var result = new DeserialiseResult();

            // Both values start empty and each branch of the if below overwrites them.
            // designer_section names the section that every read in this method uses.
            // designer_index is appended to every key name, so index 3 turns "IndexName" into
            // "IndexName3".
            var designer_section = string.Empty;
            var designer_index = string.Empty;
            // A present index means a specific field stored under numbered keys. A null index
            // means the KFI's default field template, stored under unnumbered keys in its own
            // section.
            if (index.HasValue) {
                // Zero is allowed and only negative values are rejected. The throw happens before
                // any property is assigned, so a rejected call leaves the field exactly as the
                // caller passed it. The message includes both the bad index and the KFI name.
                if (index.Value < 0) throw new ArgumentException($"Deserialisation failed - Invalid field index of '{index.Value}' for KFI '{kfi_name}'", nameof(index));
                // Index is only written on this path. When the default field is read, field.Index
                // keeps whatever value the caller's object already held.
                field.Index = index.Value;
                // Negative values are excluded above, so the suffix is a plain run of digits with
                // no sign. For example, 12 gives "12", and keys become "IndexName12",
                // "IndexLength12" and so on.
                designer_index = index.Value.ToString();

                // The migration check after this line looks only for the "IndexName" key with this
                // suffix in the field section. If the file's BuildVersion is 3174 or later, the
                // field section is always used, even if it has no keys at all. When the switch to
                // the KFI section happens, the suffix is still kept, so field 3 reads "IndexName3"
                // from the shared KFI section. Every later read, including the nested ones, uses
                // whichever section was chosen here.
                designer_section = KfiFieldSectionName(index.Value, kfi_name);
                //  Backwards compatibility hack for existing Kfis that need to have their fields migrated. Old source of truth was KFI field sections
                if (parent_meta.BuildVersion < 3174 &&
                    !_config.SettingExists(designer_section, "IndexName" + designer_index))
                    designer_section = KfiSectionName(kfi_name);
            }
            else {
                // The default field path reads keys with no suffix, such as "IndexName" and
                // "IndexLength", from the section that DefaultKfiFieldSectionName gives for this
                // KFI. No build-version check applies here.
                designer_section = DefaultKfiFieldSectionName(kfi_name);
                designer_index = string.Empty;
            }

            #region Mandatory scalar properties

            // Each key is the literal string plus designer_index. The string is what stored files
            // contain, and it often differs from the property name, sometimes with an "Index" or
            // "IndexKfi" prefix. Renaming a property must therefore leave its key text unchanged.
            // The trailing type notes on some lines are informal and do not always match the code,
            // so go by the casts.
            field.AcceptNonListEntry = _config.GetSetting(designer_section, "IndexAcceptNonListEntry" + designer_index, _defaultKfiField.AcceptNonListEntry); //int
            field.ActivateAddZonePen = _config.GetSetting(designer_section, "ActivateAddZonePen" + designer_index, _defaultKfiField.ActivateAddZonePen);
            field.AdhocSelectionDelimiter = _config.GetSetting(designer_section, "AdhocSelectionDelimiter" + designer_index, _defaultKfiField.AdhocSelectionDelimiter);
            field.AdjustBrightnessIntensity = _config.GetSetting(designer_section, "AdjustBrightnessIntensity" + designer_index, _defaultKfiField.AdjustBrightnessIntensity); //int
            // The key here is "IndexKfiAllowFieldValidationOverride", not the property name. Files
            // written with this key are only found if the text stays exactly as it is.
            field.AllowFieldValidationOverride = _config.GetSetting(designer_section, "IndexKfiAllowFieldValidationOverride" + designer_index, _defaultKfiField.AllowFieldValidationOverride);
            field.AllowMultipleAdhocSelections = _config.GetSetting(designer_section, "AllowMultipleAdhocSelections" + designer_index, _defaultKfiField.AllowMultipleAdhocSelections);
            field.AlternativeEdrms = _config.GetSetting(designer_section, "AlternativeEdrms" + designer_index, _defaultKfiField.AlternativeEdrms);
            // For enum properties, the default is cast to Int32, read as a number, and cast back.
            // A C# enum cast does not check that the value is defined, so an unknown number in the
            // file becomes an enum value that has no named member.
            field.AutoBrowseIntegration = (AutoBrowseIntegrationWhen)_config.GetSetting(designer_section, "AutoBrowseIntegration" + designer_index, (Int32)_defaultKfiField.AutoBrowseIntegration); //AutoBrowseIntegrationWhen
            field.AutoCompleteDate = _config.GetSetting(designer_section, "AutoCompleteDate" + designer_index, _defaultKfiField.AutoCompleteDate);
            field.AutoDropDown = _config.GetSetting(designer_section, "AutoDropDown" + designer_index, _defaultKfiField.AutoDropDown);
            field.AutoMergeOrphans = _config.GetSetting(designer_section, "AutoMergeOrphans" + designer_index, _defaultKfiField.AutoMergeOrphans);
            // The key speaks of a zone ("IndexKfiAutoMoveToNextZone") while the property speaks of
            // a field. The stored key keeps the zone wording.
            field.AutoMoveToNextField = _config.GetSetting(designer_section, "IndexKfiAutoMoveToNextZone" + designer_index, _defaultKfiField.AutoMoveToNextField);
            // Unlike most enum-like properties, this one has no Int32 round trip. The GetSetting
            // overload is chosen by the declared type of the default passed in, so the storage
            // form follows that overload rather than the integer pattern used elsewhere.
            field.AutoSubmitDocumentWhen = _config.GetSetting(designer_section, "AutoSubmitDocumentWhen" + designer_index, _defaultKfiField.AutoSubmitDocumentWhen); //Enum
            // This uses the same ChecksumValidationTypes integer round trip as ChecksumValidation
            // further down, but under its own "Barcode" key, so the two settings are independent.
            field.BarcodeChecksumValidation = (ChecksumValidationTypes)_config.GetSetting(designer_section, "BarcodeChecksumValidation" + designer_index, (Int32)_defaultKfiField.BarcodeChecksumValidation); //ChecksumValidationTypes
            field.BarcodeIgnoreMissingCode39StartStop = _config.GetSetting(designer_section, "BarcodeIgnoreMissingCode39StartStop" + designer_index, _defaultKfiField.BarcodeIgnoreMissingCode39StartStop);
            field.BarcodeIndex = _config.GetSetting(designer_section, "BarcodeIndex" + designer_index, _defaultKfiField.BarcodeIndex);
            // Several barcode settings, here and in the next lines, keep an "Index" prefix in the
            // key while their neighbours do not. Match the key strings exactly when adding to or
            // reordering this block.
            field.BarcodeLocatedAnywhere = _config.GetSetting(designer_section, "IndexBarcodeLocatedAnywhere" + designer_index, _defaultKfiField.BarcodeLocatedAnywhere);
            field.BarcodeMaskEndColumn = _config.GetSetting(designer_section, "BarcodeMaskEndColumn" + designer_index, _defaultKfiField.BarcodeMaskEndColumn);
            field.BarcodeMaskStartColumn = _config.GetSetting(designer_section, "BarcodeMaskStartColumn" + designer_index, _defaultKfiField.BarcodeMaskStartColumn);
            // The minimum and maximum lengths are read separately. Nothing here checks that the
            // minimum is not greater than the maximum, so an inverted pair is passed through
            // exactly as stored.
            field.BarcodeMaximumLength = _config.GetSetting(designer_section, "IndexBarcodeMaximumLength" + designer_index, _defaultKfiField.BarcodeMaximumLength); //int
            field.BarcodeMinimumLength = _config.GetSetting(designer_section, "IndexBarcodeMinimumLength" + designer_index, _defaultKfiField.BarcodeMinimumLength); //int
            field.BarcodeModuloValue = _config.GetSetting(designer_section, "BarcodeModuloValue" + designer_index, _defaultKfiField.BarcodeModuloValue);
            field.BarcodeModuloWeightingMask = _config.GetSetting(designer_section, "BarcodeModuloWeightingMask" + designer_index, _defaultKfiField.BarcodeModuloWeightingMask);
            field.BarcodeScanDistance = _config.GetSetting(designer_section, "BarcodeScanDistance" + designer_index, _defaultKfiField.BarcodeScanDistance);
            field.BarcodeStartsWith = _config.GetSetting(designer_section, "IndexBarcodeStartsWith" + designer_index, _defaultKfiField.BarcodeStartsWith);
            field.BatchSequenceUpdated = _config.GetSetting(designer_section, "BatchSequenceUpdated" + designer_index, _defaultKfiField.BatchSequenceUpdated);
            field.ColourConversion = _config.GetSetting(designer_section, "ColourConversion" + designer_index, _defaultKfiField.ColourConversion);
            field.BlackoutZoneOn1stOutputFile = _config.GetSetting(designer_section, "IndexBlackoutZoneOn1stOutputFile" + designer_index, _defaultKfiField.BlackoutZoneOn1stOutputFile);
            field.BlackoutZoneOn2ndOutputFile = _config.GetSetting(designer_section, "IndexBlackoutZoneOn2ndOutputFile" + designer_index, _defaultKfiField.BlackoutZoneOn2ndOutputFile);
            field.BrowseExplorerFolder = _config.GetSetting(designer_section, "IndexBrowseExplorerFolder" + designer_index, _defaultKfiField.BrowseExplorerFolder);
            field.BrowseOcrWordList = _config.GetSetting(designer_section, "BrowseOcrWordList" + designer_index, _defaultKfiField.BrowseOcrWordList);
            field.BrowseViaPlugin = _config.GetSetting(designer_section, "BrowseViaPlugin" + designer_index, _defaultKfiField.BrowseViaPlugin);
            field.CaptureOcrWords = _config.GetSetting(designer_section, "CaptureOcrWords" + designer_index, _defaultKfiField.CaptureOcrWords);
            // The key is "IndexKfiRemoveZoneCharacters". The input-side counterpart,
            // InputCharactersToRemove, further down, uses "IndexKfiRemoveZoneInputCharacters", so
            // the two must not be confused.
            field.CharactersToRemove = _config.GetSetting(designer_section, "IndexKfiRemoveZoneCharacters" + designer_index, _defaultKfiField.CharactersToRemove);
            field.ChecksumValidation = (ChecksumValidationTypes)_config.GetSetting(designer_section, "ChecksumValidation" + designer_index, (Int32)_defaultKfiField.ChecksumValidation); //ChecksumValidationTypes
            field.ColourBlueEnd = _config.GetSetting(designer_section, "ColourBlueEnd" + designer_index, _defaultKfiField.ColourBlueEnd);
            field.ColourBlueReplace = _config.GetSetting(designer_section, "ColourBlueReplace" + designer_index, _defaultKfiField.ColourBlueReplace);
            field.ColourBlueStart = _config.GetSetting(designer_section, "ColourBlueStart" + designer_index, _defaultKfiField.ColourBlueStart);
            // The dropout type is read as an integer-backed enum. The red, green and blue start,
            // end and replace values around it are read one key per channel, each with its own
            // default.
            field.ColourDropoutType = (ColourDropoutTypes)_config.GetSetting(designer_section, "ColourDropoutType" + designer_index, (Int32)_defaultKfiField.ColourDropoutType); //ColourDropoutTypes
            field.ColourGreenEnd = _config.GetSetting(designer_section, "ColourGreenEnd" + designer_index, _defaultKfiField.ColourGreenEnd);
            field.ColourGreenReplace = _config.GetSetting(designer_section, "ColourGreenReplace" + designer_index, _defaultKfiField.ColourGreenReplace);
            field.ColourGreenStart = _config.GetSetting(designer_section, "ColourGreenStart" + designer_index, _defaultKfiField.ColourGreenStart);
            field.ColourRedEnd = _config.GetSetting(designer_section, "ColourRedEnd" + designer_index, _defaultKfiField.ColourRedEnd);
            field.ColourRedReplace = _config.GetSetting(designer_section, "ColourRedReplace" + designer_index, _defaultKfiField.ColourRedReplace);
            field.ColourRedStart = _config.GetSetting(designer_section, "ColourRedStart" + designer_index, _defaultKfiField.ColourRedStart);
            // This is the only scalar here whose default does not come from _defaultKfiField. The
            // raw string is read with string.Empty as the default and then passed to
            // ColourLevelIntensity.Parse, so a missing key gives Parse's result for an empty
            // string rather than the default field's value.
            field.ColourLevelIntensity = ColourLevelIntensity.Parse(_config.GetSetting(designer_section, "ColourLevelIntensity" + designer_index, string.Empty));
            field.CombRemovalHeight = _config.GetSetting(designer_section, "CombRemovalHeight" + designer_index, _defaultKfiField.CombRemovalHeight); //int
            field.CombRemovalSpacing = _config.GetSetting(designer_section, "CombRemovalSpacing" + designer_index, _defaultKfiField.CombRemovalSpacing); //int
            field.CombRemovalThickness = _config.GetSetting(designer_section, "CombRemovalThickness" + designer_index, _defaultKfiField.CombRemovalThickness); //int
            field.ComparisonValidationOperator = _config.GetSetting(designer_section, "ComparisonValidationOperator" + designer_index, _defaultKfiField.ComparisonValidationOperator);
            field.ComparisonValidationToFieldValue = _config.GetSetting(designer_section, "ComparisonValidationToFieldValue" + designer_index, _defaultKfiField.ComparisonValidationToFieldValue);
            field.ConnectorBrowseActionId = _config.GetSetting(designer_section, "ConnectorBrowseActionId" + designer_index, _defaultKfiField.ConnectorBrowseActionId);
            field.ConnectorValidationActionId = _config.GetSetting(designer_section, "ConnectorValidationActionId" + designer_index, _defaultKfiField.ConnectorValidationActionId);
            field.CustomCharacterFilterValues = _config.GetSetting(designer_section, "CustomCharacterFilterValues" + designer_index, _defaultKfiField.CustomCharacterFilterValues);
            field.CustomExtractCharacters = _config.GetSetting(designer_section, "CustomExtractCharacters" + designer_index, _defaultKfiField.CustomExtractCharacters);
            // DateMask is stored as "IndexDateMask". OutputDateMask, further down, uses a separate
            // key with no prefix.
            field.DateMask = _config.GetSetting(designer_section, "IndexDateMask" + designer_index, _defaultKfiField.DateMask);
            field.DefaultCursorLocation = (CursorLocations)_config.GetSetting(designer_section, "DefaultCursorLocation" + designer_index, (Int32)_defaultKfiField.DefaultCursorLocation); //CursorLocations
            // The key is "IndexDefault", not "DefaultValue". ListDefaultValue uses a different
            // key, "IndexListDefaultValue", so the two defaults are kept apart.
            field.DefaultValue = _config.GetSetting(designer_section, "IndexDefault" + designer_index, _defaultKfiField.DefaultValue);
            field.DictionaryName = _config.GetSetting(designer_section, "DictionaryName" + designer_index, _defaultKfiField.DictionaryName);
            field.DisableDataEntry = _config.GetSetting(designer_section, "IndexKfiDisableDataEntry" + designer_index, _defaultKfiField.DisableDataEntry);
            field.DiscoveryConfidenceThreshold = _config.GetSetting(designer_section, "DiscoveryConfidenceThreshold" + designer_index, _defaultKfiField.DiscoveryConfidenceThreshold);
            field.DiscoveryLanguage = _config.GetSetting(designer_section, "DiscoveryLanguage" + designer_index, _defaultKfiField.DiscoveryLanguage);
            // Like AutoSubmitDocumentWhen, this enum-like value is read without the Int32 cast, so
            // it relies on the GetSetting overload that matches its default's declared type.
            field.DiscoveryMatchReturnMode = _config.GetSetting(designer_section, "DiscoveryMatchReturnMode" + designer_index, _defaultKfiField.DiscoveryMatchReturnMode); //Enum
            field.DiscoveryProfileSetName = _config.GetSetting(designer_section, "DiscoveryProfileSetName" + designer_index, _defaultKfiField.DiscoveryProfileSetName);
            field.DiscoveryProfileSetUid = _config.GetSetting(designer_section, "DiscoveryProfileSetUid" + designer_index, _defaultKfiField.DiscoveryProfileSetUid);
            // This is stored as the integer form of PaperSizes and is cast back without a range
            // check.
            field.DiscoverySkipPagesLargerThan = (PaperSizes)_config.GetSetting(designer_section, "DiscoverySkipPagesLargerThan" + designer_index, (Int32)_defaultKfiField.DiscoverySkipPagesLargerThan); //PaperSizes
            field.DiscoveryUseCache = _config.GetSetting(designer_section, "DiscoveryUseCache" + designer_index, _defaultKfiField.DiscoveryUseCache);
            field.DiscoveryUseOptimisticPageSearch = _config.GetSetting(designer_section, "DiscoveryUseOptimisticPageSearch" + designer_index, _defaultKfiField.DiscoveryUseOptimisticPageSearch);
            field.DiscoveryUsePdfTextOnly = _config.GetSetting(designer_section, "DiscoveryUsePdfTextOnly" + designer_index, _defaultKfiField.DiscoveryUsePdfTextOnly);
            field.DisplayAllowWrapping = _config.GetSetting(designer_section, "DisplayAllowWrapping" + designer_index, _defaultKfiField.DisplayAllowWrapping);
            field.DisplayIndentCount = _config.GetSetting(designer_section, "DisplayIndentCount" + designer_index, _defaultKfiField.DisplayIndentCount);
            field.DisplayLength = _config.GetSetting(designer_section, "DisplayLength" + designer_index, _defaultKfiField.DisplayLength);
            field.DisplayTextRowCount = _config.GetSetting(designer_section, "DisplayTextRowCount" + designer_index, _defaultKfiField.DisplayTextRowCount);
            field.EditZoneImageInSecondaryViewer = _config.GetSetting(designer_section, "EditZoneImageInSecondaryViewer" + designer_index, _defaultKfiField.EditZoneImageInSecondaryViewer);
            field.EnableComparisonValidation = _config.GetSetting(designer_section, "EnableComparisonValidation" + designer_index, _defaultKfiField.EnableComparisonValidation);
            field.EnableConditionalProcessing = _config.GetSetting(designer_section, "EnableConditionalProcessing" + designer_index, _defaultKfiField.EnableConditionalProcessing);
            field.EnableDotMatrix = _config.GetSetting(designer_section, "EnableDotMatrix" + designer_index, _defaultKfiField.EnableDotMatrix);
            // The ODBC lookup and validation switches keep the "IndexKfi" prefix. The output
            // statement switch three lines below does not.
            field.EnableOdbcLookup = _config.GetSetting(designer_section, "IndexKfiEnableOdbcLookup" + designer_index, _defaultKfiField.EnableOdbcLookup);
            field.EnableOdbcValidation = _config.GetSetting(designer_section, "IndexKfiEnableOdbcValidation" + designer_index, _defaultKfiField.EnableOdbcValidation);
            // The key spells "ODBC" in capitals while the property uses "Odbc". The key text must
            // stay as written, and so must the capitalised "ODBCValidationErrorSubstitutionText"
            // key used for the companion text further down.
            field.EnableOdbcValidationErrorSubstitutionText = _config.GetSetting(designer_section, "EnableODBCValidationErrorSubstitutionText" + designer_index, _defaultKfiField.EnableOdbcValidationErrorSubstitutionText);
            field.EnableOutputOdbcStatement = _config.GetSetting(designer_section, "EnableOutputOdbcStatement" + designer_index, _defaultKfiField.EnableOutputOdbcStatement);
            field.EnablePluginValidation = _config.GetSetting(designer_section, "EnablePluginValidation" + designer_index, _defaultKfiField.EnablePluginValidation);
            field.EnablePositionIsRelativeTo = _config.GetSetting(designer_section, "EnablePositionIsRelativeTo" + designer_index, _defaultKfiField.EnablePositionIsRelativeTo);
            field.EnableZoneDeskew = _config.GetSetting(designer_section, "EnableZoneDeskew" + designer_index, _defaultKfiField.EnableZoneDeskew);
            field.EnableZoneDespeckle = _config.GetSetting(designer_section, "IndexEnableZoneDespeckle" + designer_index, _defaultKfiField.EnableZoneDespeckle);
            field.EnableZoneEnhancementThicker = _config.GetSetting(designer_section, "IndexEnableZoneEnhancementThicker" + designer_index, _defaultKfiField.EnableZoneEnhancementThicker);
            field.EnableZoneEnhancementThinner = _config.GetSetting(designer_section, "IndexEnableZoneEnhancementThinner" + designer_index, _defaultKfiField.EnableZoneEnhancementThinner);
            field.EnableZoneRemoveCombs = _config.GetSetting(designer_section, "IndexEnableZoneRemoveCombs" + designer_index, _defaultKfiField.EnableZoneRemoveCombs);
            field.EnableZoneRemoveLines = _config.GetSetting(designer_section, "IndexEnableZoneRemoveLines" + designer_index, _defaultKfiField.EnableZoneRemoveLines);
            field.EnableZoneSmoothing = _config.GetSetting(designer_section, "EnableZoneSmoothing" + designer_index, _defaultKfiField.EnableZoneSmoothing);
            // The string list overload is chosen by casting _defaultKfiFieldEnhancementOrder to
            // IList<string>. Null or empty entries are dropped, and each remaining entry goes
            // through int.Parse and a cast to FieldEnhancements, keeping the stored order. For
            // example, "2", "", "0" becomes enhancements 2 then 0. A non-numeric or out-of-range
            // entry makes int.Parse throw, and the exception leaves Deserialise with the earlier
            // properties already assigned.
            field.EnhancementOrder = _config.GetSetting(designer_section, "EnhancementOrder" + designer_index, (IList<string>)_defaultKfiFieldEnhancementOrder).Where(se => !string.IsNullOrEmpty(se)).Select(se => (FieldEnhancements)int.Parse(se)).ToList();
            field.EnhancementThickerCustomValues = _config.GetSetting(designer_section, "EnhancementThickerCustomValues" + designer_index, _defaultKfiField.EnhancementThickerCustomValues);
            field.EnhancementThinnerCustomValues = _config.GetSetting(designer_section, "EnhancementThinnerCustomValues" + designer_index, _defaultKfiField.EnhancementThinnerCustomValues);
            field.EraseValueIfConfidenceLessThan = _config.GetSetting(designer_section, "EraseValueIfConfidenceLessThan" + designer_index, _defaultKfiField.EraseValueIfConfidenceLessThan);
            field.EraseValueIfLengthLessThan = _config.GetSetting(designer_section, "EraseValueIfLengthLessThan" + designer_index, _defaultKfiField.EraseValueIfLengthLessThan);
            field.ErrorSubstitutionText = _config.GetSetting(designer_section, "ErrorSubstitutionText" + designer_index, _defaultKfiField.ErrorSubstitutionText);
            // This is the only read that goes through GetPathSetting, and it receives _logger. The
            // exception folder is handled by that path-specific read rather than the plain
            // GetSetting overloads.
            field.ExceptionFolder = _config.GetPathSetting(designer_section, "ExceptionFolder" + designer_index, _defaultKfiField.ExceptionFolder, _logger);
            field.ExceptionOutputFiles = (KfiExceptionFiles)_config.GetSetting(designer_section, "ExceptionOutputFiles" + designer_index, (Int32)_defaultKfiField.ExceptionOutputFiles); //KfiExceptionFiles
            field.ExpandZoneImageToWholePage = _config.GetSetting(designer_section, "IndexExpandZoneImageToWholePage" + designer_index, _defaultKfiField.ExpandZoneImageToWholePage);
            field.ExpectedFieldAnswer = _config.GetSetting(designer_section, "ExpectedFieldAnswer" + designer_index, _defaultKfiField.ExpectedFieldAnswer);
            field.ExtractItem = _config.GetSetting(designer_section, "IndexExtractItem" + designer_index, _defaultKfiField.ExtractItem);
            // The trailing note says int, but the code casts the stored integer to
            // ExtractPdfTextModes. The default goes through the same Int32 round trip.
            field.ExtractPdfText = (ExtractPdfTextModes)_config.GetSetting(designer_section, "ExtractPdfText" + designer_index, (Int32)_defaultKfiField.ExtractPdfText); //int
            // FieldSequenceNumber is a plain numeric read. Nothing here compares it with other
            // fields' numbers, so duplicates across fields are kept as stored.
            field.FieldSequenceNumber = _config.GetSetting(designer_section, "FieldSequenceNumber" + designer_index, _defaultKfiField.FieldSequenceNumber); //Int
            field.FieldToAddToReusePreviousValue = _config.GetSetting(designer_section, "FieldToAddToReusePreviousValue" + designer_index, _defaultKfiField.FieldToAddToReusePreviousValue);
            field.FillZeros = _config.GetSetting(designer_section, "IndexFillZeros" + designer_index, _defaultKfiField.FillZeros);
            field.Format = _config.GetSetting(designer_section, "IndexFormat" + designer_index, _defaultKfiField.Format);
            field.GridAutoProcess = _config.GetSetting(designer_section, "GridAutoProcess" + designer_index, _defaultKfiField.GridAutoProcess);
            field.GridBottomWhitespace = _config.GetSetting(designer_section, "GridBottomWhitespace" + designer_index, _defaultKfiField.GridBottomWhitespace);
            // Casting the default to IList<string> picks the list-reading overload. The same cast
            // is used for every regex list in this block and for GridHeaderKeywords,
            // InputReplaceRegex and OutputReplaceRegex.
            field.GridCurrencyReplaceRegexes = _config.GetSetting(designer_section, "GridCurrencyReplaceRegexes" + designer_index, (IList<string>)_defaultKfiField.GridCurrencyReplaceRegexes);
            field.GridDataFontScale = _config.GetSetting(designer_section, "GridDataFontScale" + designer_index, _defaultKfiField.GridDataFontScale);
            field.GridDataRowsInclusionMode = (GridDataInclusionModes)_config.GetSetting(designer_section, "GridDataRowsInclusionMode" + designer_index, (Int32)_defaultKfiField.GridDataRowsInclusionMode); //Enum
            field.GridDateReplaceRegexes = _config.GetSetting(designer_section, "GridDateReplaceRegexes" + designer_index, (IList<string>)_defaultKfiField.GridDateReplaceRegexes);
            field.GridDecimalReplaceRegexes = _config.GetSetting(designer_section, "GridDecimalReplaceRegexes" + designer_index, (IList<string>)_defaultKfiField.GridDecimalReplaceRegexes);
            field.GridDefaultFilterTag = _config.GetSetting(designer_section, "GridDefaultFilterTag" + designer_index, _defaultKfiField.GridDefaultFilterTag);
            // The grid prompt output is a named reference kept under two keys, a Name key and a
            // Uid key, each with the field suffix. _namedObjectReferenceIniSerialiser reads them
            // together, and the default field's reference is passed as the fallback.
            field.GridDefaultPromptOutput = _namedObjectReferenceIniSerialiser.Deserialise(designer_section, "GridDefaultPromptOutputName" + designer_index, "GridDefaultPromptOutputUid" + designer_index, _defaultKfiField.GridDefaultPromptOutput);
            field.GridFilterMode = (GridFilterSources)_config.GetSetting(designer_section, "GridFilterMode" + designer_index, (Int32)_defaultKfiField.GridFilterMode); //Enum
            field.GridForceValidationFixes = _config.GetSetting(designer_section, "GridForceValidationFixes" + designer_index, _defaultKfiField.GridForceValidationFixes);
            field.GridHeaderKeywords = _config.GetSetting(designer_section, "GridHeaderKeywords" + designer_index, (IList<string>)_defaultKfiField.GridHeaderKeywords);
            field.GridHighlightHighConfOcr = _config.GetSetting(designer_section, "GridHighlightHighConfOcr" + designer_index, _defaultKfiField.GridHighlightHighConfOcr);
            field.GridInputDefaultName = _config.GetSetting(designer_section, "GridInputDefaultName" + designer_index, _defaultKfiField.GridInputDefaultName);
            field.GridIntegerReplaceRegexes = _config.GetSetting(designer_section, "GridIntegerReplaceRegexes" + designer_index, (IList<string>)_defaultKfiField.GridIntegerReplaceRegexes);
            field.GridMaxColumnCharacters = _config.GetSetting(designer_section, "GridMaxColumnCharacters" + designer_index, _defaultKfiField.GridMaxColumnCharacters); //int
            // The minimum and maximum page counts are read independently. No ordering between them
            // is enforced here.
            field.GridMaxPageCount = _config.GetSetting(designer_section, "GridMaxPageCount" + designer_index, _defaultKfiField.GridMaxPageCount);
            field.GridMinPageCount = _config.GetSetting(designer_section, "GridMinPageCount" + designer_index, _defaultKfiField.GridMinPageCount);
            field.GridOutputColumnDelimiter = _config.GetSetting(designer_section, "GridOutputColumnDelimiter" + designer_index, _defaultKfiField.GridOutputColumnDelimiter);
            field.GridOutputFormat = (GridFileFormats)_config.GetSetting(designer_section, "GridOutputFormat" + designer_index, (Int32)_defaultKfiField.GridOutputFormat); //Enum
            field.GridOutputHeaderNames = _config.GetSetting(designer_section, "GridOutputHeaderNames" + designer_index, _defaultKfiField.GridOutputHeaderNames);
            field.GridOutputRemoveRowDelimiters = _config.GetSetting(designer_section, "GridOutputRemoveRowDelimiters" + designer_index, _defaultKfiField.GridOutputRemoveRowDelimiters);
            field.GridOutputRowDelimiter = _config.GetSetting(designer_section, "GridOutputRowDelimiter" + designer_index, _defaultKfiField.GridOutputRowDelimiter);
            field.GridOutputRowsOnNewLine = _config.GetSetting(designer_section, "GridOutputRowsOnNewLine" + designer_index, _defaultKfiField.GridOutputRowsOnNewLine);
            field.GridOutputSeparateFileName = _config.GetSetting(designer_section, "GridOutputSeparateFileName" + designer_index, _defaultKfiField.GridOutputSeparateFileName);
            field.GridOutputSeparateFilePath = _config.GetSetting(designer_section, "GridOutputSeparateFilePath" + designer_index, _defaultKfiField.GridOutputSeparateFilePath);
            field.GridOutputToSeparateFile = _config.GetSetting(designer_section, "GridOutputToSeparateFile" + designer_index, _defaultKfiField.GridOutputToSeparateFile);
            field.GridProfileName = _config.GetSetting(designer_section, "GridProfileName" + designer_index, _defaultKfiField.GridProfileName);
            field.GridProfileUid = _config.GetSetting(designer_section, "GridProfileUid" + designer_index, _defaultKfiField.GridProfileUid);
            field.GridPerformAutoEnhancement = _config.GetSetting(designer_section, "GridPerformAutoEnhancement" + designer_index, _defaultKfiField.GridPerformAutoEnhancement);
            field.GridQuoteOutput = _config.GetSetting(designer_section, "GridQuoteOutput" + designer_index, _defaultKfiField.GridQuoteOutput);
            field.GridSearchArea = (DiscoveryAreas)_config.GetSetting(designer_section, "GridSearchArea" + designer_index, (Int32)_defaultKfiField.GridSearchArea); //Enum
            // This is a flags enum. Combined bits stored as one integer pass through the cast
            // unchanged, so a stored value with several flags set keeps all of them.
            field.GridSecondaryOcrFlags = (SecondaryOcrFlags)_config.GetSetting(designer_section, "GridSecondaryOcrFlags" + designer_index, (Int32)_defaultKfiField.GridSecondaryOcrFlags); //Enum
            field.GridShowNewMapPrompt = _config.GetSetting(designer_section, "GridShowNewMapPrompt" + designer_index, _defaultKfiField.GridShowNewMapPrompt);
            field.GridVisibleSummaryRows = (GridSummaryRowFlags)_config.GetSetting(designer_section, "GridVisibleSummaryRows" + designer_index, (Int32)_defaultKfiField.GridVisibleSummaryRows); //Enum
            field.GridWrapLongText = _config.GetSetting(designer_section, "GridWrapLongText" + designer_index, _defaultKfiField.GridWrapLongText);
            field.HideFieldFromOperator = _config.GetSetting(designer_section, "IndexHideFieldFromOperator" + designer_index, _defaultKfiField.HideFieldFromOperator); //int
            field.HideZoneFromOperator = _config.GetSetting(designer_section, "IndexHideZoneFromOperator" + designer_index, _defaultKfiField.HideZoneFromOperator);
            // The trailing notes mark these three percentages as nullable ints. The GetSetting
            // overload is chosen by the default's type, so a null default picks the nullable form.
            field.HitFillMaximumPercentage = _config.GetSetting(designer_section, "IndexHitFillMaximumPercentage" + designer_index, _defaultKfiField.HitFillMaximumPercentage); //int?
            field.HitFillMinimumPercentage = _config.GetSetting(designer_section, "IndexHitFillMinimumPercentage" + designer_index, _defaultKfiField.HitFillMinimumPercentage); //int?
            field.HitFillQuestionablePercentage = _config.GetSetting(designer_section, "IndexHitFillQuestionablePercentage" + designer_index, _defaultKfiField.HitFillQuestionablePercentage); //int?
            field.HitValue = _config.GetSetting(designer_section, "IndexHitValue" + designer_index, _defaultKfiField.HitValue);
            field.IcrConfidenceThreshold = _config.GetSetting(designer_section, "IndexIcrConfidenceThreshold" + designer_index, _defaultKfiField.IcrConfidenceThreshold);
            // The key is "IndexIcrOcrType" while the property is IcrEngineType. The value is the
            // integer form of IcrEngineTypes.
            field.IcrEngineType = (IcrEngineTypes)_config.GetSetting(designer_section, "IndexIcrOcrType" + designer_index, (Int32)_defaultKfiField.IcrEngineType); //IcrEngineTypes
            field.IcrFieldType = (IcrFieldTypes)_config.GetSetting(designer_section, "IcrFieldType" + designer_index, (Int32)_defaultKfiField.IcrFieldType); //IcrFieldTypes
            field.IcrFieldTypeRegex = _config.GetSetting(designer_section, "IcrFieldTypeRegex" + designer_index, _defaultKfiField.IcrFieldTypeRegex);
            // IcrLanguage is stored under "IcrOcrLanguage". OcrLanguage, further down, uses
            // "OcrXpressLanguage", so each language has its own key.
            field.IcrLanguage = _config.GetSetting(designer_section, "IcrOcrLanguage" + designer_index, _defaultKfiField.IcrLanguage);
            field.IcrMaximumCharacterHeight = _config.GetSetting(designer_section, "IcrMaximumCharacterHeight" + designer_index, _defaultKfiField.IcrMaximumCharacterHeight);
            field.IcrMinimumCharacterHeight = _config.GetSetting(designer_section, "IcrMinimumCharacterHeight" + designer_index, _defaultKfiField.IcrMinimumCharacterHeight);
            field.IcrSegmentationMultipleTextLines = _config.GetSetting(designer_section, "IcrSegmentationMultipleTextLines" + designer_index, _defaultKfiField.IcrSegmentationMultipleTextLines);
            field.IcrSegmentationSplitMergedChars = _config.GetSetting(designer_section, "IcrSegmentationSplitMergedChars" + designer_index, _defaultKfiField.IcrSegmentationSplitMergedChars);
            field.IcrSegmentationSplitOverlappingChars = _config.GetSetting(designer_section, "IcrSegmentationSplitOverlappingChars" + designer_index, _defaultKfiField.IcrSegmentationSplitOverlappingChars);
            field.IcrZoneRecSet = _config.GetSetting(designer_section, "IndexIcrZoneRecSet" + designer_index, _defaultKfiField.IcrZoneRecSet);
            field.IgnoreFieldIfPageIsMissing = _config.GetSetting(designer_section, "IgnoreFieldIfPageIsMissing" + designer_index, _defaultKfiField.IgnoreFieldIfPageIsMissing);
            // ImageFilename is stored as "ZoneImageFilename", next to the other zone image keys,
            // rather than under its property name.
            field.ImageFilename = _config.GetSetting(designer_section, "ZoneImageFilename" + designer_index, _defaultKfiField.ImageFilename);
            field.IncrementPreviousValueBy = _config.GetSetting(designer_section, "IndexKfiIncrementPreviousValueBy" + designer_index, _defaultKfiField.IncrementPreviousValueBy); //int
            field.IncrementSequenceAfterBatch = _config.GetSetting(designer_section, "IncrementSequenceAfterBatch" + designer_index, _defaultKfiField.IncrementSequenceAfterBatch); //int
            field.IncrementSequenceAfterDoc = _config.GetSetting(designer_section, "IncrementSequenceAfterDoc" + designer_index, _defaultKfiField.IncrementSequenceAfterDoc); //int
            field.IncrementValueBy = _config.GetSetting(designer_section, "IndexIncrementValueBy" + designer_index, _defaultKfiField.IncrementValueBy);
            // The case change is an integer-backed CaseChanges value, read with the usual cast
            // round trip.
            field.IndexCase = (CaseChanges)_config.GetSetting(designer_section, "IndexCase" + designer_index, (Int32)_defaultKfiField.IndexCase); //CaseChanges
            field.InputCharactersToRemove = _config.GetSetting(designer_section, "IndexKfiRemoveZoneInputCharacters" + designer_index, _defaultKfiField.InputCharactersToRemove);
            field.InputReplaceRegex = _config.GetSetting(designer_section, "InputReplaceRegex" + designer_index, (IList<string>)_defaultKfiField.InputReplaceRegex);
            // The input validation mask is stored as "IndexKfiZoneInputValidationMask". It is a
            // separate setting from KfiFieldValidationString, which is read a few lines below.
            field.InputValidationMask = _config.GetSetting(designer_section, "IndexKfiZoneInputValidationMask" + designer_index, _defaultKfiField.InputValidationMask);
            field.IsDate = _config.GetSetting(designer_section, "IndexIsDate" + designer_index, _defaultKfiField.IsDate);
            field.IsDefault = _config.GetSetting(designer_section, "IsDefault" + designer_index, _defaultKfiField.IsDefault);
            field.IsGrid = _config.GetSetting(designer_section, "IsGrid" + designer_index, _defaultKfiField.IsGrid);
            field.IsMandatory = _config.GetSetting(designer_section, "IndexIsMandatory" + designer_index, _defaultKfiField.IsMandatory);
            field.IsNumeric = _config.GetSetting(designer_section, "IndexIsNumeric" + designer_index, _defaultKfiField.IsNumeric);
            // Each of the four keep-left and keep-right settings has its own key. Nothing here
            // stops both the character counts and the "of" delimiters from being set at once.
            field.KeepLeftChars = _config.GetSetting(designer_section, "IndexKeepLeftChars" + designer_index, _defaultKfiField.KeepLeftChars);
            field.KeepLeftOf = _config.GetSetting(designer_section, "IndexKeepLeftOf" + designer_index, _defaultKfiField.KeepLeftOf);
            field.KeepRightChars = _config.GetSetting(designer_section, "IndexKeepRightChars" + designer_index, _defaultKfiField.KeepRightChars);
            field.KeepRightOf = _config.GetSetting(designer_section, "IndexKeepRightOf" + designer_index, _defaultKfiField.KeepRightOf);
            field.KfiFieldValidationString = _config.GetSetting(designer_section, "KfiFieldValidationString" + designer_index, _defaultKfiField.KfiFieldValidationString);
            // The key is "IndexLength", while MinLength and MaxLength use "IndexMinLength" and
            // "IndexMaxLength". All three are read without any cross-check.
            field.Length = _config.GetSetting(designer_section, "IndexLength" + designer_index, _defaultKfiField.Length);
            field.LimitExtractValueRegex = _config.GetSetting(designer_section, "LimitExtractValueRegex" + designer_index, _defaultKfiField.LimitExtractValueRegex);
            field.LineMarkAllowMultiple = _config.GetSetting(designer_section, "LineMarkAllowMultiple" + designer_index, _defaultKfiField.LineMarkAllowMultiple);
            // The line-mark block length and fill percentages are plain integers. The code applies
            // no range limit such as 0 to 100.
            field.LineMarkBlockLengthPercent = _config.GetSetting(designer_section, "LineMarkBlockLengthPercent" + designer_index, _defaultKfiField.LineMarkBlockLengthPercent); //int
            field.LineMarkDetectEndPoints = _config.GetSetting(designer_section, "LineMarkDetectEndPoints" + designer_index, _defaultKfiField.LineMarkDetectEndPoints);
            field.LineMarkMaximumFillPercent = _config.GetSetting(designer_section, "LineMarkMaximumFillPercent" + designer_index, _defaultKfiField.LineMarkMaximumFillPercent); //int
            field.LineMarkMinimumFillPercent = _config.GetSetting(designer_section, "LineMarkMinimumFillPercent" + designer_index, _defaultKfiField.LineMarkMinimumFillPercent); //int
            field.LineMarkRangeValues = _config.GetSetting(designer_section, "LineMarkRangeValues" + designer_index, _defaultKfiField.LineMarkRangeValues);
            field.LineMarkRoundingAmount = _config.GetSetting(designer_section, "LineMarkRoundingAmount" + designer_index, _defaultKfiField.LineMarkRoundingAmount); //int
            field.LineMarkValueDelimiter = _config.GetSetting(designer_section, "LineMarkValueDelimiter" + designer_index, _defaultKfiField.LineMarkValueDelimiter);
            field.ListDefaultValue = _config.GetSetting(designer_section, "IndexListDefaultValue" + designer_index, _defaultKfiField.ListDefaultValue);
            field.MarkupColour = _config.GetSetting(designer_section, "MarkupColour" + designer_index, _defaultKfiField.MarkupColour);
            field.MarkupFontSettings = _config.GetSetting(designer_section, "MarkupFontSettings" + designer_index, _defaultKfiField.MarkupFontSettings);
            field.MarkupJustification = (JustificationPositions)_config.GetSetting(designer_section, "MarkupJustification" + designer_index, (Int32)_defaultKfiField.MarkupJustification); //Enum
            field.MarkupPage = _config.GetSetting(designer_section, "MarkupPage" + designer_index, _defaultKfiField.MarkupPage);
            field.MaskEndColumn = _config.GetSetting(designer_section, "MaskEndColumn" + designer_index, _defaultKfiField.MaskEndColumn);
            field.MaskStartColumn = _config.GetSetting(designer_section, "MaskStartColumn" + designer_index, _defaultKfiField.MaskStartColumn);
            field.MaxLength = _config.GetSetting(designer_section, "IndexMaxLength" + designer_index, _defaultKfiField.MaxLength);
            field.MicrConfidenceThreshold = _config.GetSetting(designer_section, "MicrConfidenceThreshold" + designer_index, _defaultKfiField.MicrConfidenceThreshold);
            field.MicrMaximumCharacterHeight = _config.GetSetting(designer_section, "MicrMaximumCharacterHeight" + designer_index, _defaultKfiField.MicrMaximumCharacterHeight);
            field.MicrMinimumCharacterHeight = _config.GetSetting(designer_section, "MicrMinimumCharacterHeight" + designer_index, _defaultKfiField.MicrMinimumCharacterHeight);
            field.MinLength = _config.GetSetting(designer_section, "IndexMinLength" + designer_index, _defaultKfiField.MinLength);
            field.MissValue = _config.GetSetting(designer_section, "IndexMissValue" + designer_index, _defaultKfiField.MissValue);
            field.ModuloValue = _config.GetSetting(designer_section, "FieldModuloValue" + designer_index, _defaultKfiField.ModuloValue);
            field.ModuloWeightingMask = _config.GetSetting(designer_section, "FieldModuloWeightingMask" + designer_index, _defaultKfiField.ModuloWeightingMask);
            // This reads the same "IndexName" key that the legacy check at the top looks for. For
            // an old file, that key's presence decides which section this name, and every other
            // value, comes from.
            field.Name = _config.GetSetting(designer_section, "IndexName" + designer_index, _defaultKfiField.Name);
            field.NAValue = _config.GetSetting(designer_section, "NAValue" + designer_index, _defaultKfiField.NAValue);
            field.NegateZone = (NegateTypes)_config.GetSetting(designer_section, "NegateZone" + designer_index, (Int32)_defaultKfiField.NegateZone); //NegateTypes
            // Notes is read with GetMultiLineSetting, as are the SQL statements and
            // ReplaceInputStringFrom. Text that can span lines goes through that reader and not
            // through GetSetting.
            field.Notes = _config.GetMultiLineSetting(designer_section, "Notes" + designer_index, _defaultKfiField.Notes);
            field.OcrAdvancedFillingMethod = (OcrFillingMethods)_config.GetSetting(designer_section, "OcrAdvancedFillingMethod" + designer_index, (Int32)_defaultKfiField.OcrAdvancedFillingMethod); //OcrFillingMethods
            field.OcrCharacterSets = (OcrCharacterSets)_config.GetSetting(designer_section, "OcrCharacterSets" + designer_index, (Int32)_defaultKfiField.OcrCharacterSets); //OcrCharacterSets
            field.OcrConfidenceThreshold = _config.GetSetting(designer_section, "IndexOcrConfidenceThreshold" + designer_index, _defaultKfiField.OcrConfidenceThreshold);
            field.OcrFindText = _config.GetSetting(designer_section, "OcrFindText" + designer_index, _defaultKfiField.OcrFindText);
            // The stored key keeps the "OcrXpress" wording even though the property is
            // OcrLanguage.
            field.OcrLanguage = _config.GetSetting(designer_section, "OcrXpressLanguage" + designer_index, _defaultKfiField.OcrLanguage);
            field.OcrMaximumCharacterHeight = _config.GetSetting(designer_section, "OcrMaximumCharacterHeight" + designer_index, _defaultKfiField.OcrMaximumCharacterHeight);
            field.OcrMinimumCharacterHeight = _config.GetSetting(designer_section, "OcrMinimumCharacterHeight" + designer_index, _defaultKfiField.OcrMinimumCharacterHeight);
            // The key contains an underscore, "Ocr_Performance", unlike all its neighbours. Keep
            // it as written.
            field.OcrPerformance = (RecognitionPerformanceModes)_config.GetSetting(designer_section, "Ocr_Performance" + designer_index, (Int32)_defaultKfiField.OcrPerformance); //RecognitionPerformanceModes
            field.OcrReturnLargestCharacter = _config.GetSetting(designer_section, "OcrReturnLargestCharacter" + designer_index, _defaultKfiField.OcrReturnLargestCharacter);
            field.OcrRunSecondPass = _config.GetSetting(designer_section, "OcrRunSecondPass" + designer_index, _defaultKfiField.OcrRunSecondPass);
            field.OcrSearchAreaPercent = _config.GetSetting(designer_section, "OcrSearchAreaPercent" + designer_index, _defaultKfiField.OcrSearchAreaPercent); //int
            field.OcrSegmentationMultipleTextLines = _config.GetSetting(designer_section, "OcrSegmentationMultipleTextLines" + designer_index, _defaultKfiField.OcrSegmentationMultipleTextLines);
            field.OcrSegmentationSplitOverlappingChars = _config.GetSetting(designer_section, "OcrSegmentationSplitOverlappingChars" + designer_index, _defaultKfiField.OcrSegmentationSplitOverlappingChars);
            field.OcrUseHighestConfidenceCharacter = _config.GetSetting(designer_section, "OcrUseHighestConfidenceCharacter" + designer_index, _defaultKfiField.OcrUseHighestConfidenceCharacter);
            field.OdbcFallbackSearch = _config.GetSetting(designer_section, "OdbcFallbackSearch" + designer_index, _defaultKfiField.OdbcFallbackSearch);
            field.OdbcFieldValue = _config.GetSetting(designer_section, "OdbcFieldValue" + designer_index, _defaultKfiField.OdbcFieldValue);
            // The trailing note says int, but the value is cast to OdbcImageReturnTypes. The
            // validation counterpart further down has its own key.
            field.OdbcImageRetrievalOption = (OdbcImageReturnTypes)_config.GetSetting(designer_section, "IndexKfiOdbcImageRetrievalOption" + designer_index, (Int32)_defaultKfiField.OdbcImageRetrievalOption); //int
            field.OdbcOutputParameterName = _config.GetSetting(designer_section, "OdbcOutputParameterName" + designer_index, _defaultKfiField.OdbcOutputParameterName);
            field.OdbcOutputParameterSize = _config.GetSetting(designer_section, "OdbcOutputParameterSize" + designer_index, _defaultKfiField.OdbcOutputParameterSize);
            field.OdbcOutputParameterType = (OdbcParameterTypes)_config.GetSetting(designer_section, "OdbcOutputParameterType" + designer_index, (Int32)_defaultKfiField.OdbcOutputParameterType); //OdbcParameterTypes
            // The lookup SQL uses the multi-line reader. The output and validation statements
            // below do the same, each under its own key.
            field.OdbcSQLStatement = _config.GetMultiLineSetting(designer_section, "IndexKfiOdbcSQLStatement" + designer_index, _defaultKfiField.OdbcSQLStatement);
            field.OdbcValidationErrorSubstitutionText = _config.GetSetting(designer_section, "ODBCValidationErrorSubstitutionText" + designer_index, _defaultKfiField.OdbcValidationErrorSubstitutionText);
            field.OutputDateMask = _config.GetSetting(designer_section, "OutputDateMask" + designer_index, _defaultKfiField.OutputDateMask);
            field.OutputFieldFormat = _config.GetSetting(designer_section, "IndexKfiOutputFieldFormat" + designer_index, _defaultKfiField.OutputFieldFormat);
            field.OutputOdbcSQLStatement = _config.GetMultiLineSetting(designer_section, "OutputOdbcSQLStatement" + designer_index, _defaultKfiField.OutputOdbcSQLStatement);
            field.OutputOriginalFileComparisonValue = _config.GetSetting(designer_section, "OutputOriginalFileComparisonValue" + designer_index, _defaultKfiField.OutputOriginalFileComparisonValue);
            field.OutputOriginalFileCondition = (FieldConditions)_config.GetSetting(designer_section, "OutputOriginalFileCondition" + designer_index, (Int32)_defaultKfiField.OutputOriginalFileCondition); //FieldConditions
            // The key starts with a lower-case "o", "outputReplaceRegex", while the input
            // counterpart is "InputReplaceRegex". Both keys stay as written.
            field.OutputReplaceRegex = _config.GetSetting(designer_section, "outputReplaceRegex" + designer_index, (IList<string>)_defaultKfiField.OutputReplaceRegex);
            // The key says "ExecuteOutputSQLOnFirstDocumentOnly" while the property says single
            // page. The file keeps the document wording.
            field.OutputSQLOnFirstSinglePageOnly = _config.GetSetting(designer_section, "ExecuteOutputSQLOnFirstDocumentOnly" + designer_index, _defaultKfiField.OutputSQLOnFirstSinglePageOnly);
            field.PartnerOffset = _config.GetSetting(designer_section, "PartnerOffset" + designer_index, _defaultKfiField.PartnerOffset);
            field.PositionInFile = _config.GetSetting(designer_section, "PositionInFile" + designer_index, _defaultKfiField.PositionInFile);
            field.PositionRelativeToZone = _config.GetSetting(designer_section, "PositionRelativeToZone" + designer_index, _defaultKfiField.PositionRelativeToZone);
            field.PrefixCharacters = _config.GetSetting(designer_section, "IndexKfiZonePrefixCharacters" + designer_index, _defaultKfiField.PrefixCharacters);
            // The field to reuse a previous value from is stored as "IndexPrevZoneNumber". The
            // property name does not match the key.
            field.PreviousValueField = _config.GetSetting(designer_section, "IndexPrevZoneNumber" + designer_index, _defaultKfiField.PreviousValueField);
            field.ProcessZoneOnBatchHeaderPageOnly = _config.GetSetting(designer_section, "IndexKfiProcessZoneOnBatchHeaderPageOnly" + designer_index, _defaultKfiField.ProcessZoneOnBatchHeaderPageOnly);
            field.RangeFrom = _config.GetSetting(designer_section, "IndexRangeFrom" + designer_index, _defaultKfiField.RangeFrom);
            field.RangeTo = _config.GetSetting(designer_section, "IndexRangeTo" + designer_index, _defaultKfiField.RangeTo);
            field.ReadFromGlobalVariable = _config.GetSetting(designer_section, "ReadFromGlobalVariable" + designer_index, _defaultKfiField.ReadFromGlobalVariable);
            field.ReadVariableType = (FieldVariableTypes)_config.GetSetting(designer_section, "ReadVariableType" + designer_index, (Int32)_defaultKfiField.ReadVariableType); //FieldVariableTypes
            // Three separate OdbcLookupTypes values are read here, for lookup, output and
            // validation. Only the lookup and validation keys carry the "IndexKfi" prefix.
            field.RebuildOdbcLookupList = (OdbcLookupTypes)_config.GetSetting(designer_section, "IndexKfiRebuildOdbcLookupList" + designer_index, (Int32)_defaultKfiField.RebuildOdbcLookupList); //OdbcLookupTypes
            field.RebuildOutputOdbcLookupList = (OdbcLookupTypes)_config.GetSetting(designer_section, "RebuildOutputOdbcLookupList" + designer_index, (Int32)_defaultKfiField.RebuildOutputOdbcLookupList); //OdbcLookupTypes
            field.RebuildValidateOdbcLookupList = (OdbcLookupTypes)_config.GetSetting(designer_section, "IndexKfiRebuildValidateOdbcLookupList" + designer_index, (Int32)_defaultKfiField.RebuildValidateOdbcLookupList); //OdbcLookupTypes
            field.RecognitionType = (RecognitionTypes)_config.GetSetting(designer_section, "RecognitionType" + designer_index, (Int32)_defaultKfiField.RecognitionType); //RecognitionTypes
            // The zone rectangle is built from four edges, using ZoneLeft, ZoneTop, ZoneRight and
            // ZoneBottom from the default field as fallbacks. Rectangle.FromLTRB sets the width to
            // right minus left and the height to bottom minus top, so edges 100, 50, 300 and 80
            // give X 100, Y 50, width 200 and height 30. Edges in the wrong order give a negative
            // size, which is not rejected here.
            field.Rectangle = Rectangle.FromLTRB(
                _config.GetSetting(designer_section, "IndexZoneLeft" + designer_index, _defaultKfiField.ZoneLeft),
                _config.GetSetting(designer_section, "IndexZoneTop" + designer_index, _defaultKfiField.ZoneTop),
                _config.GetSetting(designer_section, "IndexZoneRight" + designer_index, _defaultKfiField.ZoneRight),
                _config.GetSetting(designer_section, "IndexZoneBottom" + designer_index, _defaultKfiField.ZoneBottom)
               );
            // "Depedency" is spelled this way in both the property and the key. The key text must
            // stay exactly as written to find existing entries.
            field.ReEvaluateOdbcLookupWhenDepedencyFieldValuesChange = _config.GetSetting(designer_section, "ReEvaluateOdbcLookupWhenDepedencyFieldValuesChange" + designer_index, _defaultKfiField.ReEvaluateOdbcLookupWhenDepedencyFieldValuesChange);
            field.RemoveHLinesMinLength = _config.GetSetting(designer_section, "RemoveHLinesMinLength" + designer_index, _defaultKfiField.RemoveHLinesMinLength);
            field.RemoveLinesCharacterRepairSize = _config.GetSetting(designer_section, "RemoveLinesCharacterRepairSize" + designer_index, _defaultKfiField.RemoveLinesCharacterRepairSize);
            field.RemoveLinesMinimumAspectRatio = _config.GetSetting(designer_section, "RemoveLinesMinimumAspectRatio" + designer_index, _defaultKfiField.RemoveLinesMinimumAspectRatio);
            field.RemoveVLinesMinLength = _config.GetSetting(designer_section, "RemoveVLinesMinLength" + designer_index, _defaultKfiField.RemoveVLinesMinLength);
            // Only the "from" text uses the multi-line reader, and its key has "KFI" in capitals.
            // The matching "to" value on the next line is a single-line read with "Kfi".
            field.ReplaceInputStringFrom = _config.GetMultiLineSetting(designer_section, "IndexKFIReplaceZoneInputStringFrom" + designer_index, _defaultKfiField.ReplaceInputStringFrom);
            field.ReplaceInputStringTo = _config.GetSetting(designer_section, "IndexKfiReplaceZoneInputStringTo" + designer_index, _defaultKfiField.ReplaceInputStringTo);
            field.ReplaceOutputStringFrom = _config.GetSetting(designer_section, "IndexKfiReplaceZoneOutputStringFrom" + designer_index, _defaultKfiField.ReplaceOutputStringFrom);
            field.ReplaceOutputStringTo = _config.GetSetting(designer_section, "IndexKfiReplaceZoneOutputStringTo" + designer_index, _defaultKfiField.ReplaceOutputStringTo);
            field.ResizeZoneHorizontally = _config.GetSetting(designer_section, "ResizeZoneHorizontally" + designer_index, _defaultKfiField.ResizeZoneHorizontally); //int
            field.ResizeZoneVertically = _config.GetSetting(designer_section, "ResizeZoneVertically" + designer_index, _defaultKfiField.ResizeZoneVertically); //int
            // Retain and RetainedValue are two different settings, under the keys "Retain" and
            // "IndexRetain". Swapping the key strings would cross their values.
            field.Retain = _config.GetSetting(designer_section, "Retain" + designer_index, _defaultKfiField.Retain);
            field.RetainedValue = _config.GetSetting(designer_section, "IndexRetain" + designer_index, _defaultKfiField.RetainedValue);
            field.ReusePreviousFieldValue = _config.GetSetting(designer_section, "IndexKfiReusePreviousFieldValue" + designer_index, _defaultKfiField.ReusePreviousFieldValue);
            field.RotateAutoBcr = _config.GetSetting(designer_section, "IndexRotateAutoBcr" + designer_index, _defaultKfiField.RotateAutoBcr);
            field.RotateZoneBy = _config.GetSetting(designer_section, "RotateZoneBy" + designer_index, _defaultKfiField.RotateZoneBy);
            field.RowsInZone = _config.GetSetting(designer_section, "IndexKfiRowsInZone" + designer_index, _defaultKfiField.RowsInZone);
            field.RowsInZoneDelimiter = _config.GetSetting(designer_section, "IndexKfiRowsInZoneDelimiter" + designer_index, _defaultKfiField.RowsInZoneDelimiter);
            field.SendToExceptions = _config.GetSetting(designer_section, "SendToExceptions" + designer_index, _defaultKfiField.SendToExceptions);
            field.SetErrorWhenInputStringEquals = _config.GetSetting(designer_section, "SetErrorWhenInputStringEquals" + designer_index, _defaultKfiField.SetErrorWhenInputStringEquals);
            field.SetErrorWhenInputStringNotEquals = _config.GetSetting(designer_section, "SetErrorWhenInputStringNotEquals" + designer_index, _defaultKfiField.SetErrorWhenInputStringNotEquals);
            field.ShowSearchBorder = _config.GetSetting(designer_section, "ShowSearchBorder" + designer_index, _defaultKfiField.ShowSearchBorder);
            field.SkipLookupWhenFieldAlreadyHasValue = _config.GetSetting(designer_section, "SkipLookupWhenFieldAlreadyHasValue" + designer_index, _defaultKfiField.SkipLookupWhenFieldAlreadyHasValue);
            // Sorting, splitting and subdirectory range are plain reads with the "Index" prefix.
            // They are independent of UpdateList, which is read further down.
            field.SortList = _config.GetSetting(designer_section, "IndexSortList" + designer_index, _defaultKfiField.SortList);
            field.SplitDelimiter = _config.GetSetting(designer_section, "IndexSplitDelimiter" + designer_index, _defaultKfiField.SplitDelimiter);
            field.SubDirectoryRange = _config.GetSetting(designer_section, "IndexSubDirectoryRange" + designer_index, _defaultKfiField.SubDirectoryRange);
            field.SuffixCharacters = _config.GetSetting(designer_section, "IndexKfiZoneSuffixCharacters" + designer_index, _defaultKfiField.SuffixCharacters);
            field.SyncDiscoveryProfilesToAuthorityServer = _config.GetSetting(designer_section, "SyncDiscoveryProfilesToAuthorityServer" + designer_index, _defaultKfiField.SyncDiscoveryProfilesToAuthorityServer);
            field.TooltipMessage = _config.GetSetting(designer_section, "IndexKfiZoneToolTipMessage" + designer_index, _defaultKfiField.TooltipMessage);
            field.TruncateDirectoryNameAfter = _config.GetSetting(designer_section, "TruncateDirectoryNameAfter" + designer_index, _defaultKfiField.TruncateDirectoryNameAfter);
            field.UpdateList = _config.GetSetting(designer_section, "IndexUpdateList" + designer_index, _defaultKfiField.UpdateList); //List
            field.UseAsMarkup = _config.GetSetting(designer_section, "UseAsMarkup" + designer_index, _defaultKfiField.UseAsMarkup);
            field.UseAsOmitZone = _config.GetSetting(designer_section, "UseAsOmitZone" + designer_index, _defaultKfiField.UseAsOmitZone);
            // This is an integer-backed KfiPdfPropertyTargets value, read with the usual Int32
            // round trip.
            field.UseAsPartOfPdfProperty = (KfiPdfPropertyTargets)_config.GetSetting(designer_section, "UseAsPartOfPdfProperty" + designer_index, (Int32)_defaultKfiField.UseAsPartOfPdfProperty); //KfiPdfPropertyTargets
            field.UseAuthorityServerGridProfile = _config.GetSetting(designer_section, "UseAuthorityServerGridProfile" + designer_index, _defaultKfiField.UseAuthorityServerGridProfile);
            // The barcode source switches come in numbered pairs, such as UseBarcode and
            // UseBarcode2. Each member of a pair has its own key, so both can be set together.
            field.UseBarcode = _config.GetSetting(designer_section, "IndexUseBarcode" + designer_index, _defaultKfiField.UseBarcode);
            field.UseBarcode2 = _config.GetSetting(designer_section, "IndexUseBarcode2" + designer_index, _defaultKfiField.UseBarcode2);
            field.UseBarcodeMask = _config.GetSetting(designer_section, "IndexUseBarcodeMask" + designer_index, _defaultKfiField.UseBarcodeMask);
            field.UseBatchHeaderBarcode = _config.GetSetting(designer_section, "IndexUseBatchHeaderBarcode" + designer_index, _defaultKfiField.UseBatchHeaderBarcode);
            field.UseBatchHeaderBarcode2 = _config.GetSetting(designer_section, "IndexUseBatchHeaderBarcode2" + designer_index, _defaultKfiField.UseBatchHeaderBarcode2);
            field.UseBrowseDialogDirectoryName = _config.GetSetting(designer_section, "IndexUseBrowseDialogDirectoryName" + designer_index, _defaultKfiField.UseBrowseDialogDirectoryName);
            field.UseCurrentTime = _config.GetSetting(designer_section, "IndexUseCurrentTime" + designer_index, _defaultKfiField.UseCurrentTime);
            field.UseCustomCharacterFilter = _config.GetSetting(designer_section, "UseCustomCharacterFilter" + designer_index, _defaultKfiField.UseCustomCharacterFilter);
            field.UseDoc2Barcode = _config.GetSetting(designer_section, "IndexUseDoc2Barcode" + designer_index, _defaultKfiField.UseDoc2Barcode);
            field.UseDoc2Barcode2 = _config.GetSetting(designer_section, "IndexUseDoc2Barcode2" + designer_index, _defaultKfiField.UseDoc2Barcode2);
            field.UseDynamicEnhancement = _config.GetSetting(designer_section, "UseDynamicEnhancement" + designer_index, _defaultKfiField.UseDynamicEnhancement);
            field.UseFieldAsExceptionFilename = _config.GetSetting(designer_section, "IndexUseFieldAsExceptionFilename" + designer_index, _defaultKfiField.UseFieldAsExceptionFilename);
            field.UseFieldAsFilename = _config.GetSetting(designer_section, "IndexUseFieldAsFilename" + designer_index, _defaultKfiField.UseFieldAsFilename);
            field.UseFieldAsPageNumberOffset = _config.GetSetting(designer_section, "IndexUseFieldAsPageNumberOffset" + designer_index, _defaultKfiField.UseFieldAsPageNumberOffset);
            field.UseFieldAsRoutingText = _config.GetSetting(designer_section, "IndexUseFieldAsRoutingText" + designer_index, _defaultKfiField.UseFieldAsRoutingText);
            // The key uses a capital D, "IndexUseFieldAsSubDirectoryName", unlike the property
            // UseFieldAsSubdirectoryName.
            field.UseFieldAsSubdirectoryName = _config.GetSetting(designer_section, "IndexUseFieldAsSubDirectoryName" + designer_index, _defaultKfiField.UseFieldAsSubdirectoryName);
            field.UseFormLevelOmrZoneDefaults = _config.GetSetting(designer_section, "IndexUseFormLevelOmrZoneDefaults" + designer_index, _defaultKfiField.UseFormLevelOmrZoneDefaults);
            field.UseGridCurrencyCleanUp = _config.GetSetting(designer_section, "UseGridCurrencyCleanUp" + designer_index, _defaultKfiField.UseGridCurrencyCleanUp);
            field.UseGridDateCleanUp = _config.GetSetting(designer_section, "UseGridDateCleanUp" + designer_index, _defaultKfiField.UseGridDateCleanUp);
            field.UseGridDecimalCleanUp = _config.GetSetting(designer_section, "UseGridDecimalCleanUp" + designer_index, _defaultKfiField.UseGridDecimalCleanUp);
            field.UseGridIntegerCleanUp = _config.GetSetting(designer_section, "UseGridIntegerCleanUp" + designer_index, _defaultKfiField.UseGridIntegerCleanUp);
            field.UseInputReplaceRegex = _config.GetSetting(designer_section, "UseInputReplaceRegex" + designer_index, _defaultKfiField.UseInputReplaceRegex);
            field.UseLegacyInputFilters = _config.GetSetting(designer_section, "UseLegacyInputFilters" + designer_index, _defaultKfiField.UseLegacyInputFilters);
            field.UseOdbcOutputParameter = _config.GetSetting(designer_section, "UseOdbcOutputParameter" + designer_index, _defaultKfiField.UseOdbcOutputParameter);
            field.UseOutputReplaceRegex = _config.GetSetting(designer_section, "UseOutputReplaceRegex" + designer_index, _defaultKfiField.UseOutputReplaceRegex);
            field.UseTodaysDate = _config.GetSetting(designer_section, "IndexUseTodaysDate" + designer_index, _defaultKfiField.UseTodaysDate);
            field.UseZoneAsImage = _config.GetSetting(designer_section, "IndexUseZoneAsImage" + designer_index, _defaultKfiField.UseZoneAsImage);
            field.ValidateCompareFailMessage = _config.GetSetting(designer_section, "ValidateCompareFailMessage" + designer_index, _defaultKfiField.ValidateCompareFailMessage);
            field.ValidateOdbcFailMessage = _config.GetSetting(designer_section, "ValidateOdbcFailMessage" + designer_index, _defaultKfiField.ValidateOdbcFailMessage);
            // The validation image option has the same cast pattern as OdbcImageRetrievalOption
            // but its own "IndexKfiValidate" key, so the two are stored separately.
            field.ValidateOdbcImageRetrievalOption = (OdbcImageReturnTypes)_config.GetSetting(designer_section, "IndexKfiValidateOdbcImageRetrievalOption" + designer_index, (Int32)_defaultKfiField.ValidateOdbcImageRetrievalOption); //int
            field.ValidateOdbcSQLStatement = _config.GetMultiLineSetting(designer_section, "IndexKfiValidateOdbcSQLStatement" + designer_index, _defaultKfiField.ValidateOdbcSQLStatement);
            field.ViewerPositionX = _config.GetSetting(designer_section, "ViewerPositionX" + designer_index, _defaultKfiField.ViewerPositionX);
            field.ViewerPositionY = _config.GetSetting(designer_section, "ViewerPositionY" + designer_index, _defaultKfiField.ViewerPositionY);
            field.ViewerPreviousZoom = _config.GetSetting(designer_section, "ViewerPreviousZoom" + designer_index, _defaultKfiField.ViewerPreviousZoom);
            field.WindowTitle = _config.GetSetting(designer_section, "IndexKfiWindowTitle" + designer_index, _defaultKfiField.WindowTitle);
            field.WriteToGlobalVariable = _config.GetSetting(designer_section, "WriteToGlobalVariable" + designer_index, _defaultKfiField.WriteToGlobalVariable);
            field.WriteVariableType = (FieldVariableTypes)_config.GetSetting(designer_section, "WriteVariableType" + designer_index, (Int32)_defaultKfiField.WriteVariableType); //FieldVariableTypes
            field.ZoneAnchorLeft = _config.GetSetting(designer_section, "IndexZoneAnchorLeft" + designer_index, _defaultKfiField.ZoneAnchorLeft);
            field.ZoneAnchorTop = _config.GetSetting(designer_section, "IndexZoneAnchorTop" + designer_index, _defaultKfiField.ZoneAnchorTop);
            // This is a flags enum of barcode types. Several types stored as one integer survive
            // the cast.
            field.ZoneBarcodeTypes = (BarcodeTypeFlags)_config.GetSetting(designer_section, "ZoneBarcodeTypes" + designer_index, (Int32)_defaultKfiField.ZoneBarcodeTypes); //BarcodeTypeFlags
            // ZoneCoordinates is a separate setting from the four edge keys used for Rectangle
            // above. Nothing here keeps the two in step.
            field.ZoneCoordinates = _config.GetSetting(designer_section, "IndexZoneCoordinates" + designer_index, _defaultKfiField.ZoneCoordinates);
            field.ZoneDespecklePixels = _config.GetSetting(designer_section, "IndexZoneDespecklePixels" + designer_index, _defaultKfiField.ZoneDespecklePixels);
            field.ZoneImageBorderOffset = _config.GetSetting(designer_section, "ZoneImageBorderOffset" + designer_index, _defaultKfiField.ZoneImageBorderOffset);
            field.ZoneImageCustomFileName = _config.GetSetting(designer_section, "ZoneImageCustomFileName" + designer_index, _defaultKfiField.ZoneImageCustomFileName);
            field.ZoneImageMinimumFileSize = _config.GetSetting(designer_section, "ZoneImageMinimumFileSize" + designer_index, _defaultKfiField.ZoneImageMinimumFileSize);
            field.ZoneImageOutputPath = _config.GetSetting(designer_section, "ZoneImageOutputPath" + designer_index, _defaultKfiField.ZoneImageOutputPath);
            field.ZoneImageOutputType = _config.GetSetting(designer_section, "ZoneImageOutputType" + designer_index, _defaultKfiField.ZoneImageOutputType);
            field.ZoneImageViewerCaption = _config.GetSetting(designer_section, "ZoneImageViewerCaption" + designer_index, _defaultKfiField.ZoneImageViewerCaption);
            field.ZoneLocatedRelativeToCorner = _config.GetSetting(designer_section, "IndexZoneLocatedRelativeToCorner" + designer_index, _defaultKfiField.ZoneLocatedRelativeToCorner);
            field.ZoneMovementDirection = (ZoneMovementDirections)_config.GetSetting(designer_section, "ZoneMovementDirection" + designer_index, (Int32)_defaultKfiField.ZoneMovementDirection); //ZoneMovementDirections
            field.ZoneMoveToPageNumber = _config.GetSetting(designer_section, "IndexZoneMoveToPageNumber" + designer_index, _defaultKfiField.ZoneMoveToPageNumber);
            field.ZoneOmrBorderPercentage = _config.GetSetting(designer_section, "ZoneOmrBorderPercentage" + designer_index, _defaultKfiField.ZoneOmrBorderPercentage);
            field.ZonePageLeftMargin = _config.GetSetting(designer_section, "IndexZonePageLeftMargin" + designer_index, _defaultKfiField.ZonePageLeftMargin);
            field.ZonePageNumber = _config.GetSetting(designer_section, "IndexZonePageNumber" + designer_index, _defaultKfiField.ZonePageNumber);
            field.ZonePageTopMargin = _config.GetSetting(designer_section, "IndexZonePageTopMargin" + designer_index, _defaultKfiField.ZonePageTopMargin);
            field.ZoneRemoveLineLteWidthPixels = _config.GetSetting(designer_section, "IndexZoneRemoveLineLteWidthPixels" + designer_index, _defaultKfiField.ZoneRemoveLineLteWidthPixels);
            // The property says "Max" but the key says "Maximum", and unlike the neighbouring zone
            // keys it has no "Index" prefix.
            field.ZoneRemoveLineMaxPixelGapWidth = _config.GetSetting(designer_section, "ZoneRemoveLineMaximumPixelGapWidth" + designer_index, _defaultKfiField.ZoneRemoveLineMaxPixelGapWidth);
            field.ZoneSearchToPageNumber = _config.GetSetting(designer_section, "ZoneSearchToPageNumber" + designer_index, _defaultKfiField.ZoneSearchToPageNumber);
            field.ZoneShearAngle = _config.GetSetting(designer_section, "ZoneShearAngle" + designer_index, _defaultKfiField.ZoneShearAngle);
            field.ZoomDiscoveryViewer = _config.GetSetting(designer_section, "ZoomDiscoveryViewer" + designer_index, _defaultKfiField.ZoomDiscoveryViewer);
            field.ZoomInOnZone = _config.GetSetting(designer_section, "ZoomInOnZone" + designer_index, _defaultKfiField.ZoomInOnZone);

            #endregion

            #region String based references (now includes Kfi Document ones)

            // From here on, each nested part gets a new object, assigned to the field inside the
            // argument expression, so values already on the field for these properties are
            // replaced. The alternative integration keys are built from the prefix
            // "AlternativeIntegration" and the field suffix, within the chosen section.
            result.CombineWith(ConnectionProfileReferenceSerialiser.Deserialise(
                    field.AlternativeIntegrationConnectionProfileReference = new ConnectionProfileReference(),
                    SettingNameFormatters.PrefixAndSuffix("AlternativeIntegration", designer_index),
                    designer_section,
                    _config
                 )
            );
            // ConnectorSettings, like PluginSettings below, is not replaced. The object already on
            // the field is passed in and filled by the callee. The remaining calls are Deserialise
            // overloads of this class, chosen by the type of the object passed.
            result.CombineWith(DeserialiseConnectorSettings(field.ConnectorSettings, designer_index, designer_section, parent_meta));
            result.CombineWith(Deserialise(field.DbSearch = new DbSearchConfiguration(), designer_index, designer_section, parent_meta));
            result.CombineWith(Deserialise(field.DiscoveryProfiles = new List<DiscoveryProfileConfiguration>(), designer_index, designer_section, parent_meta));
            result.CombineWith(Deserialise(field.GridInputDocuments = new List<GridInputDocumentConfiguration>(), designer_index, designer_section, parent_meta));
            // Only the grid output documents overload also receives kfi_name. The other nested
            // reads get just the suffix, the section and the parent meta.
            result.CombineWith(Deserialise(field.GridOutputDocuments = new List<GridOutputDocumentConfiguration>(), designer_index, designer_section, parent_meta, kfi_name));
            result.CombineWith(Deserialise(field.PluginSettings, designer_index, designer_section, parent_meta));
            result.CombineWith(Deserialise(field.ProcessActions = new List<FieldProcessActionConfiguration>(), designer_index, designer_section, parent_meta));

            // Each data source reads keys under a dotted prefix that includes the suffix. Field 3
            // reads keys starting "LookupDataSource3.", while the default field reads
            // "LookupDataSource.". The output and validation sources below follow the same scheme
            // with their own prefixes.
            result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(field.LookupDataSource = new DataSourceConnectionSettings(), SettingNameFormatters.CreatePrefix($"LookupDataSource{designer_index}."), designer_section, parent_meta, _config));
            result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(field.OutputDataSource = new DataSourceConnectionSettings(), SettingNameFormatters.CreatePrefix($"OutputDataSource{designer_index}."), designer_section, parent_meta, _config));
            result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(field.ValidateDataSource = new DataSourceConnectionSettings(), SettingNameFormatters.CreatePrefix($"ValidateDataSource{designer_index}."), designer_section, parent_meta, _config));

            #endregion

            // The upgrade runs last so it sees every value read above. It also receives the
            // nullable index and the section actually used, which may be the KFI section for a
            // legacy field. Its result is merged like the others.
            if (parent_meta.NeedsUpgrade) result.CombineWith(UpgradeSettings(field, index, designer_index, kfi_name, designer_section, parent_meta));

            // The filled field is the caller's own object. The returned result holds only what the
            // nested deserialisers and the optional upgrade reported.
            return result;
        }

    }
}
