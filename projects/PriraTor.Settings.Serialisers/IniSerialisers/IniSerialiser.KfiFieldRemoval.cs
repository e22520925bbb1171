/*
 * Deletes every stored setting of one Kfi field from a single section of the `_config` store used
 * by this partial `IniSerialiser`. `RemoveKfiField` first removes a long fixed list of flat keys,
 * each built by joining a base name to the field's suffix. It then hands nested groups to sibling
 * removal methods that take the same suffix and section: connector, database search, discovery
 * profiles, grid input and output documents, plugin and field process actions. Last, it removes
 * three data-source connection groups through `DataSourceConnectionSettingsSerialiser`. The
 * results of those calls are merged into one `RemoveObjectResult`, which is returned to the
 * caller.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Certificates;
using PriraTor.Collections;
using PriraTor.Configuration;
using PriraTor.Drawing;
using PriraTor.Extensions;
using PriraTor.OdbcSearch;
using PriraTor.Plugin;
using PriraTor.Primitives;
using PriraTor.Settings.Portfolio;
using PriraTor.Settings.Portfolio.FieldProcessActions;
using PriraTor.Settings.Portfolio.Zones;
using PriraTor.Settings.Serialisers.Serialisation;
using PriraTor.Settings.Serialisers.Utility;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        #region Portfolio Methods

        /// <summary>
        /// `suffix` tells this field's keys apart from those of other fields in the same section,
        /// and `section_name` picks the section. The suffix must be the exact string the field's
        /// keys were written with; any other value removes a different field's keys or none. C#
        /// treats a null string in concatenation as empty. So a null or empty suffix turns every
        /// key into its bare base name, for example "IndexName".
        /// </summary>
        private RemoveObjectResult RemoveKfiField(string suffix, string section_name)
        {
            // The result starts empty. Only the helper calls at the end add to it, so the flat
            // removals below never show up in what this method returns.
            RemoveObjectResult remove_object_result = new();

            // Each key is the base name with the suffix appended and no separator, so suffix "3"
            // gives "IndexAcceptNonListEntry3". Suffixes "1" and "12" give the whole keys
            // "IndexName1" and "IndexName12", which are different strings. A base name that is not
            // listed in this method stays in the section after the call.
            _config.RemoveSetting(section_name, "IndexAcceptNonListEntry" + suffix);
            _config.RemoveSetting(section_name, "ActivateAddZonePen" + suffix);
            _config.RemoveSetting(section_name, "AdhocSelectionDelimiter" + suffix);
            // The list is ordered mostly alphabetically by the part of the name after any "Index"
            // or "IndexKfi" prefix. Related keys can therefore sit far apart, and a new key has to
            // be placed by that rule or checked against the whole list for duplicates.
            _config.RemoveSetting(section_name, "IndexKfiAllowFieldValidationOverride" + suffix);
            _config.RemoveSetting(section_name, "AllowMultipleAdhocSelections" + suffix);
            _config.RemoveSetting(section_name, "AlternativeEdrms" + suffix);
            // Auto-complete, drop-down, orphan-merge and auto-advance keys are removed as separate
            // entries. Each key stands alone, so removing one says nothing about the others.
            _config.RemoveSetting(section_name, "AutoCompleteDate" + suffix);
            _config.RemoveSetting(section_name, "AutoDropDown" + suffix);
            _config.RemoveSetting(section_name, "AutoMergeOrphans" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiAutoMoveToNextZone" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiAutoPressF3" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiAutoPressSubmitButton" + suffix);
            // This barcode group covers checksum, mask columns, length limits, modulo values, scan
            // distance and the starts-with value. The mask keys here carry the "Barcode" prefix
            // and are separate from the plain `MaskStartColumn` and `MaskEndColumn` keys removed
            // further down.
            _config.RemoveSetting(section_name, "BarcodeChecksumValidation" + suffix);
            _config.RemoveSetting(section_name, "BarcodeIndex" + suffix);
            _config.RemoveSetting(section_name, "IndexBarcodeLocatedAnywhere" + suffix);
            _config.RemoveSetting(section_name, "BarcodeMaskEndColumn" + suffix);
            _config.RemoveSetting(section_name, "BarcodeMaskStartColumn" + suffix);
            _config.RemoveSetting(section_name, "IndexBarcodeMaximumLength" + suffix);
            _config.RemoveSetting(section_name, "IndexBarcodeMinimumLength" + suffix);
            _config.RemoveSetting(section_name, "BarcodeModuloValue" + suffix);
            _config.RemoveSetting(section_name, "BarcodeModuloWeightingMask" + suffix);
            _config.RemoveSetting(section_name, "BarcodeScanDistance" + suffix);
            _config.RemoveSetting(section_name, "IndexBarcodeStartsWith" + suffix);
            // Batch sequence and image binarisation keys. `IncrementSequenceAfterBatch` and
            // `IncrementSequenceAfterDoc` belong to the same sequence behaviour but are listed
            // later under "I".
            _config.RemoveSetting(section_name, "BatchSequenceUpdated" + suffix);
            _config.RemoveSetting(section_name, "BinariseImage" + suffix);
            // The blackout keys for the first and second output file are two distinct names and
            // both have to be removed.
            _config.RemoveSetting(section_name, "IndexBlackoutZoneOn1stOutputFile" + suffix);
            _config.RemoveSetting(section_name, "IndexBlackoutZoneOn2ndOutputFile" + suffix);
            // These browse keys are flat values only. The plugin-specific settings are cleared
            // later by `RemovePluginSettings`, not by these lines.
            _config.RemoveSetting(section_name, "IndexBrowseExplorerFolder" + suffix);
            _config.RemoveSetting(section_name, "BrowseOcrWordList" + suffix);
            _config.RemoveSetting(section_name, "BrowseViaPlugin" + suffix);
            _config.RemoveSetting(section_name, "CaptureOcrWords" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiRemoveZoneCharacters" + suffix);
            _config.RemoveSetting(section_name, "ChecksumValidation" + suffix);
            // The colour dropout settings are three channels times start, end and replace, plus
            // the dropout type: ten keys in total, all removed so that no partial channel is left
            // behind.
            _config.RemoveSetting(section_name, "ColourBlueEnd" + suffix);
            _config.RemoveSetting(section_name, "ColourBlueReplace" + suffix);
            _config.RemoveSetting(section_name, "ColourBlueStart" + suffix);
            _config.RemoveSetting(section_name, "ColourDropoutType" + suffix);
            _config.RemoveSetting(section_name, "ColourGreenEnd" + suffix);
            _config.RemoveSetting(section_name, "ColourGreenReplace" + suffix);
            _config.RemoveSetting(section_name, "ColourGreenStart" + suffix);
            _config.RemoveSetting(section_name, "ColourRedEnd" + suffix);
            _config.RemoveSetting(section_name, "ColourRedReplace" + suffix);
            _config.RemoveSetting(section_name, "ColourRedStart" + suffix);
            // The comb removal sizes are cleared here. Their on/off flag,
            // `IndexEnableZoneRemoveCombs`, is removed later with the other enable flags, so both
            // halves go without relying on each other.
            _config.RemoveSetting(section_name, "CombRemovalHeight" + suffix);
            _config.RemoveSetting(section_name, "CombRemovalSpacing" + suffix);
            _config.RemoveSetting(section_name, "CombRemovalThickness" + suffix);
            // The operator and target value for comparison validation. Its enable flag and its
            // failure message, `EnableComparisonValidation` and `ValidateCompareFailMessage`, are
            // removed elsewhere in the list.
            _config.RemoveSetting(section_name, "ComparisonValidationOperator" + suffix);
            _config.RemoveSetting(section_name, "ComparisonValidationToFieldValue" + suffix);
            // These two connector action id keys are plain flat entries. They are removed here in
            // addition to whatever `RemoveConnectorSettings` clears later under the same suffix.
            _config.RemoveSetting(section_name, "ConnectorBrowseActionId" + suffix);
            _config.RemoveSetting(section_name, "ConnectorValidationActionId" + suffix);
            _config.RemoveSetting(section_name, "CustomCharacterFilterValues" + suffix);
            _config.RemoveSetting(section_name, "CustomExtractCharacters" + suffix);
            // `IndexDateMask` is the input-side date mask. `OutputDateMask` is a separate key
            // removed in the output group.
            _config.RemoveSetting(section_name, "IndexDateMask" + suffix);
            _config.RemoveSetting(section_name, "IndexDefault" + suffix);
            _config.RemoveSetting(section_name, "DefaultCursorLocation" + suffix);
            _config.RemoveSetting(section_name, "DictionaryName" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiDisableDataEntry" + suffix);
            // Discovery engine options are flat keys. The discovery profiles themselves go through
            // `RemoveAllDiscoveryProfiles`, and the profile set name and uid are removed near the
            // end.
            _config.RemoveSetting(section_name, "DiscoveryConfidenceThreshold" + suffix);
            _config.RemoveSetting(section_name, "DiscoveryEngine" + suffix);
            _config.RemoveSetting(section_name, "DiscoveryLanguage" + suffix);
            _config.RemoveSetting(section_name, "DiscoveryUseCache" + suffix);
            _config.RemoveSetting(section_name, "DiscoveryUseOptimisticPageSearch" + suffix);
            // These three display keys control how the field text is shown: wrapping, indent count
            // and row count.
            _config.RemoveSetting(section_name, "DisplayAllowWrapping" + suffix);
            _config.RemoveSetting(section_name, "DisplayIndentCount" + suffix);
            _config.RemoveSetting(section_name, "DisplayTextRowCount" + suffix);
            _config.RemoveSetting(section_name, "EditZoneImageInSecondaryViewer" + suffix);
            // The enable flags from here to `EnableZoneSmoothing` switch on features whose detail
            // keys are listed elsewhere. Both the flags and the details are removed, so no
            // orphaned flag or orphaned detail remains under this suffix.
            _config.RemoveSetting(section_name, "EnableComparisonValidation" + suffix);
            _config.RemoveSetting(section_name, "EnableConditionalProcessing" + suffix);
            _config.RemoveSetting(section_name, "EnableDotMatrix" + suffix);
            // The flags for ODBC lookup and validation. Their SQL statements, image retrieval
            // options and rebuild flags are separate keys further down, all removed by this
            // method.
            _config.RemoveSetting(section_name, "IndexKfiEnableOdbcLookup" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiEnableOdbcValidation" + suffix);
            _config.RemoveSetting(section_name, "EnableODBCValidationErrorSubstitutionText" + suffix);
            _config.RemoveSetting(section_name, "EnableOutputOdbcStatement" + suffix);
            _config.RemoveSetting(section_name, "EnablePluginValidation" + suffix);
            _config.RemoveSetting(section_name, "EnablePositionIsRelativeTo" + suffix);
            _config.RemoveSetting(section_name, "EnableZoneDeskew" + suffix);
            _config.RemoveSetting(section_name, "IndexEnableZoneDespeckle" + suffix);
            _config.RemoveSetting(section_name, "IndexEnableZoneEnhancementThicker" + suffix);
            _config.RemoveSetting(section_name, "IndexEnableZoneEnhancementThinner" + suffix);
            _config.RemoveSetting(section_name, "IndexEnableZoneRemoveCombs" + suffix);
            _config.RemoveSetting(section_name, "IndexEnableZoneRemoveLines" + suffix);
            _config.RemoveSetting(section_name, "EnableZoneSmoothing" + suffix);
            // The enhancement order and the custom values for thicker and thinner. Their enable
            // flags are the `IndexEnableZoneEnhancement` keys above.
            _config.RemoveSetting(section_name, "EnhancementOrder" + suffix);
            _config.RemoveSetting(section_name, "EnhancementThickerCustomValues" + suffix);
            _config.RemoveSetting(section_name, "EnhancementThinnerCustomValues" + suffix);
            // Two erase thresholds, one on confidence and one on length, followed by error
            // substitution and exception routing keys.
            _config.RemoveSetting(section_name, "EraseValueIfConfidenceLessThan" + suffix);
            _config.RemoveSetting(section_name, "EraseValueIfLengthLessThan" + suffix);
            _config.RemoveSetting(section_name, "ErrorSubstitutionText" + suffix);
            _config.RemoveSetting(section_name, "ExceptionFolder" + suffix);
            _config.RemoveSetting(section_name, "ExceptionOutputFiles" + suffix);
            // The zone-image expansion, expected answer and extraction keys are each removed on
            // their own.
            _config.RemoveSetting(section_name, "IndexExpandZoneImageToWholePage" + suffix);
            _config.RemoveSetting(section_name, "ExpectedFieldAnswer" + suffix);
            _config.RemoveSetting(section_name, "IndexExtractItem" + suffix);
            _config.RemoveSetting(section_name, "ExtractPdfText" + suffix);
            // `FieldSequenceNumber` and `FieldToAddToReusePreviousValue` are cleared here.
            // `IndexKfiReusePreviousFieldValue`, which they relate to by name, is removed further
            // down.
            _config.RemoveSetting(section_name, "FieldSequenceNumber" + suffix);
            _config.RemoveSetting(section_name, "FieldToAddToReusePreviousValue" + suffix);
            _config.RemoveSetting(section_name, "IndexFillZeros" + suffix);
            _config.RemoveSetting(section_name, "IndexFormat" + suffix);
            // Thirty-five consecutive grid keys run from here to `GridWrapLongText`. Other grid
            // state lives in `IsGrid`, the `UseGrid*CleanUp` flags, the grid profile keys and the
            // grid input and output documents, which are cleared by their own helpers below.
            _config.RemoveSetting(section_name, "GridAutoProcess" + suffix);
            _config.RemoveSetting(section_name, "GridBottomWhitespace" + suffix);
            // The four `Grid*ReplaceRegexes` lists (currency, date, decimal, integer) pair with
            // the four `UseGrid*CleanUp` flags removed later. Both sides go so that no list is
            // left without its flag.
            _config.RemoveSetting(section_name, "GridCurrencyReplaceRegexes" + suffix);
            _config.RemoveSetting(section_name, "GridDataFontScale" + suffix);
            _config.RemoveSetting(section_name, "GridDataRowsInclusionMode" + suffix);
            _config.RemoveSetting(section_name, "GridDateReplaceRegexes" + suffix);
            _config.RemoveSetting(section_name, "GridDecimalReplaceRegexes" + suffix);
            _config.RemoveSetting(section_name, "GridDefaultFilterTag" + suffix);
            _config.RemoveSetting(section_name, "GridDefaultPromptOutputName" + suffix);
            _config.RemoveSetting(section_name, "GridDefaultPromptOutputUid" + suffix);
            _config.RemoveSetting(section_name, "GridFilterMode" + suffix);
            _config.RemoveSetting(section_name, "GridForceValidationFixes" + suffix);
            _config.RemoveSetting(section_name, "GridHeaderKeywords" + suffix);
            _config.RemoveSetting(section_name, "GridHighlightHighConfOcr" + suffix);
            // `GridInputDefaultName` is a flat key. The grid input documents are removed
            // separately by `RemoveAllGridInputDocuments`.
            _config.RemoveSetting(section_name, "GridInputDefaultName" + suffix);
            _config.RemoveSetting(section_name, "GridIntegerReplaceRegexes" + suffix);
            _config.RemoveSetting(section_name, "GridMaxColumnCharacters" + suffix);
            _config.RemoveSetting(section_name, "GridMaxPageCount" + suffix);
            _config.RemoveSetting(section_name, "GridMinPageCount" + suffix);
            // These grid output keys cover delimiters, format, headers and quoting. The output
            // documents themselves are removed by `RemoveAllGridOutputDocuments`.
            _config.RemoveSetting(section_name, "GridOutputColumnDelimiter" + suffix);
            _config.RemoveSetting(section_name, "GridOutputFormat" + suffix);
            _config.RemoveSetting(section_name, "GridOutputHeaderNames" + suffix);
            _config.RemoveSetting(section_name, "GridOutputRemoveRowDelimiters" + suffix);
            _config.RemoveSetting(section_name, "GridOutputRowDelimiter" + suffix);
            _config.RemoveSetting(section_name, "GridOutputRowsOnNewLine" + suffix);
            // The separate-file name, path and switch are three keys and all are removed together.
            _config.RemoveSetting(section_name, "GridOutputSeparateFileName" + suffix);
            _config.RemoveSetting(section_name, "GridOutputSeparateFilePath" + suffix);
            _config.RemoveSetting(section_name, "GridOutputToSeparateFile" + suffix);
            _config.RemoveSetting(section_name, "GridPerformAutoEnhancement" + suffix);
            _config.RemoveSetting(section_name, "GridQuoteOutput" + suffix);
            _config.RemoveSetting(section_name, "GridSearchArea" + suffix);
            _config.RemoveSetting(section_name, "GridSecondaryOcrFlags" + suffix);
            _config.RemoveSetting(section_name, "GridShowNewMapPrompt" + suffix);
            _config.RemoveSetting(section_name, "GridVisibleSummaryRows" + suffix);
            _config.RemoveSetting(section_name, "GridWrapLongText" + suffix);
            // The hide flags for the field and the zone, then three fill percentages (maximum,
            // minimum, questionable) and the hit value.
            _config.RemoveSetting(section_name, "IndexHideFieldFromOperator" + suffix);
            _config.RemoveSetting(section_name, "IndexHideZoneFromOperator" + suffix);
            _config.RemoveSetting(section_name, "IndexHitFillMaximumPercentage" + suffix);
            _config.RemoveSetting(section_name, "IndexHitFillMinimumPercentage" + suffix);
            _config.RemoveSetting(section_name, "IndexHitFillQuestionablePercentage" + suffix);
            _config.RemoveSetting(section_name, "IndexHitValue" + suffix);
            // The ICR group runs through `IndexIcrZoneRecSet`: engine, field type and its regex,
            // language, character heights and three segmentation switches.
            _config.RemoveSetting(section_name, "IndexIcrConfidenceThreshold" + suffix);
            _config.RemoveSetting(section_name, "IcrEngine" + suffix);
            _config.RemoveSetting(section_name, "IndexIcrOcrType" + suffix);
            _config.RemoveSetting(section_name, "IcrFieldType" + suffix);
            _config.RemoveSetting(section_name, "IcrFieldTypeRegex" + suffix);
            _config.RemoveSetting(section_name, "IcrOcrLanguage" + suffix);
            _config.RemoveSetting(section_name, "IcrMaximumCharacterHeight" + suffix);
            _config.RemoveSetting(section_name, "IcrMinimumCharacterHeight" + suffix);
            _config.RemoveSetting(section_name, "IcrSegmentationMultipleTextLines" + suffix);
            _config.RemoveSetting(section_name, "IcrSegmentationSplitMergedChars" + suffix);
            _config.RemoveSetting(section_name, "IcrSegmentationSplitOverlappingChars" + suffix);
            _config.RemoveSetting(section_name, "IndexIcrZoneRecSet" + suffix);
            // Page-missing and validation-error handling keys.
            _config.RemoveSetting(section_name, "IgnoreFieldIfPageIsMissing" + suffix);
            _config.RemoveSetting(section_name, "IgnoreValidationError" + suffix);
            // `ZoneImageFilename` sits here out of the alphabetical run. The other `ZoneImage*`
            // keys are removed in the zone group near the end.
            _config.RemoveSetting(section_name, "ZoneImageFilename" + suffix);
            // Increment settings: the previous-value increment, the two sequence increment points
            // and the value increment.
            _config.RemoveSetting(section_name, "IndexKfiIncrementPreviousValueBy" + suffix);
            _config.RemoveSetting(section_name, "IncrementSequenceAfterBatch" + suffix);
            _config.RemoveSetting(section_name, "IncrementSequenceAfterDoc" + suffix);
            _config.RemoveSetting(section_name, "IndexIncrementValueBy" + suffix);
            _config.RemoveSetting(section_name, "IndexCase" + suffix);
            // The input clean-up keys cover character removal, the replace regex and the input
            // validation mask. `UseInputReplaceRegex` is removed later, together with the other
            // `Use` flags.
            _config.RemoveSetting(section_name, "IndexKfiRemoveZoneInputCharacters" + suffix);
            _config.RemoveSetting(section_name, "InputReplaceRegex" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiZoneInputValidationMask" + suffix);
            // The flags for date, default, grid, mandatory and numeric are each a separate key.
            _config.RemoveSetting(section_name, "IndexIsDate" + suffix);
            _config.RemoveSetting(section_name, "IsDefault" + suffix);
            _config.RemoveSetting(section_name, "IsGrid" + suffix);
            _config.RemoveSetting(section_name, "IndexIsMandatory" + suffix);
            _config.RemoveSetting(section_name, "IndexIsNumeric" + suffix);
            // The keep-left and keep-right keys come in pairs: a character count and a marker
            // string for each side.
            _config.RemoveSetting(section_name, "IndexKeepLeftChars" + suffix);
            _config.RemoveSetting(section_name, "IndexKeepLeftOf" + suffix);
            _config.RemoveSetting(section_name, "IndexKeepRightChars" + suffix);
            _config.RemoveSetting(section_name, "IndexKeepRightOf" + suffix);
            // `KfiFieldValidationString`, `IndexLength` and `LimitExtractValueRegex` are
            // independent flat keys.
            _config.RemoveSetting(section_name, "KfiFieldValidationString" + suffix);
            _config.RemoveSetting(section_name, "IndexLength" + suffix);
            _config.RemoveSetting(section_name, "LimitExtractValueRegex" + suffix);
            // The eight `LineMark` keys hold recognition tuning. The switch for this feature,
            // `UseLineMarkRecognition`, is removed with the `Use` flags.
            _config.RemoveSetting(section_name, "LineMarkAllowMultiple" + suffix);
            _config.RemoveSetting(section_name, "LineMarkBlockLengthPercent" + suffix);
            _config.RemoveSetting(section_name, "LineMarkDetectEndPoints" + suffix);
            _config.RemoveSetting(section_name, "LineMarkMaximumFillPercent" + suffix);
            _config.RemoveSetting(section_name, "LineMarkMinimumFillPercent" + suffix);
            _config.RemoveSetting(section_name, "LineMarkRangeValues" + suffix);
            _config.RemoveSetting(section_name, "LineMarkRoundingAmount" + suffix);
            _config.RemoveSetting(section_name, "LineMarkValueDelimiter" + suffix);
            // The list default value, then four markup keys. `UseAsMarkup`, the markup switch,
            // appears later.
            _config.RemoveSetting(section_name, "IndexListDefaultValue" + suffix);
            _config.RemoveSetting(section_name, "MarkupColour" + suffix);
            _config.RemoveSetting(section_name, "MarkupFontSettings" + suffix);
            _config.RemoveSetting(section_name, "MarkupJustification" + suffix);
            _config.RemoveSetting(section_name, "MarkupPage" + suffix);
            // `MaskStartColumn` and `MaskEndColumn` are distinct from the `BarcodeMask` columns
            // removed earlier.
            _config.RemoveSetting(section_name, "MaskEndColumn" + suffix);
            _config.RemoveSetting(section_name, "MaskStartColumn" + suffix);
            // `IndexMaxLength` and `IndexMinLength` are separate from `IndexLength` above and from
            // the barcode length limits.
            _config.RemoveSetting(section_name, "IndexMaxLength" + suffix);
            // The MICR thresholds and heights. The MICR zone switch, `UseZoneAsMicrZone`, has no
            // `Index` prefix, unlike the other zone-type switches.
            _config.RemoveSetting(section_name, "MicrConfidenceThreshold" + suffix);
            _config.RemoveSetting(section_name, "MicrMaximumCharacterHeight" + suffix);
            _config.RemoveSetting(section_name, "MicrMinimumCharacterHeight" + suffix);
            _config.RemoveSetting(section_name, "IndexMinLength" + suffix);
            _config.RemoveSetting(section_name, "IndexMissValue" + suffix);
            // `FieldModuloValue` and `FieldModuloWeightingMask` are distinct keys from the
            // `BarcodeModulo` pair.
            _config.RemoveSetting(section_name, "FieldModuloValue" + suffix);
            _config.RemoveSetting(section_name, "FieldModuloWeightingMask" + suffix);
            // Name, NA value, negation and notes keys.
            _config.RemoveSetting(section_name, "IndexName" + suffix);
            _config.RemoveSetting(section_name, "NAValue" + suffix);
            _config.RemoveSetting(section_name, "NegateZone" + suffix);
            _config.RemoveSetting(section_name, "Notes" + suffix);
            // The OCR group runs through `OcrUseHighestConfidenceCharacter`. `Ocr_Engine` and
            // `Ocr_Performance` contain an underscore, and that spelling is part of the key
            // string, so it must stay as written.
            _config.RemoveSetting(section_name, "OcrAdvancedFillingMethod" + suffix);
            _config.RemoveSetting(section_name, "OcrCharacterSets" + suffix);
            _config.RemoveSetting(section_name, "IndexOcrConfidenceThreshold" + suffix);
            _config.RemoveSetting(section_name, "Ocr_Engine" + suffix);
            _config.RemoveSetting(section_name, "OcrFindText" + suffix);
            _config.RemoveSetting(section_name, "OcrXpressLanguage" + suffix);
            _config.RemoveSetting(section_name, "OcrMaximumCharacterHeight" + suffix);
            _config.RemoveSetting(section_name, "OcrMinimumCharacterHeight" + suffix);
            _config.RemoveSetting(section_name, "Ocr_Performance" + suffix);
            _config.RemoveSetting(section_name, "OcrReturnLargestCharacter" + suffix);
            _config.RemoveSetting(section_name, "OcrRunSecondPass" + suffix);
            _config.RemoveSetting(section_name, "OcrSearchAreaPercent" + suffix);
            _config.RemoveSetting(section_name, "OcrSegmentationMultipleTextLines" + suffix);
            _config.RemoveSetting(section_name, "OcrSegmentationSplitMergedChars" + suffix);
            _config.RemoveSetting(section_name, "OcrSegmentationSplitOverlappingChars" + suffix);
            _config.RemoveSetting(section_name, "OcrUseHighestConfidenceCharacter" + suffix);
            // ODBC lookup details: fallback, field value, image retrieval, rebuilt marker, output
            // parameter name, size and type, SQL statement and substitution text.
            _config.RemoveSetting(section_name, "OdbcFallbackSearch" + suffix);
            _config.RemoveSetting(section_name, "OdbcFieldValue" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiOdbcImageRetrievalOption" + suffix);
            _config.RemoveSetting(section_name, "OdbcLookupWasRebuilt" + suffix);
            _config.RemoveSetting(section_name, "OdbcOutputParameterName" + suffix);
            _config.RemoveSetting(section_name, "OdbcOutputParameterSize" + suffix);
            _config.RemoveSetting(section_name, "OdbcOutputParameterType" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiOdbcSQLStatement" + suffix);
            _config.RemoveSetting(section_name, "ODBCValidationErrorSubstitutionText" + suffix);
            // The output formatting and output-side ODBC statement keys.
            _config.RemoveSetting(section_name, "OutputDateMask" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiOutputFieldFormat" + suffix);
            _config.RemoveSetting(section_name, "OutputOdbcSQLStatement" + suffix);
            // The comparison value and condition for the original file are a pair and both are
            // removed.
            _config.RemoveSetting(section_name, "OutputOriginalFileComparisonValue" + suffix);
            _config.RemoveSetting(section_name, "OutputOriginalFileCondition" + suffix);
            // This key starts with a lower-case letter, unlike `UseOutputReplaceRegex` removed
            // later. The literal must stay as spelled because it is the only name given for this
            // key.
            _config.RemoveSetting(section_name, "outputReplaceRegex" + suffix);
            // The first-document-only SQL switch and the partner offset.
            _config.RemoveSetting(section_name, "ExecuteOutputSQLOnFirstDocumentOnly" + suffix);
            _config.RemoveSetting(section_name, "PartnerOffset" + suffix);
            // The three plugin groups (property, system property, validation property) each have a
            // Names key and both a singular and a plural Value key, nine keys in all. These are
            // flat entries, separate from `RemovePluginSettings`.
            _config.RemoveSetting(section_name, "PluginPropertyNames" + suffix);
            _config.RemoveSetting(section_name, "PluginPropertyValue" + suffix);
            _config.RemoveSetting(section_name, "PluginPropertyValues" + suffix);
            _config.RemoveSetting(section_name, "PluginSystemPropertyNames" + suffix);
            _config.RemoveSetting(section_name, "PluginSystemPropertyValue" + suffix);
            _config.RemoveSetting(section_name, "PluginSystemPropertyValues" + suffix);
            _config.RemoveSetting(section_name, "PluginValidationPropertyNames" + suffix);
            _config.RemoveSetting(section_name, "PluginValidationPropertyValue" + suffix);
            _config.RemoveSetting(section_name, "PluginValidationPropertyValues" + suffix);
            // Position keys: position in file and position relative to zone.
            _config.RemoveSetting(section_name, "PositionInFile" + suffix);
            _config.RemoveSetting(section_name, "PositionRelativeToZone" + suffix);
            // The prefix characters, previous zone number and batch-header-only switch are single
            // keys.
            _config.RemoveSetting(section_name, "IndexKfiZonePrefixCharacters" + suffix);
            _config.RemoveSetting(section_name, "IndexPrevZoneNumber" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiProcessZoneOnBatchHeaderPageOnly" + suffix);
            // The range bounds, then the type and source for reading a global variable. The
            // matching write keys are removed near the end.
            _config.RemoveSetting(section_name, "IndexRangeFrom" + suffix);
            _config.RemoveSetting(section_name, "IndexRangeTo" + suffix);
            _config.RemoveSetting(section_name, "ReadFromGlobalVariable" + suffix);
            _config.RemoveSetting(section_name, "ReadVariableType" + suffix);
            // Three rebuild-list flags, for lookup, output and validate ODBC lists. Each pairs
            // with an SQL statement key that is removed elsewhere in the list.
            _config.RemoveSetting(section_name, "IndexKfiRebuildOdbcLookupList" + suffix);
            _config.RemoveSetting(section_name, "RebuildOutputOdbcLookupList" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiRebuildValidateOdbcLookupList" + suffix);
            _config.RemoveSetting(section_name, "RecognitionType" + suffix);
            // The line removal tuning keys: horizontal and vertical minimum lengths, repair size
            // and aspect ratio.
            _config.RemoveSetting(section_name, "RemoveHLinesMinLength" + suffix);
            _config.RemoveSetting(section_name, "RemoveLinesCharacterRepairSize" + suffix);
            _config.RemoveSetting(section_name, "RemoveLinesMinimumAspectRatio" + suffix);
            _config.RemoveSetting(section_name, "RemoveVLinesMinLength" + suffix);
            // The input and output replace-string pairs. The first key uses upper-case "KFI" while
            // the other three use "Kfi". Each literal is kept exactly as written because it alone
            // names its key.
            _config.RemoveSetting(section_name, "IndexKFIReplaceZoneInputStringFrom" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiReplaceZoneInputStringTo" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiReplaceZoneOutputStringFrom" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiReplaceZoneOutputStringTo" + suffix);
            // The resize flags, then `Retain` and `IndexRetain`, which are two distinct keys that
            // are both removed.
            _config.RemoveSetting(section_name, "ResizeZoneHorizontally" + suffix);
            _config.RemoveSetting(section_name, "ResizeZoneVertically" + suffix);
            _config.RemoveSetting(section_name, "Retain" + suffix);
            _config.RemoveSetting(section_name, "IndexRetain" + suffix);
            // Reuse, rotation and rows-in-zone keys, including the rows delimiter.
            _config.RemoveSetting(section_name, "IndexKfiReusePreviousFieldValue" + suffix);
            _config.RemoveSetting(section_name, "IndexRotateAutoBcr" + suffix);
            _config.RemoveSetting(section_name, "RotateZoneBy" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiRowsInZone" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiRowsInZoneDelimiter" + suffix);
            // Exception routing and the two input-string error conditions, equals and not-equals.
            _config.RemoveSetting(section_name, "SendToExceptions" + suffix);
            _config.RemoveSetting(section_name, "SetErrorWhenInputStringEquals" + suffix);
            _config.RemoveSetting(section_name, "SetErrorWhenInputStringNotEquals" + suffix);
            // The search border, list sorting, split delimiter and sub-directory range keys.
            _config.RemoveSetting(section_name, "ShowSearchBorder" + suffix);
            _config.RemoveSetting(section_name, "IndexSortList" + suffix);
            _config.RemoveSetting(section_name, "IndexSplitDelimiter" + suffix);
            _config.RemoveSetting(section_name, "IndexSubDirectoryRange" + suffix);
            // Suffix characters, tooltip, directory truncation and list update keys.
            _config.RemoveSetting(section_name, "IndexKfiZoneSuffixCharacters" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiZoneToolTipMessage" + suffix);
            _config.RemoveSetting(section_name, "TruncateDirectoryNameAfter" + suffix);
            _config.RemoveSetting(section_name, "IndexUpdateList" + suffix);
            // The three `UseAs` switches are independent of one another.
            _config.RemoveSetting(section_name, "UseAsMarkup" + suffix);
            _config.RemoveSetting(section_name, "UseAsOmitZone" + suffix);
            _config.RemoveSetting(section_name, "UseAsPartOfPdfProperty" + suffix);
            // The barcode, batch-header barcode and Doc2 barcode switches each have a "2" variant.
            // That variant is its own base name, and the field suffix is appended after the "2".
            _config.RemoveSetting(section_name, "IndexUseBarcode" + suffix);
            _config.RemoveSetting(section_name, "IndexUseBarcode2" + suffix);
            _config.RemoveSetting(section_name, "IndexUseBarcodeMask" + suffix);
            _config.RemoveSetting(section_name, "IndexUseBatchHeaderBarcode" + suffix);
            _config.RemoveSetting(section_name, "IndexUseBatchHeaderBarcode2" + suffix);
            _config.RemoveSetting(section_name, "IndexUseBrowseDialogDirectoryName" + suffix);
            // The current-time switch, custom filter switch and discover switch.
            _config.RemoveSetting(section_name, "IndexUseCurrentTime" + suffix);
            _config.RemoveSetting(section_name, "UseCustomCharacterFilter" + suffix);
            _config.RemoveSetting(section_name, "UseDiscover" + suffix);
            _config.RemoveSetting(section_name, "IndexUseDoc2Barcode" + suffix);
            _config.RemoveSetting(section_name, "IndexUseDoc2Barcode2" + suffix);
            // The dynamic enhancement switch and five switches that route this field's value into
            // filenames, the page offset, routing text or the sub-directory name.
            _config.RemoveSetting(section_name, "UseDynamicEnhancement" + suffix);
            _config.RemoveSetting(section_name, "IndexUseFieldAsExceptionFilename" + suffix);
            _config.RemoveSetting(section_name, "IndexUseFieldAsFilename" + suffix);
            _config.RemoveSetting(section_name, "IndexUseFieldAsPageNumberOffset" + suffix);
            _config.RemoveSetting(section_name, "IndexUseFieldAsRoutingText" + suffix);
            _config.RemoveSetting(section_name, "IndexUseFieldAsSubDirectoryName" + suffix);
            // The form-level OMR defaults switch.
            _config.RemoveSetting(section_name, "IndexUseFormLevelOmrZoneDefaults" + suffix);
            // These four clean-up switches pair with the `Grid*ReplaceRegexes` keys removed
            // earlier.
            _config.RemoveSetting(section_name, "UseGridCurrencyCleanUp" + suffix);
            _config.RemoveSetting(section_name, "UseGridDateCleanUp" + suffix);
            _config.RemoveSetting(section_name, "UseGridDecimalCleanUp" + suffix);
            _config.RemoveSetting(section_name, "UseGridIntegerCleanUp" + suffix);
            // Switches for the input regex, line-mark recognition, ODBC output parameter and
            // output regex. Their detail keys are removed elsewhere in the list.
            _config.RemoveSetting(section_name, "UseInputReplaceRegex" + suffix);
            _config.RemoveSetting(section_name, "UseLineMarkRecognition" + suffix);
            _config.RemoveSetting(section_name, "UseOdbcOutputParameter" + suffix);
            _config.RemoveSetting(section_name, "UseOutputReplaceRegex" + suffix);
            // The today's-date switch and the zone recognition type switches for BCR, ICR, image,
            // MICR, OCR and OMR.
            _config.RemoveSetting(section_name, "IndexUseTodaysDate" + suffix);
            _config.RemoveSetting(section_name, "IndexUseZoneAsBcrZone" + suffix);
            _config.RemoveSetting(section_name, "IndexUseZoneAsIcrZone" + suffix);
            _config.RemoveSetting(section_name, "IndexUseZoneAsImage" + suffix);
            _config.RemoveSetting(section_name, "UseZoneAsMicrZone" + suffix);
            _config.RemoveSetting(section_name, "IndexUseZoneAsOcrZone" + suffix);
            _config.RemoveSetting(section_name, "IndexUseZoneAsOmrZone" + suffix);
            // The failure messages and the validate-ODBC image and SQL keys for validation.
            _config.RemoveSetting(section_name, "ValidateCompareFailMessage" + suffix);
            _config.RemoveSetting(section_name, "ValidateOdbcFailMessage" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiValidateOdbcImageRetrievalOption" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiValidateOdbcSQLStatement" + suffix);
            // The saved viewer position and zoom, then the window title.
            _config.RemoveSetting(section_name, "ViewerPositionX" + suffix);
            _config.RemoveSetting(section_name, "ViewerPositionY" + suffix);
            _config.RemoveSetting(section_name, "ViewerPreviousZoom" + suffix);
            _config.RemoveSetting(section_name, "IndexKfiWindowTitle" + suffix);
            // The write-side global variable keys that match the read-side pair above.
            _config.RemoveSetting(section_name, "WriteToGlobalVariable" + suffix);
            _config.RemoveSetting(section_name, "WriteVariableType" + suffix);
            // The zone geometry group runs to `IndexZoneTop`: anchors, edges, coordinates,
            // margins, page numbers, movement and line-removal pixel limits.
            _config.RemoveSetting(section_name, "IndexZoneAnchorLeft" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneAnchorTop" + suffix);
            _config.RemoveSetting(section_name, "ZoneBarcodeTypes" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneBottom" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneCoordinates" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneDespecklePixels" + suffix);
            // These `ZoneImage` output keys sit apart from `ZoneImageFilename`, which is removed
            // earlier.
            _config.RemoveSetting(section_name, "ZoneImageBorderOffset" + suffix);
            _config.RemoveSetting(section_name, "ZoneImageCustomFileName" + suffix);
            _config.RemoveSetting(section_name, "ZoneImageMinimumFileSize" + suffix);
            _config.RemoveSetting(section_name, "ZoneImageOutputPath" + suffix);
            _config.RemoveSetting(section_name, "ZoneImageOutputType" + suffix);
            _config.RemoveSetting(section_name, "ZoneImageViewerCaption" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneLeft" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneLocatedRelativeToCorner" + suffix);
            // The movement direction, move-to page, OMR border and search-to page keys.
            _config.RemoveSetting(section_name, "ZoneMovementDirection" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneMoveToPageNumber" + suffix);
            _config.RemoveSetting(section_name, "ZoneOmrBorderPercentage" + suffix);
            _config.RemoveSetting(section_name, "IndexZonePageLeftMargin" + suffix);
            _config.RemoveSetting(section_name, "IndexZonePageNumber" + suffix);
            _config.RemoveSetting(section_name, "IndexZonePageTopMargin" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneRemoveLineLteWidthPixels" + suffix);
            _config.RemoveSetting(section_name, "ZoneRemoveLineMaximumPixelGapWidth" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneRight" + suffix);
            _config.RemoveSetting(section_name, "ZoneSearchToPageNumber" + suffix);
            _config.RemoveSetting(section_name, "ZoneShearAngle" + suffix);
            _config.RemoveSetting(section_name, "IndexZoneTop" + suffix);

            // The two zoom keys are grouped after the alphabetical run.
            _config.RemoveSetting(section_name, "ZoomDiscoveryViewer" + suffix);
            _config.RemoveSetting(section_name, "ZoomInOnDynamicZone" + suffix);

            // The authority server grid profile keys and the discovery profile sync, name and uid
            // keys. These are flat keys and are not part of what the profile helpers remove.
            _config.RemoveSetting(section_name, "UseAuthorityServerGridProfile" + suffix);
            _config.RemoveSetting(section_name, "GridProfileName" + suffix);
            _config.RemoveSetting(section_name, "GridProfileUid" + suffix);
            _config.RemoveSetting(section_name, "SyncDiscoveryProfilesToAuthorityServer" + suffix);
            _config.RemoveSetting(section_name, "DiscoveryProfileSetName" + suffix);
            _config.RemoveSetting(section_name, "DiscoveryProfileSetUid" + suffix);

            // Each helper gets the same suffix and section and returns its own
            // `RemoveObjectResult`, which is merged here. Only these calls and the data-source
            // calls below contribute to the returned result.
            remove_object_result.CombineWith(RemoveConnectorSettings(suffix, section_name));
            remove_object_result.CombineWith(RemoveDbSearch(suffix, section_name));
            remove_object_result.CombineWith(RemoveAllDiscoveryProfiles(suffix, section_name));
            // Grid input and output documents are removed by two separate calls. Each one's
            // outcome is merged on its own.
            remove_object_result.CombineWith(RemoveAllGridInputDocuments(suffix, section_name));
            remove_object_result.CombineWith(RemoveAllGridOutputDocuments(suffix, section_name));
            remove_object_result.CombineWith(RemovePluginSettings(suffix, section_name));
            // Field process actions are the last per-field helper group, before the data-source
            // connections.
            remove_object_result.CombineWith(RemoveAllFieldProcessActions(suffix, section_name));

            // The suffix sits between the group name and a trailing dot, so suffix "4" passes
            // "LookupDataSource4." to `CreatePrefix`. That string differs from
            // "LookupDataSource41.", so the prefix for one field is not the same text as the
            // prefix for another. `_config` is passed in explicitly because this is a call on a
            // separate serialiser type.
            remove_object_result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix("LookupDataSource" + suffix + "."), section_name, _config));
            // The same prefix pattern is used for the output data source, for example
            // "OutputDataSource4.".
            remove_object_result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix("OutputDataSource" + suffix + "."), section_name, _config));
            // The validate data source uses the same pattern, for example "ValidateDataSource4.".
            remove_object_result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix("ValidateDataSource" + suffix + "."), section_name, _config));

            // The returned result reflects the helper and data-source removals only. The flat
            // `RemoveSetting` calls add nothing to it.
            return remove_object_result;
        }

        #endregion Portfolio Methods
    }
}
