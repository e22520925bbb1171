/*
 * Holds the settings of one field on a KFI form as a flat set of auto-properties: its zone,
 * recognition, clean-up, validation, lookups, grid capture and output. KfiConfiguration keeps
 * these both in its Fields list and as a single FieldDefaults instance. No setter validates,
 * clamps or relates any value, so a minimum above a maximum, a negative size or an empty name is
 * stored as given, and the code that reads these settings must handle such values. Strings start
 * as string.Empty and lists start empty. Numbers, flags and enums start at zero, false or their
 * zero member, and Rectangle starts as the all-zero System.Drawing struct.
 */
using PriraTor.Drawing;
using System.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// A field of a KFI form and its zone.
/// </summary>
public class KfiFieldConfiguration
{
    public bool AcceptNonListEntry { get; set; }
    public bool ActivateAddZonePen { get; set; }
    public string AdhocSelectionDelimiter { get; set; } = string.Empty;
    public int AdjustBrightnessIntensity { get; set; }
    public bool AllowFieldValidationOverride { get; set; }
    public bool AllowMultipleAdhocSelections { get; set; }
    public string AlternativeEdrms { get; set; } = string.Empty;
    /// <summary>
    /// Starts as a new ConnectionProfileReference, separate from the form-level
    /// ConnectionProfileReference on KfiConfiguration; no value is inherited here.
    /// </summary>
    public ConnectionProfileReference AlternativeIntegrationConnectionProfileReference { get; set; } = new();
    public AutoBrowseIntegrationWhen AutoBrowseIntegration { get; set; }
    public bool AutoCompleteDate { get; set; }
    public bool AutoDropDown { get; set; }
    public bool AutoMergeOrphans { get; set; }
    public bool AutoMoveToNextField { get; set; }
    public AutoSubmitDocumentWhen AutoSubmitDocumentWhen { get; set; }
    /// <summary>
    /// Set independently of the ChecksumValidation property further down; the two enums are not
    /// linked.
    /// </summary>
    public ChecksumValidationTypes BarcodeChecksumValidation { get; set; }
    public bool BarcodeIgnoreMissingCode39StartStop { get; set; }
    public int BarcodeIndex { get; set; }
    public bool BarcodeLocatedAnywhere { get; set; }
    /// <summary>
    /// Start and end columns are independent ints, and nothing checks that start does not lie past
    /// end, so a pair such as start 8 and end 3 is stored as is.
    /// </summary>
    public int BarcodeMaskEndColumn { get; set; }
    public int BarcodeMaskStartColumn { get; set; }
    /// <summary>
    /// BarcodeMinimumLength and BarcodeMaximumLength both default to 0 and are not compared with
    /// each other here.
    /// </summary>
    public int BarcodeMaximumLength { get; set; }
    public int BarcodeMinimumLength { get; set; }
    /// <summary>
    /// Modulo value and weighting mask are free text; this class neither parses them nor checks
    /// that their lengths match.
    /// </summary>
    public string BarcodeModuloValue { get; set; } = string.Empty;
    public string BarcodeModuloWeightingMask { get; set; } = string.Empty;
    public int BarcodeScanDistance { get; set; }
    public string BarcodeStartsWith { get; set; } = string.Empty;
    public bool BatchSequenceUpdated { get; set; }
    public bool BlackoutZoneOn1stOutputFile { get; set; }
    public bool BlackoutZoneOn2ndOutputFile { get; set; }
    public string BrowseExplorerFolder { get; set; } = string.Empty;
    public bool BrowseOcrWordList { get; set; }
    public bool BrowseViaPlugin { get; set; }
    public bool CaptureOcrWords { get; set; }
    public string CharactersToRemove { get; set; } = string.Empty;
    public ChecksumValidationTypes ChecksumValidation { get; set; }
    /// <summary>
    /// Each colour channel has Start, End and Replace ints. All default to 0, so on a fresh field
    /// every channel range runs from 0 to 0, and no setter bounds them.
    /// </summary>
    public int ColourBlueEnd { get; set; }
    public int ColourBlueReplace { get; set; }
    public int ColourBlueStart { get; set; }
    public ColourConversions ColourConversion { get; set; }
    public ColourDropoutTypes ColourDropoutType { get; set; }
    public int ColourGreenEnd { get; set; }
    public int ColourGreenReplace { get; set; }
    public int ColourGreenStart { get; set; }
    /// <summary>
    /// Created with the field, unlike the plain int colour settings around it, so it is not null on
    /// a fresh instance.
    /// </summary>
    public ColourLevelIntensity ColourLevelIntensity { get; set; } = new();
    public int ColourRedEnd { get; set; }
    public int ColourRedReplace { get; set; }
    public int ColourRedStart { get; set; }
    /// <summary>
    /// Comb removal height, spacing and thickness are plain ints; this class gives them no unit or
    /// range.
    /// </summary>
    public int CombRemovalHeight { get; set; }
    public int CombRemovalSpacing { get; set; }
    public int CombRemovalThickness { get; set; }
    /// <summary>
    /// Operator and target value are both free strings, set apart from EnableComparisonValidation;
    /// nothing here parses the operator.
    /// </summary>
    public string ComparisonValidationOperator { get; set; } = string.Empty;
    public string ComparisonValidationToFieldValue { get; set; } = string.Empty;
    public string ConnectorBrowseActionId { get; set; } = string.Empty;
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public string ConnectorValidationActionId { get; set; } = string.Empty;
    public string CustomCharacterFilterValues { get; set; } = string.Empty;
    public string CustomExtractCharacters { get; set; } = string.Empty;
    /// <summary>
    /// DateMask, OutputDateMask and the IsDate flag are stored separately, and none is checked
    /// against the others.
    /// </summary>
    public string DateMask { get; set; } = string.Empty;
    /// <summary>
    /// Starts as a new DbSearchConfiguration, so it is not null on a fresh field.
    /// </summary>
    public DbSearchConfiguration DbSearch { get; set; } = new();
    public CursorLocations DefaultCursorLocation { get; set; }
    public string DefaultValue { get; set; } = string.Empty;
    public string DictionaryName { get; set; } = string.Empty;
    public bool DisableDataEntry { get; set; }
    public int DiscoveryConfidenceThreshold { get; set; }
    public string DiscoveryLanguage { get; set; } = string.Empty;
    public string DiscoveryMatchReturnMode { get; set; } = string.Empty;
    public string DiscoveryProfileSetName { get; set; } = string.Empty;
    public string DiscoveryProfileSetUid { get; set; } = string.Empty;
    /// <summary>
    /// Starts as an empty list; the profile-set name and UID strings above are not matched against
    /// its entries.
    /// </summary>
    public List<DiscoveryProfileConfiguration> DiscoveryProfiles { get; set; } = new();
    public PaperSizes DiscoverySkipPagesLargerThan { get; set; }
    public bool DiscoveryUseCache { get; set; }
    public bool DiscoveryUseOptimisticPageSearch { get; set; }
    public bool DiscoveryUsePdfTextOnly { get; set; }
    public bool DisplayAllowWrapping { get; set; }
    public int DisplayIndentCount { get; set; }
    public int DisplayLength { get; set; }
    public int DisplayTextRowCount { get; set; }
    public bool EditZoneImageInSecondaryViewer { get; set; }
    public bool EnableComparisonValidation { get; set; }
    public bool EnableConditionalProcessing { get; set; }
    public bool EnableDotMatrix { get; set; }
    public bool EnableOdbcLookup { get; set; }
    public bool EnableOdbcValidation { get; set; }
    public bool EnableOdbcValidationErrorSubstitutionText { get; set; }
    public bool EnableOutputOdbcStatement { get; set; }
    public bool EnablePluginValidation { get; set; }
    public bool EnablePositionIsRelativeTo { get; set; }
    public bool EnableZoneDeskew { get; set; }
    public bool EnableZoneDespeckle { get; set; }
    public bool EnableZoneEnhancementThicker { get; set; }
    public bool EnableZoneEnhancementThinner { get; set; }
    public bool EnableZoneRemoveCombs { get; set; }
    public bool EnableZoneRemoveLines { get; set; }
    public bool EnableZoneSmoothing { get; set; }
    /// <summary>
    /// Keeps FieldEnhancements in the order added and may repeat or omit an entry. The EnableZone*
    /// flags above are independent of it, so an enabled step need not appear here and a listed step
    /// need not be enabled.
    /// </summary>
    public List<FieldEnhancements> EnhancementOrder { get; set; } = new();
    /// <summary>
    /// Custom values for the thicker and thinner enhancements are stored as unparsed strings.
    /// </summary>
    public string EnhancementThickerCustomValues { get; set; } = string.Empty;
    public string EnhancementThinnerCustomValues { get; set; } = string.Empty;
    /// <summary>
    /// Both thresholds default to 0, and no value of 0 or more is less than 0.
    /// </summary>
    public int EraseValueIfConfidenceLessThan { get; set; }
    public int EraseValueIfLengthLessThan { get; set; }
    public string ErrorSubstitutionText { get; set; } = string.Empty;
    /// <summary>
    /// Starts as PathSetting.Empty, like the form's TemplatePath.
    /// </summary>
    public PathSetting ExceptionFolder { get; set; } = PathSetting.Empty;
    /// <summary>
    /// Uses the same KfiExceptionFiles enum as the form-level ExceptionOutputFiles, stored
    /// separately; it defaults to AsNormal.
    /// </summary>
    public KfiExceptionFiles ExceptionOutputFiles { get; set; }
    public bool ExpandZoneImageToWholePage { get; set; }
    public int ExpectedFieldAnswer { get; set; }
    public string ExtractItem { get; set; } = string.Empty;
    public ExtractPdfTextModes ExtractPdfText { get; set; }
    public int FieldSequenceNumber { get; set; }
    public string FieldToAddToReusePreviousValue { get; set; } = string.Empty;
    public bool FillZeros { get; set; }
    public string Format { get; set; } = string.Empty;
    public bool GridAutoProcess { get; set; }
    public bool GridBottomWhitespace { get; set; }
    /// <summary>
    /// The grid regex lists hold pattern text only; nothing here compiles the patterns, so an
    /// invalid one is stored without error.
    /// </summary>
    public List<string> GridCurrencyReplaceRegexes { get; set; } = new();
    /// <summary>
    /// A decimal defaulting to 0, like ZoneShearAngle; a scale of 1 is not assumed.
    /// </summary>
    public decimal GridDataFontScale { get; set; }
    public GridDataInclusionModes GridDataRowsInclusionMode { get; set; }
    public List<string> GridDateReplaceRegexes { get; set; } = new();
    public List<string> GridDecimalReplaceRegexes { get; set; } = new();
    public string GridDefaultFilterTag { get; set; } = string.Empty;
    /// <summary>
    /// Starts as a new, unset reference rather than null, and is not checked against
    /// GridOutputDocuments.
    /// </summary>
    public NamedObjectReference<GridOutputDocumentConfiguration> GridDefaultPromptOutput { get; set; } = new();
    public GridFilterSources GridFilterMode { get; set; }
    public bool GridForceValidationFixes { get; set; }
    public List<string> GridHeaderKeywords { get; set; } = new();
    public bool GridHighlightHighConfOcr { get; set; }
    public string GridInputDefaultName { get; set; } = string.Empty;
    /// <summary>
    /// Input and output grid documents are separate lists that both start empty.
    /// </summary>
    public List<GridInputDocumentConfiguration> GridInputDocuments { get; set; } = new();
    public List<string> GridIntegerReplaceRegexes { get; set; } = new();
    public int GridMaxColumnCharacters { get; set; }
    /// <summary>
    /// GridMinPageCount and GridMaxPageCount are independent, so a minimum of 4 with a maximum of 2
    /// is accepted.
    /// </summary>
    public int GridMaxPageCount { get; set; }
    public int GridMinPageCount { get; set; }
    /// <summary>
    /// Column and row delimiters default to empty strings, not to a comma or a newline.
    /// </summary>
    public string GridOutputColumnDelimiter { get; set; } = string.Empty;
    public List<GridOutputDocumentConfiguration> GridOutputDocuments { get; set; } = new();
    public GridFileFormats GridOutputFormat { get; set; }
    public string GridOutputHeaderNames { get; set; } = string.Empty;
    public bool GridOutputRemoveRowDelimiters { get; set; }
    public string GridOutputRowDelimiter { get; set; } = string.Empty;
    public bool GridOutputRowsOnNewLine { get; set; }
    public string GridOutputSeparateFileName { get; set; } = string.Empty;
    public string GridOutputSeparateFilePath { get; set; } = string.Empty;
    public bool GridOutputToSeparateFile { get; set; }
    public bool GridPerformAutoEnhancement { get; set; }
    /// <summary>
    /// Profile name and UID are two plain strings, set apart from UseAuthorityServerGridProfile.
    /// </summary>
    public string GridProfileName { get; set; } = string.Empty;
    public string GridProfileUid { get; set; } = string.Empty;
    public bool GridQuoteOutput { get; set; }
    public DiscoveryAreas GridSearchArea { get; set; }
    public SecondaryOcrFlags GridSecondaryOcrFlags { get; set; }
    public bool GridShowNewMapPrompt { get; set; }
    public GridSummaryRowFlags GridVisibleSummaryRows { get; set; }
    public bool GridWrapLongText { get; set; }
    public bool HideFieldFromOperator { get; set; }
    public bool HideZoneFromOperator { get; set; }
    /// <summary>
    /// The three hit-fill percentages have no bounds: a minimum of 60, a maximum of 40 and a
    /// questionable value of 150 are all stored unchanged.
    /// </summary>
    public int HitFillMaximumPercentage { get; set; }
    public int HitFillMinimumPercentage { get; set; }
    public int HitFillQuestionablePercentage { get; set; }
    /// <summary>
    /// HitValue, MissValue and NAValue are separate strings, each empty by default.
    /// </summary>
    public string HitValue { get; set; } = string.Empty;
    /// <summary>
    /// ICR, MICR and OCR each keep their own confidence threshold and minimum and maximum character
    /// heights, and none of these values is validated here.
    /// </summary>
    public int IcrConfidenceThreshold { get; set; }
    public IcrEngineTypes IcrEngineType { get; set; }
    public IcrFieldTypes IcrFieldType { get; set; }
    /// <summary>
    /// Regex text stored unparsed beside IcrFieldType.
    /// </summary>
    public string IcrFieldTypeRegex { get; set; } = string.Empty;
    public string IcrLanguage { get; set; } = string.Empty;
    public int IcrMaximumCharacterHeight { get; set; }
    public int IcrMinimumCharacterHeight { get; set; }
    public bool IcrSegmentationMultipleTextLines { get; set; }
    public bool IcrSegmentationSplitMergedChars { get; set; }
    public bool IcrSegmentationSplitOverlappingChars { get; set; }
    public string IcrZoneRecSet { get; set; } = string.Empty;
    public bool IgnoreFieldIfPageIsMissing { get; set; }
    public string ImageFilename { get; set; } = string.Empty;
    /// <summary>
    /// IncrementPreviousValueBy and IncrementValueBy are separate ints, and both are 0 by default.
    /// </summary>
    public int IncrementPreviousValueBy { get; set; }
    public bool IncrementSequenceAfterBatch { get; set; }
    public bool IncrementSequenceAfterDoc { get; set; }
    public int IncrementValueBy { get; set; }
    /// <summary>
    /// A plain int, not checked against the field's place in KfiConfiguration.Fields or against
    /// FieldSequenceNumber.
    /// </summary>
    public int Index { get; set; }
    public CaseChanges IndexCase { get; set; }
    public string InputCharactersToRemove { get; set; } = string.Empty;
    /// <summary>
    /// Holds regex text as list entries. The UseInputReplaceRegex flag is separate, and
    /// ReplaceInputStringFrom and ReplaceInputStringTo below are independent of this list.
    /// </summary>
    public List<string> InputReplaceRegex { get; set; } = new();
    public string InputValidationMask { get; set; } = string.Empty;
    public bool IsDate { get; set; }
    public bool IsDefault { get; set; }
    public bool IsGrid { get; set; }
    public bool IsMandatory { get; set; }
    public bool IsNumeric { get; set; }
    /// <summary>
    /// KeepLeftChars and KeepRightChars are counts, while KeepLeftOf and KeepRightOf are strings;
    /// all four may be set at once, since nothing here makes them exclusive.
    /// </summary>
    public int KeepLeftChars { get; set; }
    public string KeepLeftOf { get; set; } = string.Empty;
    public int KeepRightChars { get; set; }
    public string KeepRightOf { get; set; } = string.Empty;
    public string KfiFieldValidationString { get; set; } = string.Empty;
    /// <summary>
    /// Length, MinLength and MaxLength are unrelated ints, so Length 10 with MinLength 12 and
    /// MaxLength 5 is accepted.
    /// </summary>
    public int Length { get; set; }
    public string LimitExtractValueRegex { get; set; } = string.Empty;
    public bool LineMarkAllowMultiple { get; set; }
    /// <summary>
    /// The line-mark percentages and the rounding amount are unbounded ints defaulting to 0.
    /// </summary>
    public int LineMarkBlockLengthPercent { get; set; }
    public bool LineMarkDetectEndPoints { get; set; }
    public int LineMarkMaximumFillPercent { get; set; }
    public int LineMarkMinimumFillPercent { get; set; }
    public string LineMarkRangeValues { get; set; } = string.Empty;
    public int LineMarkRoundingAmount { get; set; }
    public string LineMarkValueDelimiter { get; set; } = string.Empty;
    public string ListDefaultValue { get; set; } = string.Empty;
    /// <summary>
    /// LookupDataSource, ValidateDataSource and OutputDataSource are three separate
    /// DataSourceConnectionSettings instances, each created with the field.
    /// </summary>
    public DataSourceConnectionSettings LookupDataSource { get; set; } = new();
    public int MarkupColour { get; set; }
    public string MarkupFontSettings { get; set; } = string.Empty;
    /// <summary>
    /// JustificationPositions declares no members, so this property starts at an unnamed zero
    /// value.
    /// </summary>
    public JustificationPositions MarkupJustification { get; set; }
    public int MarkupPage { get; set; }
    /// <summary>
    /// Independent of the BarcodeMask columns above and likewise not ordered, so start may exceed
    /// end.
    /// </summary>
    public int MaskEndColumn { get; set; }
    public int MaskStartColumn { get; set; }
    public int MaxLength { get; set; }
    public int MicrConfidenceThreshold { get; set; }
    public int MicrMaximumCharacterHeight { get; set; }
    public int MicrMinimumCharacterHeight { get; set; }
    public int MinLength { get; set; }
    public string MissValue { get; set; } = string.Empty;
    public string ModuloValue { get; set; } = string.Empty;
    public string ModuloWeightingMask { get; set; } = string.Empty;
    public string NAValue { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public NegateTypes NegateZone { get; set; }
    public string Notes { get; set; } = string.Empty;
    public OcrFillingMethods OcrAdvancedFillingMethod { get; set; }
    public OcrCharacterSets OcrCharacterSets { get; set; }
    public int OcrConfidenceThreshold { get; set; }
    public string OcrFindText { get; set; } = string.Empty;
    public string OcrLanguage { get; set; } = string.Empty;
    public int OcrMaximumCharacterHeight { get; set; }
    public int OcrMinimumCharacterHeight { get; set; }
    public RecognitionPerformanceModes OcrPerformance { get; set; }
    public bool OcrReturnLargestCharacter { get; set; }
    public bool OcrRunSecondPass { get; set; }
    public int OcrSearchAreaPercent { get; set; }
    public bool OcrSegmentationMultipleTextLines { get; set; }
    public bool OcrSegmentationSplitOverlappingChars { get; set; }
    public bool OcrUseHighestConfidenceCharacter { get; set; }
    public bool OdbcFallbackSearch { get; set; }
    /// <summary>
    /// The lookup, validation and output SQL statements are kept verbatim in separate strings and
    /// are not parsed here.
    /// </summary>
    public string OdbcFieldValue { get; set; } = string.Empty;
    public OdbcImageReturnTypes OdbcImageRetrievalOption { get; set; }
    public string OdbcOutputParameterName { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to 0 and is stored independently of the output parameter's name and type.
    /// </summary>
    public int OdbcOutputParameterSize { get; set; }
    public OdbcParameterTypes OdbcOutputParameterType { get; set; }
    public string OdbcSQLStatement { get; set; } = string.Empty;
    public string OdbcValidationErrorSubstitutionText { get; set; } = string.Empty;
    public DataSourceConnectionSettings OutputDataSource { get; set; } = new();
    public string OutputDateMask { get; set; } = string.Empty;
    public string OutputFieldFormat { get; set; } = string.Empty;
    public string OutputOdbcSQLStatement { get; set; } = string.Empty;
    public string OutputOriginalFileComparisonValue { get; set; } = string.Empty;
    public FieldConditions OutputOriginalFileCondition { get; set; }
    public List<string> OutputReplaceRegex { get; set; } = new();
    public bool OutputSQLOnFirstSinglePageOnly { get; set; }
    public int PartnerOffset { get; set; }
    public PluginSettings PluginSettings { get; set; } = new();
    public int PositionInFile { get; set; }
    public string PositionRelativeToZone { get; set; } = string.Empty;
    public string PrefixCharacters { get; set; } = string.Empty;
    public int PreviousValueField { get; set; }
    /// <summary>
    /// Starts empty and keeps its items in the order they were added.
    /// </summary>
    public List<FieldProcessActionConfiguration> ProcessActions { get; set; } = new();
    public bool ProcessZoneOnBatchHeaderPageOnly { get; set; }
    /// <summary>
    /// RangeFrom and RangeTo are strings, so no numeric or date order between them is enforced
    /// here.
    /// </summary>
    public string RangeFrom { get; set; } = string.Empty;
    public string RangeTo { get; set; } = string.Empty;
    public bool ReEvaluateOdbcLookupWhenDepedencyFieldValuesChange { get; set; }
    /// <summary>
    /// The global-variable read and write ints default to 0, and each is paired with its own
    /// FieldVariableTypes property.
    /// </summary>
    public int ReadFromGlobalVariable { get; set; }
    public FieldVariableTypes ReadVariableType { get; set; }
    public OdbcLookupTypes RebuildOdbcLookupList { get; set; }
    public OdbcLookupTypes RebuildOutputOdbcLookupList { get; set; }
    public OdbcLookupTypes RebuildValidateOdbcLookupList { get; set; }
    public RecognitionTypes RecognitionType { get; set; }
    /// <summary>
    /// System.Drawing.Rectangle is a struct, so it starts as an all-zero rectangle and each
    /// assignment copies the value. It is not kept in step with ZoneLeft, ZoneTop, ZoneRight,
    /// ZoneBottom or ZoneCoordinates.
    /// </summary>
    public Rectangle Rectangle { get; set; }
    public int RemoveHLinesMinLength { get; set; }
    public int RemoveLinesCharacterRepairSize { get; set; }
    public int RemoveLinesMinimumAspectRatio { get; set; }
    public int RemoveVLinesMinLength { get; set; }
    /// <summary>
    /// Single from/to replacement pairs for input and output, separate from the regex lists.
    /// </summary>
    public string ReplaceInputStringFrom { get; set; } = string.Empty;
    public string ReplaceInputStringTo { get; set; } = string.Empty;
    public string ReplaceOutputStringFrom { get; set; } = string.Empty;
    public string ReplaceOutputStringTo { get; set; } = string.Empty;
    public bool ResizeZoneHorizontally { get; set; }
    public bool ResizeZoneVertically { get; set; }
    public bool Retain { get; set; }
    /// <summary>
    /// Stored apart from Retain; RetainedValue starts empty whatever Retain holds.
    /// </summary>
    public string RetainedValue { get; set; } = string.Empty;
    public bool ReusePreviousFieldValue { get; set; }
    public bool RotateAutoBcr { get; set; }
    public int RotateZoneBy { get; set; }
    /// <summary>
    /// A string rather than a number, with its own delimiter string.
    /// </summary>
    public string RowsInZone { get; set; } = string.Empty;
    public string RowsInZoneDelimiter { get; set; } = string.Empty;
    public bool SendToExceptions { get; set; }
    public string SetErrorWhenInputStringEquals { get; set; } = string.Empty;
    public string SetErrorWhenInputStringNotEquals { get; set; } = string.Empty;
    public bool ShowSearchBorder { get; set; }
    public bool SkipLookupWhenFieldAlreadyHasValue { get; set; }
    public bool SortList { get; set; }
    public string SplitDelimiter { get; set; } = string.Empty;
    public string SubDirectoryRange { get; set; } = string.Empty;
    public string SuffixCharacters { get; set; } = string.Empty;
    public bool SyncDiscoveryProfilesToAuthorityServer { get; set; }
    public string TooltipMessage { get; set; } = string.Empty;
    public int TruncateDirectoryNameAfter { get; set; }
    public bool UpdateList { get; set; }
    public bool UseAsMarkup { get; set; }
    public bool UseAsOmitZone { get; set; }
    public KfiPdfPropertyTargets UseAsPartOfPdfProperty { get; set; }
    public bool UseAuthorityServerGridProfile { get; set; }
    /// <summary>
    /// The UseBarcode, UseBatchHeaderBarcode and UseDoc2Barcode flags and their 2 variants are
    /// independent booleans, and this class allows any combination.
    /// </summary>
    public bool UseBarcode { get; set; }
    public bool UseBarcode2 { get; set; }
    public bool UseBarcodeMask { get; set; }
    public bool UseBatchHeaderBarcode { get; set; }
    public bool UseBatchHeaderBarcode2 { get; set; }
    public bool UseBrowseDialogDirectoryName { get; set; }
    public bool UseCurrentTime { get; set; }
    public bool UseCustomCharacterFilter { get; set; }
    public bool UseDoc2Barcode { get; set; }
    public bool UseDoc2Barcode2 { get; set; }
    public bool UseDynamicEnhancement { get; set; }
    public bool UseFieldAsExceptionFilename { get; set; }
    /// <summary>
    /// The UseFieldAs* flags are independent, so one field may be marked at once as file name,
    /// exception file name, page-number offset, routing text and subdirectory name.
    /// </summary>
    public bool UseFieldAsFilename { get; set; }
    public bool UseFieldAsPageNumberOffset { get; set; }
    public bool UseFieldAsRoutingText { get; set; }
    public bool UseFieldAsSubdirectoryName { get; set; }
    public bool UseFormLevelOmrZoneDefaults { get; set; }
    public bool UseGridCurrencyCleanUp { get; set; }
    public bool UseGridDateCleanUp { get; set; }
    public bool UseGridDecimalCleanUp { get; set; }
    public bool UseGridIntegerCleanUp { get; set; }
    public bool UseInputReplaceRegex { get; set; }
    public bool UseLegacyInputFilters { get; set; }
    public bool UseOdbcOutputParameter { get; set; }
    public bool UseOutputReplaceRegex { get; set; }
    public bool UseTodaysDate { get; set; }
    public bool UseZoneAsImage { get; set; }
    public string ValidateCompareFailMessage { get; set; } = string.Empty;
    public DataSourceConnectionSettings ValidateDataSource { get; set; } = new();
    public string ValidateOdbcFailMessage { get; set; } = string.Empty;
    public OdbcImageReturnTypes ValidateOdbcImageRetrievalOption { get; set; }
    public string ValidateOdbcSQLStatement { get; set; } = string.Empty;
    /// <summary>
    /// Viewer position and previous zoom all default to 0.
    /// </summary>
    public int ViewerPositionX { get; set; }
    public int ViewerPositionY { get; set; }
    public int ViewerPreviousZoom { get; set; }
    public string WindowTitle { get; set; } = string.Empty;
    public int WriteToGlobalVariable { get; set; }
    public FieldVariableTypes WriteVariableType { get; set; }
    /// <summary>
    /// The anchor, edge and margin ints describe the zone apart from Rectangle and ZoneCoordinates.
    /// Nothing here keeps them consistent, so ZoneLeft 200 with ZoneRight 100 is stored as is.
    /// </summary>
    public int ZoneAnchorLeft { get; set; }
    public int ZoneAnchorTop { get; set; }
    public BarcodeTypeFlags ZoneBarcodeTypes { get; set; }
    public int ZoneBottom { get; set; }
    /// <summary>
    /// Free text, not parsed into the int zone edges or into Rectangle.
    /// </summary>
    public string ZoneCoordinates { get; set; } = string.Empty;
    public int ZoneDespecklePixels { get; set; }
    public int ZoneImageBorderOffset { get; set; }
    public string ZoneImageCustomFileName { get; set; } = string.Empty;
    public int ZoneImageMinimumFileSize { get; set; }
    public string ZoneImageOutputPath { get; set; } = string.Empty;
    public string ZoneImageOutputType { get; set; } = string.Empty;
    public string ZoneImageViewerCaption { get; set; } = string.Empty;
    public int ZoneLeft { get; set; }
    public bool ZoneLocatedRelativeToCorner { get; set; }
    /// <summary>
    /// ZoneMoveToPageNumber, ZonePageNumber and ZoneSearchToPageNumber default to 0 and are not
    /// checked against the form's TemplatePages.
    /// </summary>
    public int ZoneMoveToPageNumber { get; set; }
    public ZoneMovementDirections ZoneMovementDirection { get; set; }
    public int ZoneOmrBorderPercentage { get; set; }
    public int ZonePageLeftMargin { get; set; }
    public int ZonePageNumber { get; set; }
    public int ZonePageTopMargin { get; set; }
    public int ZoneRemoveLineLteWidthPixels { get; set; }
    public int ZoneRemoveLineMaxPixelGapWidth { get; set; }
    public int ZoneRight { get; set; }
    public int ZoneSearchToPageNumber { get; set; }
    /// <summary>
    /// A decimal angle that defaults to 0.
    /// </summary>
    public decimal ZoneShearAngle { get; set; }
    public int ZoneTop { get; set; }
    public bool ZoomDiscoveryViewer { get; set; }
    public bool ZoomInOnZone { get; set; }
}
