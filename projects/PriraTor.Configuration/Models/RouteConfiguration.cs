/*
 * Holds every setting of one route as plain properties; the only method, DeepClone, hands the
 * object to ObjectCloner. Related objects are linked in two ways. Other routes, the KFI definition
 * and the upload are referenced by name and uid through NamedObjectReference. Rules, render and
 * enhancement profiles, import connectors and redaction searches are owned as nested lists. Paths
 * use PathSetting and start as PathSetting.Empty, and the lists and nested objects start as new
 * empty instances, so none of these members is null on a default route.
 */
using PriraTor.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// A route: a watched folder whose documents are recognised, indexed and sent on.
/// </summary>
public class RouteConfiguration : IPrimaryConfigurationObject<RouteConfiguration>
{
    /// <summary>
    /// PathSetting.Empty builds a new instance on each read, so every default path property holds
    /// its own object whose Value is an empty string.
    /// </summary>
    public PathSetting AuditPath { get; set; } = PathSetting.Empty;
    public bool BackupAuditImages { get; set; }
    public bool BackupOcrOutputText { get; set; }
    public string BarcodeEmailExceptionAddresses { get; set; } = string.Empty;
    public string BarcodeEmailExceptionMessages { get; set; } = string.Empty;
    public int BarcodeFixedPageCount { get; set; }
    public bool BarcodeIgnoreMissingCode39StartStop { get; set; }
    public BarcodeSearchLocations BarcodeLocation { get; set; }
    public int BarcodeMaskEndingColumn { get; set; }
    public int BarcodeMaskStartingColumn { get; set; }
    public int BarcodeMaximumLength { get; set; }
    public int BarcodeMinimumLength { get; set; }
    /// <summary>
    /// The modulo value and weighting mask are int here but strings in KfiPointConfiguration, so
    /// moving them between the two needs parsing.
    /// </summary>
    public int BarcodeModuloValue { get; set; }
    public int BarcodeModuloWeightingMask { get; set; }
    public bool BarcodeRouteExceptions { get; set; }
    public PathSetting BarcodeRouteExceptionsDirectory { get; set; } = PathSetting.Empty;
    public int BarcodeScanDistance { get; set; }
    public string BarcodeStartsWith { get; set; } = string.Empty;
    public BarcodeTypeFlags BarcodeTypes { get; set; }
    /// <summary>
    /// The batch document id values are stored as plain ints; nothing in this class advances them.
    /// </summary>
    public int BatchHeaderLastBatchDocID { get; set; }
    public int BatchHeaderStartBatchDocIDAt { get; set; }
    public BatchIdentifierSources BatchIdentifierSource { get; set; }
    public string BatchPrefix { get; set; } = string.Empty;
    public PaperSizes BcrMaxPageSize { get; set; }
    /// <summary>
    /// CascadedRoute, Kfi and Upload start as new references with an empty Name and Uid, so IsEmpty
    /// stays true until one is assigned; RecognitionRoutes can hold several such references.
    /// </summary>
    public NamedObjectReference<RouteConfiguration> CascadedRoute { get; set; } = new();
    public int CascadedRouteImportDocLimit { get; set; }
    public string CurrentRuleName { get; set; } = string.Empty;
    public int DisableAfterConsecutiveErrorCount { get; set; }
    public string DisablingEmailAddresses { get; set; } = string.Empty;
    public string DisablingEmailMessage { get; set; } = string.Empty;
    public string DisablingEmailSubject { get; set; } = string.Empty;
    public bool DisablingSendEmail { get; set; }
    public DiscardPagesOptions DiscardPagesOptions { get; set; } = new();
    public bool DiscardQuestionablePages { get; set; }
    public bool DiscardQuestionableWords { get; set; }
    public bool EnableAuditLog { get; set; }
    public bool Enabled { get; set; }
    public List<EnhanceProfileConfiguration> EnhancementProfiles { get; set; } = new();
    public PathSetting ErrorPath { get; set; } = PathSetting.Empty;
    public ExceptionFileNamingAction ExceptionFileNamingAction { get; set; }
    public ExtractPdfTextModes ExtractPdfText { get; set; }
    public string FilesToDelete { get; set; } = string.Empty;
    public string FilesToImport { get; set; } = string.Empty;
    public int FixedPageCount { get; set; }
    public bool ForceTIFOnly { get; set; }
    public string FormsRecognitionMatchedRule { get; set; } = string.Empty;
    public string GeneralExceptionsRule { get; set; } = string.Empty;
    public bool HaltOnError { get; set; }
    public string ImportFileTextDelimiter { get; set; } = string.Empty;
    public List<ImportConnectorProfile> ImportFolderConnectorProfiles { get; set; } = new();
    public int ImportFolderFileCacheLimit { get; set; }
    public FileSortModes ImportFolderFileSortMode { get; set; }
    public FileSortModes ImportFolderFolderSortMode { get; set; }
    public List<RedactWordSearchConfiguration> ImportRedactWordSearches { get; set; } = new();
    public UnsupportedFileActions ImportUnsupportedFileAction { get; set; }
    public string IncrementingBatchSuffix { get; set; } = string.Empty;
    public List<RenderProfileConfiguration> InputRenderProfiles { get; set; } = new();
    public SourceType InputSource { get; set; }
    public int JpegChrominance { get; set; }
    public int JpegLuminance { get; set; }
    public NamedObjectReference<KfiConfiguration> Kfi { get; set; } = new();
    public KfiExceptionFiles KfiExceptionOutput { get; set; }
    public string KfiExceptionsRule { get; set; } = string.Empty;
    /// <summary>
    /// Starts as a new LargeDocumentHandlingConfiguration whose MoveLargeFilesTo is
    /// PathSetting.Empty and whose flags are false.
    /// </summary>
    public LargeDocumentHandlingConfiguration LargeDocumentHandling { get; set; } = new();
    public string LastRouteTab { get; set; } = string.Empty;
    public PathSetting LastSubDirectory { get; set; } = PathSetting.Empty;
    public bool MaintainCreatedDate { get; set; }
    public int MaximumFolderImportDepth { get; set; }
    /// <summary>
    /// A new PrimaryMetaSettings has BuildVersion 0, so NeedsUpgrade is true (0 &lt; 5022) until
    /// Upgrade is called or the meta is replaced, for example by PrimaryMetaSettings.Now().
    /// </summary>
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public string Notes { get; set; } = string.Empty;
    public int OcrConfidenceThreshold { get; set; }
    public string OcrLanguage { get; set; } = string.Empty;
    public RecognitionPerformanceModes OcrPerformance { get; set; }
    public int OutputDensityH { get; set; }
    public int OutputDensityV { get; set; }
    public string OverrideKfiFieldProcessing { get; set; } = string.Empty;
    public int PdfJpegQuality { get; set; }
    /// <summary>
    /// Holds the four PdfHandlingRules rule names, one for each PDF case, each starting as an empty
    /// string.
    /// </summary>
    public PdfRouteActions PdfRouteActions { get; set; } = new();
    public int PollingInterval { get; set; }
    public bool PrintEachDocument { get; set; }
    /// <summary>
    /// Stored as a double, unlike the whole-number SeparatorPageWhitePercent.
    /// </summary>
    public double QuestionablePagePercentage { get; set; }
    public bool RecognitionRotate { get; set; }
    public List<NamedObjectReference<RouteConfiguration>> RecognitionRoutes { get; set; } = new();
    public bool RemoveSubDirs { get; set; }
    public RouteScheduleTimeModes RouteScheduleMode { get; set; }
    /// <summary>
    /// Schedules are kept as plain strings; this class does not parse them.
    /// </summary>
    public List<string> RouteSchedules { get; set; } = new();
    /// <summary>
    /// Rules are owned objects rather than references, so how a clone separates them depends on
    /// ObjectCloner.
    /// </summary>
    public List<RouteRuleConfiguration> RoutingRules { get; set; } = new();
    /// <summary>
    /// Defaults to None, the first RoutingModes member, when not set.
    /// </summary>
    public RoutingModes RoutingType { get; set; }
    public int SecondsToIgnoreFile { get; set; }
    public bool SentLimitWarning { get; set; }
    public string SeparatorPageSearchArea { get; set; } = string.Empty;
    public int SeparatorPageWhitePercent { get; set; }
    public string SeparatorType { get; set; } = string.Empty;
    public string ServerBatchIdCounterName { get; set; } = string.Empty;
    public string ServerDocIdCounterName { get; set; } = string.Empty;
    public PathSetting SourcePath { get; set; } = PathSetting.Empty;
    public PriraTorFileType TreatUnsupportedFilesAs { get; set; }
    public bool UpdateAuditDatabase { get; set; }
    public NamedObjectReference<UploadConfiguration> Upload { get; set; } = new();
    public string UploadExceptionsRule { get; set; } = string.Empty;
    public bool UseAutoRotateEnhanced { get; set; }
    public bool UseBarcodeAsFileName { get; set; }
    public bool UseBarcodeAutoRepairImage { get; set; }
    public bool UseBarcodeMask { get; set; }
    public bool UseImageCleanupForOcr { get; set; }
    public bool UseUncompressedColourPages { get; set; }

    /// <summary>
    /// ObjectCloner makes the copy; that helper decides how deep the copy goes for references and
    /// lists.
    /// </summary>
    public RouteConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
