/*
 * Writes one KFI field's configuration into an INI-style settings store by handing each property,
 * paired with the matching property of the shared _defaultKfiField, to _config under a key made of
 * a fixed base name plus a suffix. The optional index picks both the section and the suffix. With
 * an index, the section comes from KfiFieldSectionName and every key ends in the index digits.
 * Without one, the section comes from DefaultKfiFieldSectionName and keys keep their bare names.
 * Flat values go straight to _config, while nested objects go to other Serialise overloads and
 * helper serialisers with the same section and suffix, and only those nested calls feed the
 * returned SerialiseResult.
 */
using PriraTor.Configuration.Models;
using System.Linq;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Each key written here is a base name followed by the suffix chosen below, and each value is
    /// passed next to the same property of _defaultKfiField, so the default object must expose
    /// every property read from field. kfi_name is used only to build the section name and the
    /// error text. A null index selects the section given by DefaultKfiFieldSectionName instead of
    /// a numbered one.
    /// </summary>
    internal SerialiseResult Serialise(KfiFieldConfiguration field, int? index, string kfi_name)
    {
        // Starts empty. The flat SaveChangedSetting calls below take no part in it, so its final
        // content comes only from the eleven nested serialiser calls combined in at the end of the
        // method.
        var result = new SerialiseResult();
        string section;
        string suffix;

        // Any value, including zero, marks a numbered field. Index 0 gives suffix "0", so
        // IndexName becomes IndexName0, which never collides with the bare IndexName written when
        // index is null.
        if (index.HasValue)
        {
            // Negative indices are rejected before a section or suffix exists, so a bad call
            // throws without writing anything to _config. Without this check, a sign character
            // would be carried into every key and into the section-name call.
            if (index.Value < 0)
            {
                // The message names both the rejected value and the KFI, and nameof(index) fills
                // ParamName, so a caller catching ArgumentException can tell which argument
                // failed.
                throw new System.ArgumentException($"Serialisation failed - Invalid field index of '{index.Value}' for KFI '{kfi_name}'", nameof(index));
            }

            // Negatives were rejected above, so the default int formatting yields plain decimal
            // digits only. For example, index 12 gives suffix "12" and keys such as IndexZoneTop12
            // and LookupDataSource12.
            suffix = index.Value.ToString();
            // The section depends on both the index and the KFI name through KfiFieldSectionName,
            // and the suffix repeats the index on every key written inside that section.
            section = KfiFieldSectionName(index.Value, kfi_name);
        }
        else
        {
            // With no index, the section is derived from the KFI name alone, so all default-field
            // keys for one KFI share that single section.
            section = DefaultKfiFieldSectionName(kfi_name);
            // An empty suffix leaves every key at its base name. For example, the data-source
            // prefix at the end becomes "LookupDataSource." with nothing between the name and the
            // dot.
            suffix = string.Empty;
        }

        // Every call below follows one pattern: section, key with suffix, the default from
        // _defaultKfiField, then this field's value, and whether or how the value is stored is
        // decided inside _config. The key string is what names the setting, not the property.
        // Here, AcceptNonListEntry is stored as IndexAcceptNonListEntry, and many later keys
        // differ from their properties in the same way, so editing a literal key changes which
        // setting is written.
        _config.SaveChangedSetting(section, $"IndexAcceptNonListEntry{suffix}", _defaultKfiField.AcceptNonListEntry, field.AcceptNonListEntry);
        _config.SaveChangedSetting(section, $"ActivateAddZonePen{suffix}", _defaultKfiField.ActivateAddZonePen, field.ActivateAddZonePen);
        _config.SaveChangedSetting(section, $"AdhocSelectionDelimiter{suffix}", _defaultKfiField.AdhocSelectionDelimiter, field.AdhocSelectionDelimiter);
        _config.SaveChangedSetting(section, $"AdjustBrightnessIntensity{suffix}", _defaultKfiField.AdjustBrightnessIntensity, field.AdjustBrightnessIntensity);
        // The key carries an IndexKfi prefix that the property name lacks. Keys across this method
        // use Index, IndexKfi or no prefix at all, with no single rule, so each must be kept
        // exactly as written.
        _config.SaveChangedSetting(section, $"IndexKfiAllowFieldValidationOverride{suffix}", _defaultKfiField.AllowFieldValidationOverride, field.AllowFieldValidationOverride);
        _config.SaveChangedSetting(section, $"AllowMultipleAdhocSelections{suffix}", _defaultKfiField.AllowMultipleAdhocSelections, field.AllowMultipleAdhocSelections);
        _config.SaveChangedSetting(section, $"AlternativeEdrms{suffix}", _defaultKfiField.AlternativeEdrms, field.AlternativeEdrms);
        // Here both the default and the current value are cast to int, so _config receives a
        // number rather than a member name. Where the property is an enum, changing its members'
        // numeric values changes the numbers this call passes, while renaming members does not.
        _config.SaveChangedSetting(section, $"AutoBrowseIntegration{suffix}", (int)_defaultKfiField.AutoBrowseIntegration, (int)field.AutoBrowseIntegration);
        _config.SaveChangedSetting(section, $"AutoCompleteDate{suffix}", _defaultKfiField.AutoCompleteDate, field.AutoCompleteDate);
        _config.SaveChangedSetting(section, $"AutoDropDown{suffix}", _defaultKfiField.AutoDropDown, field.AutoDropDown);
        _config.SaveChangedSetting(section, $"AutoMergeOrphans{suffix}", _defaultKfiField.AutoMergeOrphans, field.AutoMergeOrphans);
        // The key says Zone where the property says Field, so the stored name is
        // IndexKfiAutoMoveToNextZone even though the model exposes AutoMoveToNextField.
        _config.SaveChangedSetting(section, $"IndexKfiAutoMoveToNextZone{suffix}", _defaultKfiField.AutoMoveToNextField, field.AutoMoveToNextField);
        _config.SaveChangedSetting(section, $"AutoSubmitDocumentWhen{suffix}", _defaultKfiField.AutoSubmitDocumentWhen, field.AutoSubmitDocumentWhen);
        // This checksum option is the barcode-specific one. The general ChecksumValidation
        // property is written later under its own nameof-derived key, so the two never share a key
        // within the section.
        _config.SaveChangedSetting(section, $"BarcodeChecksumValidation{suffix}", (int)_defaultKfiField.BarcodeChecksumValidation, (int)field.BarcodeChecksumValidation);
        _config.SaveChangedSetting(section, $"BarcodeIgnoreMissingCode39StartStop{suffix}", _defaultKfiField.BarcodeIgnoreMissingCode39StartStop, field.BarcodeIgnoreMissingCode39StartStop);
        _config.SaveChangedSetting(section, $"BarcodeIndex{suffix}", _defaultKfiField.BarcodeIndex, field.BarcodeIndex);
        // The barcode length and position keys that follow mix the Index prefix with unprefixed
        // names, for example IndexBarcodeMaximumLength next to BarcodeMaskEndColumn. Each string
        // is the stored name and must be kept exactly.
        _config.SaveChangedSetting(section, $"IndexBarcodeLocatedAnywhere{suffix}", _defaultKfiField.BarcodeLocatedAnywhere, field.BarcodeLocatedAnywhere);
        _config.SaveChangedSetting(section, $"BarcodeMaskEndColumn{suffix}", _defaultKfiField.BarcodeMaskEndColumn, field.BarcodeMaskEndColumn);
        _config.SaveChangedSetting(section, $"BarcodeMaskStartColumn{suffix}", _defaultKfiField.BarcodeMaskStartColumn, field.BarcodeMaskStartColumn);
        _config.SaveChangedSetting(section, $"IndexBarcodeMaximumLength{suffix}", _defaultKfiField.BarcodeMaximumLength, field.BarcodeMaximumLength);
        _config.SaveChangedSetting(section, $"IndexBarcodeMinimumLength{suffix}", _defaultKfiField.BarcodeMinimumLength, field.BarcodeMinimumLength);
        // These modulo keys carry the Barcode prefix. The field-level ModuloValue and
        // ModuloWeightingMask are written further down as FieldModuloValue and
        // FieldModuloWeightingMask, so both pairs can live in one section without overwriting each
        // other.
        _config.SaveChangedSetting(section, $"BarcodeModuloValue{suffix}", _defaultKfiField.BarcodeModuloValue, field.BarcodeModuloValue);
        _config.SaveChangedSetting(section, $"BarcodeModuloWeightingMask{suffix}", _defaultKfiField.BarcodeModuloWeightingMask, field.BarcodeModuloWeightingMask);
        _config.SaveChangedSetting(section, $"BarcodeScanDistance{suffix}", _defaultKfiField.BarcodeScanDistance, field.BarcodeScanDistance);
        _config.SaveChangedSetting(section, $"IndexBarcodeStartsWith{suffix}", _defaultKfiField.BarcodeStartsWith, field.BarcodeStartsWith);
        // This key is built with nameof, so renaming BatchSequenceUpdated on KfiFieldConfiguration
        // also renames the stored key. The literal keys around it do not follow such a rename.
        _config.SaveChangedSetting(section, nameof(KfiFieldConfiguration.BatchSequenceUpdated) + suffix, _defaultKfiField.BatchSequenceUpdated, field.BatchSequenceUpdated);
        // ColourConversion is likewise keyed by nameof. The detailed colour values written a few
        // lines below use literal keys, so only this one follows a property rename.
        _config.SaveChangedSetting(section, nameof(KfiFieldConfiguration.ColourConversion) + suffix, _defaultKfiField.ColourConversion, field.ColourConversion);
        // Plain concatenation and interpolation build the same string, so with index 2 this key is
        // IndexBlackoutZoneOn1stOutputFile2 either way. The 1st and 2nd output-file flags are
        // written as separate keys.
        _config.SaveChangedSetting(section, "IndexBlackoutZoneOn1stOutputFile" + suffix, _defaultKfiField.BlackoutZoneOn1stOutputFile, field.BlackoutZoneOn1stOutputFile);
        _config.SaveChangedSetting(section, "IndexBlackoutZoneOn2ndOutputFile" + suffix, _defaultKfiField.BlackoutZoneOn2ndOutputFile, field.BlackoutZoneOn2ndOutputFile);
        _config.SaveChangedSetting(section, $"IndexBrowseExplorerFolder{suffix}", _defaultKfiField.BrowseExplorerFolder, field.BrowseExplorerFolder);
        _config.SaveChangedSetting(section, $"BrowseOcrWordList{suffix}", _defaultKfiField.BrowseOcrWordList, field.BrowseOcrWordList);
        _config.SaveChangedSetting(section, $"BrowseViaPlugin{suffix}", _defaultKfiField.BrowseViaPlugin, field.BrowseViaPlugin);
        _config.SaveChangedSetting(section, $"CaptureOcrWords{suffix}", _defaultKfiField.CaptureOcrWords, field.CaptureOcrWords);
        // CharactersToRemove is stored under IndexKfiRemoveZoneCharacters. InputCharactersToRemove
        // is written later under IndexKfiRemoveZoneInputCharacters, so the two character lists
        // stay apart.
        _config.SaveChangedSetting(section, $"IndexKfiRemoveZoneCharacters{suffix}", _defaultKfiField.CharactersToRemove, field.CharactersToRemove);
        // This combines both conventions: the key follows the property name through nameof, and
        // the value is cast to int on both sides.
        _config.SaveChangedSetting(section, nameof(KfiFieldConfiguration.ChecksumValidation) + suffix, (int)_defaultKfiField.ChecksumValidation, (int)field.ChecksumValidation);
        // The colour block writes start, end and replace values for each of the three channels as
        // nine separate keys, plus the dropout type, and each is paired with its own default
        // rather than saved as a group.
        _config.SaveChangedSetting(section, "ColourBlueEnd" + suffix, _defaultKfiField.ColourBlueEnd, field.ColourBlueEnd);
        _config.SaveChangedSetting(section, "ColourBlueReplace" + suffix, _defaultKfiField.ColourBlueReplace, field.ColourBlueReplace);
        _config.SaveChangedSetting(section, "ColourBlueStart" + suffix, _defaultKfiField.ColourBlueStart, field.ColourBlueStart);
        // ColourDropoutType is the only value in the colour block cast to int. The channel values
        // are passed with their own types.
        _config.SaveChangedSetting(section, "ColourDropoutType" + suffix, (int)_defaultKfiField.ColourDropoutType, (int)field.ColourDropoutType);
        _config.SaveChangedSetting(section, "ColourGreenEnd" + suffix, _defaultKfiField.ColourGreenEnd, field.ColourGreenEnd);
        _config.SaveChangedSetting(section, "ColourGreenReplace" + suffix, _defaultKfiField.ColourGreenReplace, field.ColourGreenReplace);
        _config.SaveChangedSetting(section, "ColourGreenStart" + suffix, _defaultKfiField.ColourGreenStart, field.ColourGreenStart);
        _config.SaveChangedSetting(section, "ColourRedEnd" + suffix, _defaultKfiField.ColourRedEnd, field.ColourRedEnd);
        _config.SaveChangedSetting(section, "ColourRedReplace" + suffix, _defaultKfiField.ColourRedReplace, field.ColourRedReplace);
        _config.SaveChangedSetting(section, "ColourRedStart" + suffix, _defaultKfiField.ColourRedStart, field.ColourRedStart);
        // Unlike its neighbours, ColourLevelIntensity is turned into text on both sides with
        // ToString. _config therefore receives the default and current values as strings in the
        // default format of the property's type, rather than as the property values themselves.
        _config.SaveChangedSetting(section, $"ColourLevelIntensity{suffix}", _defaultKfiField.ColourLevelIntensity.ToString(), field.ColourLevelIntensity.ToString());
        _config.SaveChangedSetting(section, $"CombRemovalHeight{suffix}", _defaultKfiField.CombRemovalHeight, field.CombRemovalHeight);
        _config.SaveChangedSetting(section, $"CombRemovalSpacing{suffix}", _defaultKfiField.CombRemovalSpacing, field.CombRemovalSpacing);
        _config.SaveChangedSetting(section, $"CombRemovalThickness{suffix}", _defaultKfiField.CombRemovalThickness, field.CombRemovalThickness);
        // The comparison operator and the field it compares against are stored as two separate
        // keys. The switch that enables comparison validation is written further down under
        // EnableComparisonValidation.
        _config.SaveChangedSetting(section, $"ComparisonValidationOperator{suffix}", _defaultKfiField.ComparisonValidationOperator, field.ComparisonValidationOperator);
        _config.SaveChangedSetting(section, $"ComparisonValidationToFieldValue{suffix}", _defaultKfiField.ComparisonValidationToFieldValue, field.ComparisonValidationToFieldValue);
        _config.SaveChangedSetting(section, $"ConnectorBrowseActionId{suffix}", _defaultKfiField.ConnectorBrowseActionId, field.ConnectorBrowseActionId);
        _config.SaveChangedSetting(section, $"ConnectorValidationActionId{suffix}", _defaultKfiField.ConnectorValidationActionId, field.ConnectorValidationActionId);
        _config.SaveChangedSetting(section, $"CustomCharacterFilterValues{suffix}", _defaultKfiField.CustomCharacterFilterValues, field.CustomCharacterFilterValues);
        _config.SaveChangedSetting(section, $"CustomExtractCharacters{suffix}", _defaultKfiField.CustomExtractCharacters, field.CustomExtractCharacters);
        // This is the input date mask. The output mask is written later under OutputDateMask, so
        // the two masks can differ per field.
        _config.SaveChangedSetting(section, $"IndexDateMask{suffix}", _defaultKfiField.DateMask, field.DateMask);
        // The key comes from nameof, and the value is cast to int, so a property rename changes
        // the key, and an enum renumbering changes the stored number.
        _config.SaveChangedSetting(section, nameof(KfiFieldConfiguration.DefaultCursorLocation) + suffix, (int)_defaultKfiField.DefaultCursorLocation, (int)field.DefaultCursorLocation);
        // DefaultValue is stored under IndexDefault. It is unrelated to the IsDefault flag written
        // further down under IsDefault, despite the similar names.
        _config.SaveChangedSetting(section, $"IndexDefault{suffix}", _defaultKfiField.DefaultValue, field.DefaultValue);
        _config.SaveChangedSetting(section, $"DictionaryName{suffix}", _defaultKfiField.DictionaryName, field.DictionaryName);
        _config.SaveChangedSetting(section, $"IndexKfiDisableDataEntry{suffix}", _defaultKfiField.DisableDataEntry, field.DisableDataEntry);
        // The discovery settings that follow are all written as flat keys in this section. The
        // discovery profile collection itself is handed to a nested Serialise call near the end.
        _config.SaveChangedSetting(section, $"DiscoveryConfidenceThreshold{suffix}", _defaultKfiField.DiscoveryConfidenceThreshold, field.DiscoveryConfidenceThreshold);
        _config.SaveChangedSetting(section, $"DiscoveryLanguage{suffix}", _defaultKfiField.DiscoveryLanguage, field.DiscoveryLanguage);
        _config.SaveChangedSetting(section, $"DiscoveryMatchReturnMode{suffix}", _defaultKfiField.DiscoveryMatchReturnMode, field.DiscoveryMatchReturnMode);
        _config.SaveChangedSetting(section, $"DiscoveryProfileSetName{suffix}", _defaultKfiField.DiscoveryProfileSetName, field.DiscoveryProfileSetName);
        _config.SaveChangedSetting(section, $"DiscoveryProfileSetUid{suffix}", _defaultKfiField.DiscoveryProfileSetUid, field.DiscoveryProfileSetUid);
        // This value is cast to int on both sides before the call, so _config receives it as an
        // int whatever the property's declared type.
        _config.SaveChangedSetting(section, $"DiscoverySkipPagesLargerThan{suffix}", (int)_defaultKfiField.DiscoverySkipPagesLargerThan, (int)field.DiscoverySkipPagesLargerThan);
        _config.SaveChangedSetting(section, $"DiscoveryUseCache{suffix}", _defaultKfiField.DiscoveryUseCache, field.DiscoveryUseCache);
        _config.SaveChangedSetting(section, $"DiscoveryUseOptimisticPageSearch{suffix}", _defaultKfiField.DiscoveryUseOptimisticPageSearch, field.DiscoveryUseOptimisticPageSearch);
        _config.SaveChangedSetting(section, "DiscoveryUsePdfTextOnly" + suffix, _defaultKfiField.DiscoveryUsePdfTextOnly, field.DiscoveryUsePdfTextOnly);
        _config.SaveChangedSetting(section, $"DisplayAllowWrapping{suffix}", _defaultKfiField.DisplayAllowWrapping, field.DisplayAllowWrapping);
        _config.SaveChangedSetting(section, $"DisplayIndentCount{suffix}", _defaultKfiField.DisplayIndentCount, field.DisplayIndentCount);
        _config.SaveChangedSetting(section, $"DisplayLength{suffix}", _defaultKfiField.DisplayLength, field.DisplayLength);
        _config.SaveChangedSetting(section, $"DisplayTextRowCount{suffix}", _defaultKfiField.DisplayTextRowCount, field.DisplayTextRowCount);
        _config.SaveChangedSetting(section, $"EditZoneImageInSecondaryViewer{suffix}", _defaultKfiField.EditZoneImageInSecondaryViewer, field.EditZoneImageInSecondaryViewer);
        _config.SaveChangedSetting(section, $"EnableComparisonValidation{suffix}", _defaultKfiField.EnableComparisonValidation, field.EnableComparisonValidation);
        _config.SaveChangedSetting(section, $"EnableConditionalProcessing{suffix}", _defaultKfiField.EnableConditionalProcessing, field.EnableConditionalProcessing);
        _config.SaveChangedSetting(section, $"EnableDotMatrix{suffix}", _defaultKfiField.EnableDotMatrix, field.EnableDotMatrix);
        _config.SaveChangedSetting(section, $"IndexKfiEnableOdbcLookup{suffix}", _defaultKfiField.EnableOdbcLookup, field.EnableOdbcLookup);
        // The ODBC validation switch keeps the IndexKfi prefix. The substitution-text switch on
        // the next line does not, so the two related keys do not share a naming pattern.
        _config.SaveChangedSetting(section, "IndexKfiEnableOdbcValidation" + suffix, _defaultKfiField.EnableOdbcValidation, field.EnableOdbcValidation);
        // The key spells ODBC in capitals while the property uses Odbc. The same capital form is
        // used for ODBCValidationErrorSubstitutionText further down, and both strings must be kept
        // as written.
        _config.SaveChangedSetting(section, "EnableODBCValidationErrorSubstitutionText" + suffix, _defaultKfiField.EnableOdbcValidationErrorSubstitutionText, field.EnableOdbcValidationErrorSubstitutionText);
        _config.SaveChangedSetting(section, $"EnableOutputOdbcStatement{suffix}", _defaultKfiField.EnableOutputOdbcStatement, field.EnableOutputOdbcStatement);
        _config.SaveChangedSetting(section, $"EnablePluginValidation{suffix}", _defaultKfiField.EnablePluginValidation, field.EnablePluginValidation);
        _config.SaveChangedSetting(section, $"EnablePositionIsRelativeTo{suffix}", _defaultKfiField.EnablePositionIsRelativeTo, field.EnablePositionIsRelativeTo);
        _config.SaveChangedSetting(section, $"EnableZoneDeskew{suffix}", _defaultKfiField.EnableZoneDeskew, field.EnableZoneDeskew);
        // ExtractPdfText is cast to int on both sides, like the other option-style values in this
        // method.
        _config.SaveChangedSetting(section, $"ExtractPdfText{suffix}", (int)_defaultKfiField.ExtractPdfText, (int)field.ExtractPdfText);
        // Each zone enhancement switch is written as its own key. The order list for enhancements
        // is saved separately a few lines below, so enabling a switch and placing it in that order
        // are independent settings.
        _config.SaveChangedSetting(section, $"IndexEnableZoneDespeckle{suffix}", _defaultKfiField.EnableZoneDespeckle, field.EnableZoneDespeckle);
        _config.SaveChangedSetting(section, $"IndexEnableZoneEnhancementThicker{suffix}", _defaultKfiField.EnableZoneEnhancementThicker, field.EnableZoneEnhancementThicker);
        _config.SaveChangedSetting(section, $"IndexEnableZoneEnhancementThinner{suffix}", _defaultKfiField.EnableZoneEnhancementThinner, field.EnableZoneEnhancementThinner);
        _config.SaveChangedSetting(section, $"IndexEnableZoneRemoveCombs{suffix}", _defaultKfiField.EnableZoneRemoveCombs, field.EnableZoneRemoveCombs);
        _config.SaveChangedSetting(section, $"IndexEnableZoneRemoveLines{suffix}", _defaultKfiField.EnableZoneRemoveLines, field.EnableZoneRemoveLines);
        _config.SaveChangedSetting(section, $"EnableZoneSmoothing{suffix}", _defaultKfiField.EnableZoneSmoothing, field.EnableZoneSmoothing);
        // EnhancementOrder takes its default from the separate _defaultKfiFieldEnhancementOrder
        // field instead of _defaultKfiField. The current value is projected into a list of strings
        // holding each element's int value, so elements with values 2 then 0 become ["2","0"] in
        // that order. The projection uses LINQ Select, which throws ArgumentNullException if
        // EnhancementOrder is null, so the property must be non-null here.
        _config.SaveChangedSetting(section, "EnhancementOrder" + suffix, _defaultKfiFieldEnhancementOrder, field.EnhancementOrder.Select(e => ((int)e).ToString()).ToList());
        // The custom values for thicker and thinner enhancement are stored apart from the enable
        // switches above, each under its own key.
        _config.SaveChangedSetting(section, $"EnhancementThickerCustomValues{suffix}", _defaultKfiField.EnhancementThickerCustomValues, field.EnhancementThickerCustomValues);
        _config.SaveChangedSetting(section, $"EnhancementThinnerCustomValues{suffix}", _defaultKfiField.EnhancementThinnerCustomValues, field.EnhancementThinnerCustomValues);
        // These two erase thresholds are independent keys, one for confidence and one for length,
        // each paired with its own default.
        _config.SaveChangedSetting(section, $"EraseValueIfConfidenceLessThan{suffix}", _defaultKfiField.EraseValueIfConfidenceLessThan, field.EraseValueIfConfidenceLessThan);
        _config.SaveChangedSetting(section, $"EraseValueIfLengthLessThan{suffix}", _defaultKfiField.EraseValueIfLengthLessThan, field.EraseValueIfLengthLessThan);
        _config.SaveChangedSetting(section, $"ErrorSubstitutionText{suffix}", _defaultKfiField.ErrorSubstitutionText, field.ErrorSubstitutionText);
        // ExceptionFolder is the only value passed to SaveChangedPathSetting, so any path-specific
        // handling in _config applies to this key alone. Other paths in this method, such as
        // ZoneImageOutputPath and GridOutputSeparateFilePath, use the plain call.
        _config.SaveChangedPathSetting(section, $"ExceptionFolder{suffix}", _defaultKfiField.ExceptionFolder, field.ExceptionFolder);
        // The exception-output choice is cast to int, while the folder above is passed as a path.
        _config.SaveChangedSetting(section, $"ExceptionOutputFiles{suffix}", (int)_defaultKfiField.ExceptionOutputFiles, (int)field.ExceptionOutputFiles);
        _config.SaveChangedSetting(section, $"IndexExpandZoneImageToWholePage{suffix}", _defaultKfiField.ExpandZoneImageToWholePage, field.ExpandZoneImageToWholePage);
        _config.SaveChangedSetting(section, $"ExpectedFieldAnswer{suffix}", _defaultKfiField.ExpectedFieldAnswer, field.ExpectedFieldAnswer);
        _config.SaveChangedSetting(section, $"IndexExtractItem{suffix}", _defaultKfiField.ExtractItem, field.ExtractItem);
        // FieldSequenceNumber is written like any other value, and this method does not check that
        // it is unique across fields.
        _config.SaveChangedSetting(section, $"FieldSequenceNumber{suffix}", _defaultKfiField.FieldSequenceNumber, field.FieldSequenceNumber);
        _config.SaveChangedSetting(section, $"FieldToAddToReusePreviousValue{suffix}", _defaultKfiField.FieldToAddToReusePreviousValue, field.FieldToAddToReusePreviousValue);
        _config.SaveChangedSetting(section, $"IndexFillZeros{suffix}", _defaultKfiField.FillZeros, field.FillZeros);
        _config.SaveChangedSetting(section, $"IndexFormat{suffix}", _defaultKfiField.Format, field.Format);

        // The grid block mostly uses plain concatenation for its keys. Option-style values such as
        // GridDataRowsInclusionMode and GridFilterMode are cast to int, and the rest are passed
        // with their own types.
        _config.SaveChangedSetting(section, "GridAutoProcess" + suffix, _defaultKfiField.GridAutoProcess, field.GridAutoProcess);
        _config.SaveChangedSetting(section, $"GridBottomWhitespace{suffix}", _defaultKfiField.GridBottomWhitespace, field.GridBottomWhitespace);
        // The grid regex lists for currency, date, decimal and integer are each written under
        // their own key. The matching UseGrid...CleanUp switches are written much later, in the
        // Use block.
        _config.SaveChangedSetting(section, "GridCurrencyReplaceRegexes" + suffix, _defaultKfiField.GridCurrencyReplaceRegexes, field.GridCurrencyReplaceRegexes);
        _config.SaveChangedSetting(section, "GridDataFontScale" + suffix, _defaultKfiField.GridDataFontScale, field.GridDataFontScale);
        _config.SaveChangedSetting(section, "GridDataRowsInclusionMode" + suffix, (int)_defaultKfiField.GridDataRowsInclusionMode, (int)field.GridDataRowsInclusionMode);
        _config.SaveChangedSetting(section, $"GridDateReplaceRegexes{suffix}", _defaultKfiField.GridDateReplaceRegexes, field.GridDateReplaceRegexes);
        _config.SaveChangedSetting(section, "GridDecimalReplaceRegexes" + suffix, _defaultKfiField.GridDecimalReplaceRegexes, field.GridDecimalReplaceRegexes);

        _config.SaveChangedSetting(section, "GridDefaultFilterTag" + suffix, _defaultKfiField.GridDefaultFilterTag, field.GridDefaultFilterTag);
        // GridDefaultPromptOutput is a named object reference, so a dedicated serialiser writes it
        // as two keys, a name and a UID, both with the suffix. With index 4 these are
        // GridDefaultPromptOutputName4 and GridDefaultPromptOutputUid4. No return value is taken
        // from this call, so it adds nothing to result.
        _namedObjectReferenceIniSerialiser.Serialise(section, "GridDefaultPromptOutputName" + suffix, "GridDefaultPromptOutputUid" + suffix, _defaultKfiField.GridDefaultPromptOutput, field.GridDefaultPromptOutput);

        _config.SaveChangedSetting(section, "GridFilterMode" + suffix, (int)_defaultKfiField.GridFilterMode, (int)field.GridFilterMode);
        _config.SaveChangedSetting(section, "GridForceValidationFixes" + suffix, _defaultKfiField.GridForceValidationFixes, field.GridForceValidationFixes);

        // Header keywords and the OCR highlight switch are plain values. Grid input and output
        // documents are handed to nested Serialise calls at the end of the method.
        _config.SaveChangedSetting(section, "GridHeaderKeywords" + suffix, _defaultKfiField.GridHeaderKeywords, field.GridHeaderKeywords);
        _config.SaveChangedSetting(section, "GridHighlightHighConfOcr" + suffix, _defaultKfiField.GridHighlightHighConfOcr, field.GridHighlightHighConfOcr);

        _config.SaveChangedSetting(section, "GridInputDefaultName" + suffix, _defaultKfiField.GridInputDefaultName, field.GridInputDefaultName);
        _config.SaveChangedSetting(section, "GridIntegerReplaceRegexes" + suffix, _defaultKfiField.GridIntegerReplaceRegexes, field.GridIntegerReplaceRegexes);

        // The grid column limit and the page-count bounds are written independently. This method
        // does not check that GridMinPageCount stays at or below GridMaxPageCount.
        _config.SaveChangedSetting(section, "GridMaxColumnCharacters" + suffix, _defaultKfiField.GridMaxColumnCharacters, field.GridMaxColumnCharacters);
        _config.SaveChangedSetting(section, "GridMaxPageCount" + suffix, _defaultKfiField.GridMaxPageCount, field.GridMaxPageCount);
        _config.SaveChangedSetting(section, "GridMinPageCount" + suffix, _defaultKfiField.GridMinPageCount, field.GridMinPageCount);

        // The output delimiters, format, header names and separate-file options are written key by
        // key, so any subset can differ from the defaults.
        _config.SaveChangedSetting(section, "GridOutputColumnDelimiter" + suffix, _defaultKfiField.GridOutputColumnDelimiter, field.GridOutputColumnDelimiter);
        _config.SaveChangedSetting(section, "GridOutputFormat" + suffix, (int)_defaultKfiField.GridOutputFormat, (int)field.GridOutputFormat);
        _config.SaveChangedSetting(section, "GridOutputHeaderNames" + suffix, _defaultKfiField.GridOutputHeaderNames, field.GridOutputHeaderNames);
        _config.SaveChangedSetting(section, "GridOutputRemoveRowDelimiters" + suffix, _defaultKfiField.GridOutputRemoveRowDelimiters, field.GridOutputRemoveRowDelimiters);
        _config.SaveChangedSetting(section, "GridOutputRowDelimiter" + suffix, _defaultKfiField.GridOutputRowDelimiter, field.GridOutputRowDelimiter);
        _config.SaveChangedSetting(section, "GridOutputRowsOnNewLine" + suffix, _defaultKfiField.GridOutputRowsOnNewLine, field.GridOutputRowsOnNewLine);
        _config.SaveChangedSetting(section, "GridOutputSeparateFileName" + suffix, _defaultKfiField.GridOutputSeparateFileName, field.GridOutputSeparateFileName);
        _config.SaveChangedSetting(section, "GridOutputSeparateFilePath" + suffix, _defaultKfiField.GridOutputSeparateFilePath, field.GridOutputSeparateFilePath);
        _config.SaveChangedSetting(section, "GridOutputToSeparateFile" + suffix, _defaultKfiField.GridOutputToSeparateFile, field.GridOutputToSeparateFile);
        // The grid profile is stored as two plain keys, GridProfileName and GridProfileUid, each
        // paired with its own default, rather than through the named-reference serialiser used for
        // the prompt output above.
        _config.SaveChangedSetting(section, "GridProfileName" + suffix, _defaultKfiField.GridProfileName, field.GridProfileName);
        _config.SaveChangedSetting(section, "GridProfileUid" + suffix, _defaultKfiField.GridProfileUid, field.GridProfileUid);

        _config.SaveChangedSetting(section, "GridPerformAutoEnhancement" + suffix, _defaultKfiField.GridPerformAutoEnhancement, field.GridPerformAutoEnhancement);
        _config.SaveChangedSetting(section, "GridQuoteOutput" + suffix, _defaultKfiField.GridQuoteOutput, field.GridQuoteOutput);
        // GridSearchArea is cast to int, and so are GridSecondaryOcrFlags and
        // GridVisibleSummaryRows below.
        _config.SaveChangedSetting(section, "GridSearchArea" + suffix, (int)_defaultKfiField.GridSearchArea, (int)field.GridSearchArea);

        _config.SaveChangedSetting(section, "GridSecondaryOcrFlags" + suffix, (int)_defaultKfiField.GridSecondaryOcrFlags, (int)field.GridSecondaryOcrFlags);
        _config.SaveChangedSetting(section, "GridShowNewMapPrompt" + suffix, _defaultKfiField.GridShowNewMapPrompt, field.GridShowNewMapPrompt);
        _config.SaveChangedSetting(section, "GridVisibleSummaryRows" + suffix, (int)_defaultKfiField.GridVisibleSummaryRows, (int)field.GridVisibleSummaryRows);
        _config.SaveChangedSetting(section, "GridWrapLongText" + suffix, _defaultKfiField.GridWrapLongText, field.GridWrapLongText);

        // The hide switches for field and zone are separate keys, so either one can be set without
        // the other.
        _config.SaveChangedSetting(section, $"IndexHideFieldFromOperator{suffix}", _defaultKfiField.HideFieldFromOperator, field.HideFieldFromOperator);
        _config.SaveChangedSetting(section, $"IndexHideZoneFromOperator{suffix}", _defaultKfiField.HideZoneFromOperator, field.HideZoneFromOperator);
        // The three hit-fill percentages are written as independent values, and no ordering
        // between minimum, questionable and maximum is enforced here.
        _config.SaveChangedSetting(section, $"IndexHitFillMaximumPercentage{suffix}", _defaultKfiField.HitFillMaximumPercentage, field.HitFillMaximumPercentage);
        _config.SaveChangedSetting(section, $"IndexHitFillMinimumPercentage{suffix}", _defaultKfiField.HitFillMinimumPercentage, field.HitFillMinimumPercentage);
        _config.SaveChangedSetting(section, $"IndexHitFillQuestionablePercentage{suffix}", _defaultKfiField.HitFillQuestionablePercentage, field.HitFillQuestionablePercentage);
        // HitValue here and MissValue further down are written under IndexHitValue and
        // IndexMissValue as separate keys.
        _config.SaveChangedSetting(section, $"IndexHitValue{suffix}", _defaultKfiField.HitValue, field.HitValue);
        _config.SaveChangedSetting(section, $"IndexIcrConfidenceThreshold{suffix}", _defaultKfiField.IcrConfidenceThreshold, field.IcrConfidenceThreshold);
        // The property is IcrEngineType, but the key reads IndexIcrOcrType, and the value is cast
        // to int on both sides.
        _config.SaveChangedSetting(section, $"IndexIcrOcrType{suffix}", (int)_defaultKfiField.IcrEngineType, (int)field.IcrEngineType);
        _config.SaveChangedSetting(section, $"IcrFieldType{suffix}", (int)_defaultKfiField.IcrFieldType, (int)field.IcrFieldType);
        _config.SaveChangedSetting(section, $"IcrFieldTypeRegex{suffix}", _defaultKfiField.IcrFieldTypeRegex, field.IcrFieldTypeRegex);
        // IcrLanguage is stored as IcrOcrLanguage. The plain OCR language is stored later under
        // OcrXpressLanguage, so the two languages never collide.
        _config.SaveChangedSetting(section, $"IcrOcrLanguage{suffix}", _defaultKfiField.IcrLanguage, field.IcrLanguage);

        // The ICR character-height bounds and segmentation switches are written as separate keys,
        // like their OCR counterparts further down.
        _config.SaveChangedSetting(section, $"IcrMaximumCharacterHeight{suffix}", _defaultKfiField.IcrMaximumCharacterHeight, field.IcrMaximumCharacterHeight);
        _config.SaveChangedSetting(section, $"IcrMinimumCharacterHeight{suffix}", _defaultKfiField.IcrMinimumCharacterHeight, field.IcrMinimumCharacterHeight);
        _config.SaveChangedSetting(section, $"IcrSegmentationMultipleTextLines{suffix}", _defaultKfiField.IcrSegmentationMultipleTextLines, field.IcrSegmentationMultipleTextLines);
        _config.SaveChangedSetting(section, $"IcrSegmentationSplitMergedChars{suffix}", _defaultKfiField.IcrSegmentationSplitMergedChars, field.IcrSegmentationSplitMergedChars);
        _config.SaveChangedSetting(section, $"IcrSegmentationSplitOverlappingChars{suffix}", _defaultKfiField.IcrSegmentationSplitOverlappingChars, field.IcrSegmentationSplitOverlappingChars);

        _config.SaveChangedSetting(section, $"IndexIcrZoneRecSet{suffix}", _defaultKfiField.IcrZoneRecSet, field.IcrZoneRecSet);
        _config.SaveChangedSetting(section, $"IgnoreFieldIfPageIsMissing{suffix}", _defaultKfiField.IgnoreFieldIfPageIsMissing, field.IgnoreFieldIfPageIsMissing);
        // The property ImageFilename is stored under ZoneImageFilename. ZoneImageCustomFileName
        // later is a different key with its own value.
        _config.SaveChangedSetting(section, $"ZoneImageFilename{suffix}", _defaultKfiField.ImageFilename, field.ImageFilename);
        // IncrementPreviousValueBy and IncrementValueBy (IndexIncrementValueBy, a few lines down)
        // are two distinct settings with distinct keys.
        _config.SaveChangedSetting(section, $"IndexKfiIncrementPreviousValueBy{suffix}", _defaultKfiField.IncrementPreviousValueBy, field.IncrementPreviousValueBy);
        // The batch-level and document-level sequence increments are separate flags, each paired
        // with its own default.
        _config.SaveChangedSetting(section, $"IncrementSequenceAfterBatch{suffix}", _defaultKfiField.IncrementSequenceAfterBatch, field.IncrementSequenceAfterBatch);
        _config.SaveChangedSetting(section, $"IncrementSequenceAfterDoc{suffix}", _defaultKfiField.IncrementSequenceAfterDoc, field.IncrementSequenceAfterDoc);
        _config.SaveChangedSetting(section, $"IndexIncrementValueBy{suffix}", _defaultKfiField.IncrementValueBy, field.IncrementValueBy);
        // IndexCase is cast to int on both sides.
        _config.SaveChangedSetting(section, $"IndexCase{suffix}", (int)_defaultKfiField.IndexCase, (int)field.IndexCase);
        _config.SaveChangedSetting(section, $"IndexKfiRemoveZoneInputCharacters{suffix}", _defaultKfiField.InputCharactersToRemove, field.InputCharactersToRemove);
        // The input regex string is stored here, and its UseInputReplaceRegex switch is written in
        // the later Use block. The same split holds for the output regex.
        _config.SaveChangedSetting(section, $"InputReplaceRegex{suffix}", _defaultKfiField.InputReplaceRegex, field.InputReplaceRegex);
        _config.SaveChangedSetting(section, $"IndexKfiZoneInputValidationMask{suffix}", _defaultKfiField.InputValidationMask, field.InputValidationMask);
        _config.SaveChangedSetting(section, $"IndexIsDate{suffix}", _defaultKfiField.IsDate, field.IsDate);
        // IsDefault is a field flag written like any other value. It does not affect which section
        // is used, since that is decided only by whether index has a value.
        _config.SaveChangedSetting(section, $"IsDefault{suffix}", _defaultKfiField.IsDefault, field.IsDefault);
        _config.SaveChangedSetting(section, $"IsGrid{suffix}", _defaultKfiField.IsGrid, field.IsGrid);
        _config.SaveChangedSetting(section, $"IndexIsMandatory{suffix}", _defaultKfiField.IsMandatory, field.IsMandatory);
        _config.SaveChangedSetting(section, $"IndexIsNumeric{suffix}", _defaultKfiField.IsNumeric, field.IsNumeric);
        // The keep-left and keep-right settings come as two pairs, a character count and a marker
        // value, each stored under its own key.
        _config.SaveChangedSetting(section, "IndexKeepLeftChars" + suffix, _defaultKfiField.KeepLeftChars, field.KeepLeftChars);
        _config.SaveChangedSetting(section, $"IndexKeepLeftOf{suffix}", _defaultKfiField.KeepLeftOf, field.KeepLeftOf);
        _config.SaveChangedSetting(section, "IndexKeepRightChars" + suffix, _defaultKfiField.KeepRightChars, field.KeepRightChars);
        _config.SaveChangedSetting(section, $"IndexKeepRightOf{suffix}", _defaultKfiField.KeepRightOf, field.KeepRightOf);
        // The validation string has no Index prefix, unlike the nearby IndexIsMandatory and
        // IndexIsNumeric keys.
        _config.SaveChangedSetting(section, $"KfiFieldValidationString{suffix}", _defaultKfiField.KfiFieldValidationString, field.KfiFieldValidationString);

        // Length is stored as IndexLength, and MaxLength and MinLength follow later as
        // IndexMaxLength and IndexMinLength, so all three live side by side.
        _config.SaveChangedSetting(section, $"IndexLength{suffix}", _defaultKfiField.Length, field.Length);
        _config.SaveChangedSetting(section, $"LimitExtractValueRegex{suffix}", _defaultKfiField.LimitExtractValueRegex, field.LimitExtractValueRegex);

        // The line-mark options are written as eight flat keys, and no relation between the
        // minimum and maximum fill percents is checked here.
        _config.SaveChangedSetting(section, $"LineMarkAllowMultiple{suffix}", _defaultKfiField.LineMarkAllowMultiple, field.LineMarkAllowMultiple);
        _config.SaveChangedSetting(section, $"LineMarkBlockLengthPercent{suffix}", _defaultKfiField.LineMarkBlockLengthPercent, field.LineMarkBlockLengthPercent);
        _config.SaveChangedSetting(section, $"LineMarkDetectEndPoints{suffix}", _defaultKfiField.LineMarkDetectEndPoints, field.LineMarkDetectEndPoints);
        _config.SaveChangedSetting(section, $"LineMarkMaximumFillPercent{suffix}", _defaultKfiField.LineMarkMaximumFillPercent, field.LineMarkMaximumFillPercent);
        _config.SaveChangedSetting(section, $"LineMarkMinimumFillPercent{suffix}", _defaultKfiField.LineMarkMinimumFillPercent, field.LineMarkMinimumFillPercent);
        _config.SaveChangedSetting(section, $"LineMarkRangeValues{suffix}", _defaultKfiField.LineMarkRangeValues, field.LineMarkRangeValues);
        _config.SaveChangedSetting(section, $"LineMarkRoundingAmount{suffix}", _defaultKfiField.LineMarkRoundingAmount, field.LineMarkRoundingAmount);
        _config.SaveChangedSetting(section, $"LineMarkValueDelimiter{suffix}", _defaultKfiField.LineMarkValueDelimiter, field.LineMarkValueDelimiter);
        _config.SaveChangedSetting(section, $"IndexListDefaultValue{suffix}", _defaultKfiField.ListDefaultValue, field.ListDefaultValue);
        // The markup values are written individually, with justification cast to int. UseAsMarkup,
        // which turns markup on, appears in the Use block later.
        _config.SaveChangedSetting(section, $"MarkupColour{suffix}", _defaultKfiField.MarkupColour, field.MarkupColour);
        _config.SaveChangedSetting(section, $"MarkupFontSettings{suffix}", _defaultKfiField.MarkupFontSettings, field.MarkupFontSettings);
        _config.SaveChangedSetting(section, $"MarkupJustification{suffix}", (int)_defaultKfiField.MarkupJustification, (int)field.MarkupJustification);
        _config.SaveChangedSetting(section, $"MarkupPage{suffix}", _defaultKfiField.MarkupPage, field.MarkupPage);
        // MaskStartColumn and MaskEndColumn are the general mask columns. The barcode ones above
        // use the BarcodeMask prefix, so they do not overwrite each other.
        _config.SaveChangedSetting(section, $"MaskEndColumn{suffix}", _defaultKfiField.MaskEndColumn, field.MaskEndColumn);
        _config.SaveChangedSetting(section, $"MaskStartColumn{suffix}", _defaultKfiField.MaskStartColumn, field.MaskStartColumn);
        _config.SaveChangedSetting(section, $"IndexMaxLength{suffix}", _defaultKfiField.MaxLength, field.MaxLength);
        // The MICR threshold and character-height bounds mirror the ICR and OCR groups, each under
        // its own prefix.
        _config.SaveChangedSetting(section, $"MicrConfidenceThreshold{suffix}", _defaultKfiField.MicrConfidenceThreshold, field.MicrConfidenceThreshold);
        _config.SaveChangedSetting(section, $"MicrMaximumCharacterHeight{suffix}", _defaultKfiField.MicrMaximumCharacterHeight, field.MicrMaximumCharacterHeight);
        _config.SaveChangedSetting(section, $"MicrMinimumCharacterHeight{suffix}", _defaultKfiField.MicrMinimumCharacterHeight, field.MicrMinimumCharacterHeight);
        _config.SaveChangedSetting(section, $"IndexMinLength{suffix}", _defaultKfiField.MinLength, field.MinLength);
        _config.SaveChangedSetting(section, $"IndexMissValue{suffix}", _defaultKfiField.MissValue, field.MissValue);
        _config.SaveChangedSetting(section, $"FieldModuloValue{suffix}", _defaultKfiField.ModuloValue, field.ModuloValue);
        _config.SaveChangedSetting(section, $"FieldModuloWeightingMask{suffix}", _defaultKfiField.ModuloWeightingMask, field.ModuloWeightingMask);
        // The field's Name is stored under IndexName, and with index 5 the key is IndexName5.
        _config.SaveChangedSetting(section, $"IndexName{suffix}", _defaultKfiField.Name, field.Name);
        _config.SaveChangedSetting(section, $"NAValue{suffix}", _defaultKfiField.NAValue, field.NAValue);
        // NegateZone is cast to int on both sides.
        _config.SaveChangedSetting(section, $"NegateZone{suffix}", (int)_defaultKfiField.NegateZone, (int)field.NegateZone);
        // Notes goes through SaveChangedMultiLineSetting. Only Notes, the three SQL statements and
        // ReplaceInputStringFrom use this variant, so any multi-line handling in _config applies
        // only to those keys.
        _config.SaveChangedMultiLineSetting(section, $"Notes{suffix}", _defaultKfiField.Notes, field.Notes);

        // The OCR filling method and character sets are cast to int. The confidence threshold and
        // find text that follow are passed with their own types.
        _config.SaveChangedSetting(section, $"OcrAdvancedFillingMethod{suffix}", (int)_defaultKfiField.OcrAdvancedFillingMethod, (int)field.OcrAdvancedFillingMethod);
        _config.SaveChangedSetting(section, $"OcrCharacterSets{suffix}", (int)_defaultKfiField.OcrCharacterSets, (int)field.OcrCharacterSets);
        _config.SaveChangedSetting(section, $"IndexOcrConfidenceThreshold{suffix}", _defaultKfiField.OcrConfidenceThreshold, field.OcrConfidenceThreshold);
        _config.SaveChangedSetting(section, $"OcrFindText{suffix}", _defaultKfiField.OcrFindText, field.OcrFindText);
        // OcrLanguage is stored under OcrXpressLanguage, and that string must stay as written to
        // keep addressing the same key.
        _config.SaveChangedSetting(section, $"OcrXpressLanguage{suffix}", _defaultKfiField.OcrLanguage, field.OcrLanguage);

        _config.SaveChangedSetting(section, $"OcrMaximumCharacterHeight{suffix}", _defaultKfiField.OcrMaximumCharacterHeight, field.OcrMaximumCharacterHeight);
        _config.SaveChangedSetting(section, $"OcrMinimumCharacterHeight{suffix}", _defaultKfiField.OcrMinimumCharacterHeight, field.OcrMinimumCharacterHeight);
        // The key contains an underscore, Ocr_Performance, while the property is OcrPerformance.
        // The value is cast to int.
        _config.SaveChangedSetting(section, $"Ocr_Performance{suffix}", (int)_defaultKfiField.OcrPerformance, (int)field.OcrPerformance);
        _config.SaveChangedSetting(section, $"OcrReturnLargestCharacter{suffix}", _defaultKfiField.OcrReturnLargestCharacter, field.OcrReturnLargestCharacter);
        _config.SaveChangedSetting(section, $"OcrRunSecondPass{suffix}", _defaultKfiField.OcrRunSecondPass, field.OcrRunSecondPass);
        // The OCR search area and second-pass options are independent of the grid search area
        // written earlier.
        _config.SaveChangedSetting(section, $"OcrSearchAreaPercent{suffix}", _defaultKfiField.OcrSearchAreaPercent, field.OcrSearchAreaPercent);
        _config.SaveChangedSetting(section, $"OcrSegmentationMultipleTextLines{suffix}", _defaultKfiField.OcrSegmentationMultipleTextLines, field.OcrSegmentationMultipleTextLines);
        _config.SaveChangedSetting(section, $"OcrSegmentationSplitOverlappingChars{suffix}", _defaultKfiField.OcrSegmentationSplitOverlappingChars, field.OcrSegmentationSplitOverlappingChars);
        _config.SaveChangedSetting(section, $"OcrUseHighestConfidenceCharacter{suffix}", _defaultKfiField.OcrUseHighestConfidenceCharacter, field.OcrUseHighestConfidenceCharacter);
        // The ODBC fallback search and the value field are plain values. The lookup data source
        // itself is serialised by the nested call near the end.
        _config.SaveChangedSetting(section, $"OdbcFallbackSearch{suffix}", _defaultKfiField.OdbcFallbackSearch, field.OdbcFallbackSearch);
        _config.SaveChangedSetting(section, $"OdbcFieldValue{suffix}", _defaultKfiField.OdbcFieldValue, field.OdbcFieldValue);

        // The image retrieval options for lookup and validation are both cast to int, under
        // IndexKfiOdbcImageRetrievalOption here and IndexKfiValidateOdbcImageRetrievalOption
        // later.
        _config.SaveChangedSetting(section, $"IndexKfiOdbcImageRetrievalOption{suffix}", (int)_defaultKfiField.OdbcImageRetrievalOption, (int)field.OdbcImageRetrievalOption);
        // The output parameter name, size and type are three keys, and only the type is cast to
        // int.
        _config.SaveChangedSetting(section, $"OdbcOutputParameterName{suffix}", _defaultKfiField.OdbcOutputParameterName, field.OdbcOutputParameterName);
        _config.SaveChangedSetting(section, $"OdbcOutputParameterSize{suffix}", _defaultKfiField.OdbcOutputParameterSize, field.OdbcOutputParameterSize);
        _config.SaveChangedSetting(section, $"OdbcOutputParameterType{suffix}", (int)_defaultKfiField.OdbcOutputParameterType, (int)field.OdbcOutputParameterType);
        // The lookup SQL uses the multi-line variant, like the output SQL and validation SQL
        // further down.
        _config.SaveChangedMultiLineSetting(section, $"IndexKfiOdbcSQLStatement{suffix}", _defaultKfiField.OdbcSQLStatement, field.OdbcSQLStatement);
        _config.SaveChangedSetting(section, $"ODBCValidationErrorSubstitutionText{suffix}", _defaultKfiField.OdbcValidationErrorSubstitutionText, field.OdbcValidationErrorSubstitutionText);
        _config.SaveChangedSetting(section, $"OutputDateMask{suffix}", _defaultKfiField.OutputDateMask, field.OutputDateMask);
        _config.SaveChangedSetting(section, $"IndexKfiOutputFieldFormat{suffix}", _defaultKfiField.OutputFieldFormat, field.OutputFieldFormat);
        _config.SaveChangedMultiLineSetting(section, $"OutputOdbcSQLStatement{suffix}", _defaultKfiField.OutputOdbcSQLStatement, field.OutputOdbcSQLStatement);
        _config.SaveChangedSetting(section, $"OutputOriginalFileComparisonValue{suffix}", _defaultKfiField.OutputOriginalFileComparisonValue, field.OutputOriginalFileComparisonValue);
        _config.SaveChangedSetting(section, $"OutputOriginalFileCondition{suffix}", (int)_defaultKfiField.OutputOriginalFileCondition, (int)field.OutputOriginalFileCondition);
        // This key starts with a lower-case o, outputReplaceRegex, unlike inputReplaceRegex's
        // InputReplaceRegex, and the exact casing is what gets passed.
        _config.SaveChangedSetting(section, $"outputReplaceRegex{suffix}", _defaultKfiField.OutputReplaceRegex, field.OutputReplaceRegex);

        // The key ExecuteOutputSQLOnFirstDocumentOnly does not match the property name
        // OutputSQLOnFirstSinglePageOnly. The key string decides what is written.
        _config.SaveChangedSetting(section, $"ExecuteOutputSQLOnFirstDocumentOnly{suffix}", _defaultKfiField.OutputSQLOnFirstSinglePageOnly, field.OutputSQLOnFirstSinglePageOnly);

        // The partner offset, file position and relative zone are plain values.
        // EnablePositionIsRelativeTo was written earlier as its own switch.
        _config.SaveChangedSetting(section, $"PartnerOffset{suffix}", _defaultKfiField.PartnerOffset, field.PartnerOffset);
        _config.SaveChangedSetting(section, $"PositionInFile{suffix}", _defaultKfiField.PositionInFile, field.PositionInFile);
        _config.SaveChangedSetting(section, $"PositionRelativeToZone{suffix}", _defaultKfiField.PositionRelativeToZone, field.PositionRelativeToZone);
        _config.SaveChangedSetting(section, $"IndexKfiZonePrefixCharacters{suffix}", _defaultKfiField.PrefixCharacters, field.PrefixCharacters);
        // PreviousValueField is stored under IndexPrevZoneNumber.
        _config.SaveChangedSetting(section, $"IndexPrevZoneNumber{suffix}", _defaultKfiField.PreviousValueField, field.PreviousValueField);
        _config.SaveChangedSetting(section, $"IndexKfiProcessZoneOnBatchHeaderPageOnly{suffix}", _defaultKfiField.ProcessZoneOnBatchHeaderPageOnly, field.ProcessZoneOnBatchHeaderPageOnly);
        // The range bounds are separate keys, and no check that RangeFrom does not exceed RangeTo
        // happens here.
        _config.SaveChangedSetting(section, $"IndexRangeFrom{suffix}", _defaultKfiField.RangeFrom, field.RangeFrom);
        _config.SaveChangedSetting(section, $"IndexRangeTo{suffix}", _defaultKfiField.RangeTo, field.RangeTo);
        // Read-side and write-side global variables are stored as name plus type pairs, with each
        // type cast to int, and the write pair comes near the end.
        _config.SaveChangedSetting(section, $"ReadFromGlobalVariable{suffix}", _defaultKfiField.ReadFromGlobalVariable, field.ReadFromGlobalVariable);
        _config.SaveChangedSetting(section, $"ReadVariableType{suffix}", (int)_defaultKfiField.ReadVariableType, (int)field.ReadVariableType);

        // The three ODBC rebuild options are cast to int. Only the output one lacks the IndexKfi
        // prefix.
        _config.SaveChangedSetting(section, $"IndexKfiRebuildOdbcLookupList{suffix}", (int)_defaultKfiField.RebuildOdbcLookupList, (int)field.RebuildOdbcLookupList);
        _config.SaveChangedSetting(section, $"RebuildOutputOdbcLookupList{suffix}", (int)_defaultKfiField.RebuildOutputOdbcLookupList, (int)field.RebuildOutputOdbcLookupList);
        _config.SaveChangedSetting(section, $"IndexKfiRebuildValidateOdbcLookupList{suffix}", (int)_defaultKfiField.RebuildValidateOdbcLookupList, (int)field.RebuildValidateOdbcLookupList);

        _config.SaveChangedSetting(section, $"RecognitionType{suffix}", (int)_defaultKfiField.RecognitionType, (int)field.RecognitionType);
        // The key matches the property name exactly, Depedency spelling included, so the two stay
        // in step.
        _config.SaveChangedSetting(section, $"ReEvaluateOdbcLookupWhenDepedencyFieldValuesChange{suffix}", _defaultKfiField.ReEvaluateOdbcLookupWhenDepedencyFieldValuesChange, field.ReEvaluateOdbcLookupWhenDepedencyFieldValuesChange);

        // The line-removal settings (horizontal and vertical minimum lengths, repair size, aspect
        // ratio) are independent keys. The related pixel settings appear in the zone block below.
        _config.SaveChangedSetting(section, $"RemoveHLinesMinLength{suffix}", _defaultKfiField.RemoveHLinesMinLength, field.RemoveHLinesMinLength);
        _config.SaveChangedSetting(section, $"RemoveLinesCharacterRepairSize{suffix}", _defaultKfiField.RemoveLinesCharacterRepairSize, field.RemoveLinesCharacterRepairSize);
        _config.SaveChangedSetting(section, $"RemoveLinesMinimumAspectRatio{suffix}", _defaultKfiField.RemoveLinesMinimumAspectRatio, field.RemoveLinesMinimumAspectRatio);
        _config.SaveChangedSetting(section, $"RemoveVLinesMinLength{suffix}", _defaultKfiField.RemoveVLinesMinLength, field.RemoveVLinesMinLength);

        // Only the input From string uses the multi-line variant. The input To string and both
        // output replacement strings on the next lines use the plain call.
        _config.SaveChangedMultiLineSetting(section, $"IndexKFIReplaceZoneInputStringFrom{suffix}", _defaultKfiField.ReplaceInputStringFrom, field.ReplaceInputStringFrom);

        _config.SaveChangedSetting(section, $"IndexKfiReplaceZoneInputStringTo{suffix}", _defaultKfiField.ReplaceInputStringTo, field.ReplaceInputStringTo);
        _config.SaveChangedSetting(section, $"IndexKfiReplaceZoneOutputStringFrom{suffix}", _defaultKfiField.ReplaceOutputStringFrom, field.ReplaceOutputStringFrom);
        _config.SaveChangedSetting(section, $"IndexKfiReplaceZoneOutputStringTo{suffix}", _defaultKfiField.ReplaceOutputStringTo, field.ReplaceOutputStringTo);

        _config.SaveChangedSetting(section, $"ResizeZoneHorizontally{suffix}", _defaultKfiField.ResizeZoneHorizontally, field.ResizeZoneHorizontally);
        _config.SaveChangedSetting(section, $"ResizeZoneVertically{suffix}", _defaultKfiField.ResizeZoneVertically, field.ResizeZoneVertically);
        // Retain is stored under Retain, and RetainedValue under IndexRetain two lines down, so
        // the two similar names map to different keys.
        _config.SaveChangedSetting(section, $"Retain{suffix}", _defaultKfiField.Retain, field.Retain);

        _config.SaveChangedSetting(section, $"IndexRetain{suffix}", _defaultKfiField.RetainedValue, field.RetainedValue);
        // ReusePreviousFieldValue is a switch, and FieldToAddToReusePreviousValue, written
        // earlier, holds its related value under a separate key.
        _config.SaveChangedSetting(section, $"IndexKfiReusePreviousFieldValue{suffix}", _defaultKfiField.ReusePreviousFieldValue, field.ReusePreviousFieldValue);
        _config.SaveChangedSetting(section, $"IndexRotateAutoBcr{suffix}", _defaultKfiField.RotateAutoBcr, field.RotateAutoBcr);
        _config.SaveChangedSetting(section, $"RotateZoneBy{suffix}", _defaultKfiField.RotateZoneBy, field.RotateZoneBy);
        // The rows-in-zone count and its delimiter are separate keys, each paired with its own
        // default.
        _config.SaveChangedSetting(section, $"IndexKfiRowsInZone{suffix}", _defaultKfiField.RowsInZone, field.RowsInZone);
        _config.SaveChangedSetting(section, $"IndexKfiRowsInZoneDelimiter{suffix}", _defaultKfiField.RowsInZoneDelimiter, field.RowsInZoneDelimiter);
        // SendToExceptions and the two SetErrorWhen... strings are independent keys, so both
        // string conditions can be stored at once.
        _config.SaveChangedSetting(section, $"SendToExceptions{suffix}", _defaultKfiField.SendToExceptions, field.SendToExceptions);
        _config.SaveChangedSetting(section, $"SetErrorWhenInputStringEquals{suffix}", _defaultKfiField.SetErrorWhenInputStringEquals, field.SetErrorWhenInputStringEquals);
        _config.SaveChangedSetting(section, $"SetErrorWhenInputStringNotEquals{suffix}", _defaultKfiField.SetErrorWhenInputStringNotEquals, field.SetErrorWhenInputStringNotEquals);
        _config.SaveChangedSetting(section, $"ShowSearchBorder{suffix}", _defaultKfiField.ShowSearchBorder, field.ShowSearchBorder);
        _config.SaveChangedSetting(section, $"SkipLookupWhenFieldAlreadyHasValue{suffix}", _defaultKfiField.SkipLookupWhenFieldAlreadyHasValue, field.SkipLookupWhenFieldAlreadyHasValue);
        _config.SaveChangedSetting(section, $"IndexSortList{suffix}", _defaultKfiField.SortList, field.SortList);
        _config.SaveChangedSetting(section, $"IndexSplitDelimiter{suffix}", _defaultKfiField.SplitDelimiter, field.SplitDelimiter);
        _config.SaveChangedSetting(section, $"IndexSubDirectoryRange{suffix}", _defaultKfiField.SubDirectoryRange, field.SubDirectoryRange);
        _config.SaveChangedSetting(section, $"IndexKfiZoneSuffixCharacters{suffix}", _defaultKfiField.SuffixCharacters, field.SuffixCharacters);
        // SyncDiscoveryProfilesToAuthorityServer and UseAuthorityServerGridProfile are separate
        // flags for discovery and grid.
        _config.SaveChangedSetting(section, $"SyncDiscoveryProfilesToAuthorityServer{suffix}", _defaultKfiField.SyncDiscoveryProfilesToAuthorityServer, field.SyncDiscoveryProfilesToAuthorityServer);
        // TooltipMessage is stored as IndexKfiZoneToolTipMessage, with a capital T in Tip, as the
        // key reads.
        _config.SaveChangedSetting(section, $"IndexKfiZoneToolTipMessage{suffix}", _defaultKfiField.TooltipMessage, field.TooltipMessage);
        _config.SaveChangedSetting(section, $"TruncateDirectoryNameAfter{suffix}", _defaultKfiField.TruncateDirectoryNameAfter, field.TruncateDirectoryNameAfter);
        _config.SaveChangedSetting(section, $"IndexUpdateList{suffix}", _defaultKfiField.UpdateList, field.UpdateList);
        _config.SaveChangedSetting(section, $"UseAsMarkup{suffix}", _defaultKfiField.UseAsMarkup, field.UseAsMarkup);
        _config.SaveChangedSetting(section, $"UseAsOmitZone{suffix}", _defaultKfiField.UseAsOmitZone, field.UseAsOmitZone);
        // UseAsPartOfPdfProperty is cast to int, unlike the Boolean-looking UseAs... values around
        // it, which are passed with their own types.
        _config.SaveChangedSetting(section, $"UseAsPartOfPdfProperty{suffix}", (int)_defaultKfiField.UseAsPartOfPdfProperty, (int)field.UseAsPartOfPdfProperty);
        _config.SaveChangedSetting(section, $"UseAuthorityServerGridProfile{suffix}", _defaultKfiField.UseAuthorityServerGridProfile, field.UseAuthorityServerGridProfile);
        // The barcode selector keys come in pairs with a 2 variant: UseBarcode and UseBarcode2,
        // batch header, and later Doc2. Each is written separately.
        _config.SaveChangedSetting(section, $"IndexUseBarcode{suffix}", _defaultKfiField.UseBarcode, field.UseBarcode);
        _config.SaveChangedSetting(section, $"IndexUseBarcode2{suffix}", _defaultKfiField.UseBarcode2, field.UseBarcode2);
        _config.SaveChangedSetting(section, $"IndexUseBarcodeMask{suffix}", _defaultKfiField.UseBarcodeMask, field.UseBarcodeMask);
        _config.SaveChangedSetting(section, $"IndexUseBatchHeaderBarcode{suffix}", _defaultKfiField.UseBatchHeaderBarcode, field.UseBatchHeaderBarcode);
        _config.SaveChangedSetting(section, $"IndexUseBatchHeaderBarcode2{suffix}", _defaultKfiField.UseBatchHeaderBarcode2, field.UseBatchHeaderBarcode2);
        _config.SaveChangedSetting(section, $"IndexUseBrowseDialogDirectoryName{suffix}", _defaultKfiField.UseBrowseDialogDirectoryName, field.UseBrowseDialogDirectoryName);
        _config.SaveChangedSetting(section, $"IndexUseCurrentTime{suffix}", _defaultKfiField.UseCurrentTime, field.UseCurrentTime);
        _config.SaveChangedSetting(section, $"UseCustomCharacterFilter{suffix}", _defaultKfiField.UseCustomCharacterFilter, field.UseCustomCharacterFilter);
        _config.SaveChangedSetting(section, $"IndexUseDoc2Barcode{suffix}", _defaultKfiField.UseDoc2Barcode, field.UseDoc2Barcode);
        _config.SaveChangedSetting(section, $"IndexUseDoc2Barcode2{suffix}", _defaultKfiField.UseDoc2Barcode2, field.UseDoc2Barcode2);
        _config.SaveChangedSetting(section, $"UseDynamicEnhancement{suffix}", _defaultKfiField.UseDynamicEnhancement, field.UseDynamicEnhancement);
        _config.SaveChangedSetting(section, $"IndexUseFieldAsExceptionFilename{suffix}", _defaultKfiField.UseFieldAsExceptionFilename, field.UseFieldAsExceptionFilename);
        _config.SaveChangedSetting(section, $"IndexUseFieldAsFilename{suffix}", _defaultKfiField.UseFieldAsFilename, field.UseFieldAsFilename);
        _config.SaveChangedSetting(section, $"IndexUseFieldAsPageNumberOffset{suffix}", _defaultKfiField.UseFieldAsPageNumberOffset, field.UseFieldAsPageNumberOffset);
        _config.SaveChangedSetting(section, $"IndexUseFieldAsRoutingText{suffix}", _defaultKfiField.UseFieldAsRoutingText, field.UseFieldAsRoutingText);
        // The property says Subdirectory, and the key says SubDirectory, so the key's casing is
        // what goes to _config.
        _config.SaveChangedSetting(section, $"IndexUseFieldAsSubDirectoryName{suffix}", _defaultKfiField.UseFieldAsSubdirectoryName, field.UseFieldAsSubdirectoryName);
        _config.SaveChangedSetting(section, $"IndexUseFormLevelOmrZoneDefaults{suffix}", _defaultKfiField.UseFormLevelOmrZoneDefaults, field.UseFormLevelOmrZoneDefaults);
        // These are the switches for the grid clean-up regex lists written in the grid block
        // above.
        _config.SaveChangedSetting(section, $"UseGridCurrencyCleanUp{suffix}", _defaultKfiField.UseGridCurrencyCleanUp, field.UseGridCurrencyCleanUp);
        _config.SaveChangedSetting(section, $"UseGridDateCleanUp{suffix}", _defaultKfiField.UseGridDateCleanUp, field.UseGridDateCleanUp);
        _config.SaveChangedSetting(section, $"UseGridDecimalCleanUp{suffix}", _defaultKfiField.UseGridDecimalCleanUp, field.UseGridDecimalCleanUp);
        _config.SaveChangedSetting(section, $"UseGridIntegerCleanUp{suffix}", _defaultKfiField.UseGridIntegerCleanUp, field.UseGridIntegerCleanUp);
        _config.SaveChangedSetting(section, $"UseInputReplaceRegex{suffix}", _defaultKfiField.UseInputReplaceRegex, field.UseInputReplaceRegex);
        _config.SaveChangedSetting(section, $"UseLegacyInputFilters{suffix}", _defaultKfiField.UseLegacyInputFilters, field.UseLegacyInputFilters);
        _config.SaveChangedSetting(section, $"UseOdbcOutputParameter{suffix}", _defaultKfiField.UseOdbcOutputParameter, field.UseOdbcOutputParameter);
        _config.SaveChangedSetting(section, $"UseOutputReplaceRegex{suffix}", _defaultKfiField.UseOutputReplaceRegex, field.UseOutputReplaceRegex);
        _config.SaveChangedSetting(section, $"IndexUseTodaysDate{suffix}", _defaultKfiField.UseTodaysDate, field.UseTodaysDate);
        _config.SaveChangedSetting(section, $"IndexUseZoneAsImage{suffix}", _defaultKfiField.UseZoneAsImage, field.UseZoneAsImage);
        // The comparison and ODBC validation fail messages are plain values, separate from the
        // substitution texts written earlier.
        _config.SaveChangedSetting(section, $"ValidateCompareFailMessage{suffix}", _defaultKfiField.ValidateCompareFailMessage, field.ValidateCompareFailMessage);
        _config.SaveChangedSetting(section, $"ValidateOdbcFailMessage{suffix}", _defaultKfiField.ValidateOdbcFailMessage, field.ValidateOdbcFailMessage);
        // The validation SQL uses the multi-line variant on the next line, while its image
        // retrieval option is cast to int here.
        _config.SaveChangedSetting(section, $"IndexKfiValidateOdbcImageRetrievalOption{suffix}", (int)_defaultKfiField.ValidateOdbcImageRetrievalOption, (int)field.ValidateOdbcImageRetrievalOption);
        _config.SaveChangedMultiLineSetting(section, $"IndexKfiValidateOdbcSQLStatement{suffix}", _defaultKfiField.ValidateOdbcSQLStatement, field.ValidateOdbcSQLStatement);
        // The viewer position and zoom are stored per field like any other value.
        _config.SaveChangedSetting(section, $"ViewerPositionX{suffix}", _defaultKfiField.ViewerPositionX, field.ViewerPositionX);
        _config.SaveChangedSetting(section, $"ViewerPositionY{suffix}", _defaultKfiField.ViewerPositionY, field.ViewerPositionY);
        _config.SaveChangedSetting(section, $"ViewerPreviousZoom{suffix}", _defaultKfiField.ViewerPreviousZoom, field.ViewerPreviousZoom);
        _config.SaveChangedSetting(section, $"IndexKfiWindowTitle{suffix}", _defaultKfiField.WindowTitle, field.WindowTitle);

        _config.SaveChangedSetting(section, $"WriteToGlobalVariable{suffix}", _defaultKfiField.WriteToGlobalVariable, field.WriteToGlobalVariable);
        _config.SaveChangedSetting(section, $"WriteVariableType{suffix}", (int)_defaultKfiField.WriteVariableType, (int)field.WriteVariableType);

        // The anchor flags and barcode types come first, with ZoneBarcodeTypes cast to int.
        _config.SaveChangedSetting(section, $"IndexZoneAnchorLeft{suffix}", _defaultKfiField.ZoneAnchorLeft, field.ZoneAnchorLeft);
        _config.SaveChangedSetting(section, $"IndexZoneAnchorTop{suffix}", _defaultKfiField.ZoneAnchorTop, field.ZoneAnchorTop);
        _config.SaveChangedSetting(section, $"ZoneBarcodeTypes{suffix}", (int)_defaultKfiField.ZoneBarcodeTypes, (int)field.ZoneBarcodeTypes);

        // Each zone edge has its own key, and ZoneCoordinates is written as well. Each goes
        // through its own call against its own default.
        _config.SaveChangedSetting(section, $"IndexZoneBottom{suffix}", _defaultKfiField.ZoneBottom, field.ZoneBottom);
        _config.SaveChangedSetting(section, $"IndexZoneCoordinates{suffix}", _defaultKfiField.ZoneCoordinates, field.ZoneCoordinates);
        _config.SaveChangedSetting(section, $"IndexZoneDespecklePixels{suffix}", _defaultKfiField.ZoneDespecklePixels, field.ZoneDespecklePixels);
        // The zone-image output options are all plain calls, including ZoneImageOutputPath, which
        // does not use the path variant applied to ExceptionFolder.
        _config.SaveChangedSetting(section, $"ZoneImageBorderOffset{suffix}", _defaultKfiField.ZoneImageBorderOffset, field.ZoneImageBorderOffset);
        _config.SaveChangedSetting(section, $"ZoneImageCustomFileName{suffix}", _defaultKfiField.ZoneImageCustomFileName, field.ZoneImageCustomFileName);
        _config.SaveChangedSetting(section, $"ZoneImageMinimumFileSize{suffix}", _defaultKfiField.ZoneImageMinimumFileSize, field.ZoneImageMinimumFileSize);
        _config.SaveChangedSetting(section, $"ZoneImageOutputPath{suffix}", _defaultKfiField.ZoneImageOutputPath, field.ZoneImageOutputPath);
        _config.SaveChangedSetting(section, $"ZoneImageOutputType{suffix}", _defaultKfiField.ZoneImageOutputType, field.ZoneImageOutputType);
        _config.SaveChangedSetting(section, $"ZoneImageViewerCaption{suffix}", _defaultKfiField.ZoneImageViewerCaption, field.ZoneImageViewerCaption);
        _config.SaveChangedSetting(section, $"IndexZoneLeft{suffix}", _defaultKfiField.ZoneLeft, field.ZoneLeft);
        _config.SaveChangedSetting(section, $"IndexZoneLocatedRelativeToCorner{suffix}", _defaultKfiField.ZoneLocatedRelativeToCorner, field.ZoneLocatedRelativeToCorner);
        // ZoneMovementDirection is cast to int, and the page-number and margin values around it
        // are passed with their own types.
        _config.SaveChangedSetting(section, $"ZoneMovementDirection{suffix}", (int)_defaultKfiField.ZoneMovementDirection, (int)field.ZoneMovementDirection);
        _config.SaveChangedSetting(section, $"IndexZoneMoveToPageNumber{suffix}", _defaultKfiField.ZoneMoveToPageNumber, field.ZoneMoveToPageNumber);
        _config.SaveChangedSetting(section, $"ZoneOmrBorderPercentage{suffix}", _defaultKfiField.ZoneOmrBorderPercentage, field.ZoneOmrBorderPercentage);
        _config.SaveChangedSetting(section, $"IndexZonePageLeftMargin{suffix}", _defaultKfiField.ZonePageLeftMargin, field.ZonePageLeftMargin);
        _config.SaveChangedSetting(section, $"IndexZonePageNumber{suffix}", _defaultKfiField.ZonePageNumber, field.ZonePageNumber);
        _config.SaveChangedSetting(section, $"IndexZonePageTopMargin{suffix}", _defaultKfiField.ZonePageTopMargin, field.ZonePageTopMargin);
        // The line-removal width key keeps the Lte abbreviation, and the next key spells out
        // Maximum where the property says Max.
        _config.SaveChangedSetting(section, $"IndexZoneRemoveLineLteWidthPixels{suffix}", _defaultKfiField.ZoneRemoveLineLteWidthPixels, field.ZoneRemoveLineLteWidthPixels);
        _config.SaveChangedSetting(section, $"ZoneRemoveLineMaximumPixelGapWidth{suffix}", _defaultKfiField.ZoneRemoveLineMaxPixelGapWidth, field.ZoneRemoveLineMaxPixelGapWidth);
        _config.SaveChangedSetting(section, $"IndexZoneRight{suffix}", _defaultKfiField.ZoneRight, field.ZoneRight);
        _config.SaveChangedSetting(section, $"ZoneSearchToPageNumber{suffix}", _defaultKfiField.ZoneSearchToPageNumber, field.ZoneSearchToPageNumber);
        _config.SaveChangedSetting(section, $"ZoneShearAngle{suffix}", _defaultKfiField.ZoneShearAngle, field.ZoneShearAngle);
        _config.SaveChangedSetting(section, $"IndexZoneTop{suffix}", _defaultKfiField.ZoneTop, field.ZoneTop);
        _config.SaveChangedSetting(section, $"ZoomDiscoveryViewer{suffix}", _defaultKfiField.ZoomDiscoveryViewer, field.ZoomDiscoveryViewer);
        // This is the last flat key. From here on, nested objects are written by other
        // serialisers, and their outcomes are collected into result.
        _config.SaveChangedSetting(section, $"ZoomInOnZone{suffix}", _defaultKfiField.ZoomInOnZone, field.ZoomInOnZone);        

        // The alternative integration connection profile is written by its own serialiser, with
        // key names formatted from the "AlternativeIntegration" prefix and the current suffix. The
        // same section and _config are passed, so its keys land beside the flat ones.
        result.CombineWith(ConnectionProfileReferenceSerialiser.Serialise(field.AlternativeIntegrationConnectionProfileReference, SettingNameFormatters.PrefixAndSuffix("AlternativeIntegration", suffix), section, _config));
        // Connector settings, and each collection that follows, go through overloads of this
        // partial class that take the same suffix and section. Each overload builds its own key
        // names from that suffix.
        result.CombineWith(SerialiseConnectorSettings(field.ConnectorSettings, suffix, section));
        // The overload is chosen by the type of field.DbSearch. The next five calls likewise
        // resolve by the type of the property passed.
        result.CombineWith(Serialise(field.DbSearch, suffix, section));
        result.CombineWith(Serialise(field.DiscoveryProfiles, suffix, section));
        result.CombineWith(Serialise(field.GridInputDocuments, suffix, section));
        result.CombineWith(Serialise(field.GridOutputDocuments, suffix, section));
        result.CombineWith(Serialise(field.PluginSettings, suffix, section));
        result.CombineWith(Serialise(field.ProcessActions, suffix, section));        
        // The lookup data source keys get a prefix made from the property name, the suffix and a
        // dot. With index 3 that prefix is "LookupDataSource3.", and with no index it is
        // "LookupDataSource.".
        result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(field.LookupDataSource, SettingNameFormatters.CreatePrefix($"{nameof(KfiFieldConfiguration.LookupDataSource)}{suffix}."), section, _config));
        // The output and validation data sources use the same prefix scheme under their own
        // property names, so their keys stay separate from the lookup source in the shared
        // section.
        result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(field.OutputDataSource, SettingNameFormatters.CreatePrefix($"{nameof(KfiFieldConfiguration.OutputDataSource)}{suffix}."), section, _config));
        result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(field.ValidateDataSource, SettingNameFormatters.CreatePrefix($"{nameof(KfiFieldConfiguration.ValidateDataSource)}{suffix}."), section, _config));        

        // Returns only what the eleven nested calls reported through CombineWith. The flat
        // settings written above never add to it.
        return result;
    }
}
