/*
 * Holds the settings of one job as flat, settable properties with no behaviour beyond cloning, and
 * meets IPrimaryConfigurationObject<JobConfiguration> through Name, Meta and DeepClone. Other
 * configuration objects (KFIs, uploads, reports, cascaded jobs, print templates) are held as
 * NamedObjectReference values, while enhancement, scan, render, import connector and redaction
 * settings are owned lists. Strings start empty, lists and nested objects start as new instances,
 * and secret and path settings start as their Empty values, so a fresh instance has no null
 * members until one is assigned.
 */
using PriraTor.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// A scanning or import job.
/// </summary>
public class JobConfiguration : IPrimaryConfigurationObject<JobConfiguration>
{
    /// <summary>
    /// In the audit stamp group, justification, pages, positions, reduction and vertical offset are
    /// bare ints with no range check here, while stamp type and text type are free strings; zero
    /// and empty are the unset values.
    /// </summary>
    public bool AddAuditStamp { get; set; }
    public bool AllowChangeOfKfi { get; set; }
    public bool AppendToEdrmsBarcodeHeader { get; set; }
    public string AuditComment { get; set; } = string.Empty;
    /// <summary>
    /// A named reference to a ReportConfiguration, starting as a new empty reference rather than
    /// null; RunAuditReport is a separate switch.
    /// </summary>
    public NamedObjectReference<ReportConfiguration> AuditReport { get; set; } = new();
    public string AuditStampAdvUserDefinedText { get; set; } = string.Empty;
    public bool AuditStampAdvUserDefinedWatermark { get; set; }
    public string AuditStampBarcodeName { get; set; } = string.Empty;
    public int AuditStampJustify { get; set; }
    public int AuditStampPages { get; set; }
    public int AuditStampPosition1 { get; set; }
    public int AuditStampPosition2 { get; set; }
    public int AuditStampReduction { get; set; }
    public string AuditStampTextType { get; set; } = string.Empty;
    public string AuditStampType { get; set; } = string.Empty;
    public int AuditStampVerticalPageOffset { get; set; }
    public bool AuditStampWaterMark { get; set; }
    public bool AutoSendEmail { get; set; }
    public AutoStartProfilingTypes AutoStartProfiling { get; set; }
    public bool AutoZone { get; set; }
    /// <summary>
    /// The KFIs a job may use, held as name and uid references; starts as an empty list. Kfi and
    /// DefaultKfi are separate single references.
    /// </summary>
    public List<NamedObjectReference<KfiConfiguration>> AvailableKfis { get; set; } = new();
    /// <summary>
    /// The Barcode2 properties follow the same suffixes as the Barcode and BatchHeaderBarcode
    /// groups: FixedPageCount, IgnoreMissingCode39StartStop, Location, mask columns, lengths,
    /// modulo value and mask, ScanDistance, StartsWith and Types.
    /// </summary>
    public int Barcode2FixedPageCount { get; set; }
    public bool Barcode2IgnoreMissingCode39StartStop { get; set; }
    public BarcodeSearchLocations Barcode2Location { get; set; }
    /// <summary>
    /// Two start and end column pairs per group; the matching switches UseBarcode2Mask and
    /// UseBarcode2Mask2 sit with the other Use flags further down.
    /// </summary>
    public int Barcode2MaskEndingColumn { get; set; }
    public int Barcode2MaskEndingColumn2 { get; set; }
    public int Barcode2MaskStartingColumn { get; set; }
    public int Barcode2MaskStartingColumn2 { get; set; }
    /// <summary>
    /// Minimum and maximum length are independent ints; this class does not check that the minimum
    /// is at most the maximum.
    /// </summary>
    public int Barcode2MaximumLength { get; set; }
    public int Barcode2MinimumLength { get; set; }
    /// <summary>
    /// Modulo value and weighting mask are strings, both starting empty; this class neither parses
    /// nor checks them.
    /// </summary>
    public string Barcode2ModuloValue { get; set; } = string.Empty;
    public string Barcode2ModuloWeightingMask { get; set; } = string.Empty;
    public int Barcode2ScanDistance { get; set; }
    public string Barcode2StartsWith { get; set; } = string.Empty;
    public BarcodeTypeFlags Barcode2Types { get; set; }
    /// <summary>
    /// Exception messages and addresses are plain strings; the addresses are one string, not a
    /// list.
    /// </summary>
    public string BarcodeDisplayExceptionMessages { get; set; } = string.Empty;
    public string BarcodeEmailExceptionAddresses { get; set; } = string.Empty;
    public string BarcodeEmailExceptionMessages { get; set; } = string.Empty;
    public int BarcodeFixedPageCount { get; set; }
    public bool BarcodeIgnoreMissingCode39StartStop { get; set; }
    public BarcodeSearchLocations BarcodeLocation { get; set; }
    public int BarcodeMaskEndingColumn { get; set; }
    public int BarcodeMaskEndingColumn2 { get; set; }
    public int BarcodeMaskStartingColumn { get; set; }
    public int BarcodeMaskStartingColumn2 { get; set; }
    public int BarcodeMaximumLength { get; set; }
    public int BarcodeMinimumLength { get; set; }
    public string BarcodeModuloValue { get; set; } = string.Empty;
    public string BarcodeModuloWeightingMask { get; set; } = string.Empty;
    /// <summary>
    /// The route exception switch, its BarcodeExceptionFlags value and its directory string are
    /// separate properties, with no link between them enforced here.
    /// </summary>
    public BarcodeExceptionFlags BarcodeRouteExceptionFlags { get; set; }
    public bool BarcodeRouteExceptions { get; set; }
    public string BarcodeRouteExceptionsDirectory { get; set; } = string.Empty;
    public int BarcodeScanDistance { get; set; }
    public string BarcodeStartsWith { get; set; } = string.Empty;
    public BarcodeTypeFlags BarcodeTypes { get; set; }
    public int BatchHeaderBarcodeFixedPageCount { get; set; }
    public bool BatchHeaderBarcodeIgnoreMissingCode39StartStop { get; set; }
    public BarcodeSearchLocations BatchHeaderBarcodeLocation { get; set; }
    public int BatchHeaderBarcodeMaskEndingColumn { get; set; }
    public int BatchHeaderBarcodeMaskEndingColumn2 { get; set; }
    public int BatchHeaderBarcodeMaskStartingColumn { get; set; }
    public int BatchHeaderBarcodeMaskStartingColumn2 { get; set; }
    public int BatchHeaderBarcodeMaximumLength { get; set; }
    public int BatchHeaderBarcodeMinimumLength { get; set; }
    public string BatchHeaderBarcodeModuloValue { get; set; } = string.Empty;
    public string BatchHeaderBarcodeModuloWeightingMask { get; set; } = string.Empty;
    public int BatchHeaderBarcodeScanDistance { get; set; }
    public string BatchHeaderBarcodeStartsWith { get; set; } = string.Empty;
    public BarcodeTypeFlags BatchHeaderBarcodeTypes { get; set; }
    /// <summary>
    /// Last barcode value and last batch doc id are stored as strings beside the settings, and the
    /// start value as an int, so they are part of the job object.
    /// </summary>
    public string BatchHeaderLastBarcodeValue { get; set; } = string.Empty;
    public string BatchHeaderLastBatchDocId { get; set; } = string.Empty;
    public int BatchHeaderStartBatchDocIdAt { get; set; }
    public bool BatchHeaderUseBarcodeAsFileName { get; set; }
    public bool BatchHeaderUseBarcodeAsFileName2 { get; set; }
    public bool BatchHeaderUseBarcodeAsSubDirectoryName { get; set; }
    public bool BatchHeaderUseBarcodeAsSubDirectoryName2 { get; set; }
    public bool BatchHeaderUseBarcodeMask { get; set; }
    public bool BatchHeaderUseBarcodeMask2 { get; set; }
    public BatchIdentifierSources BatchIdentifierSource { get; set; }
    public string BatchPrefix { get; set; } = string.Empty;
    public int BatchRestartBatchDocID { get; set; }
    public PaperSizes BcrMaxPageSize { get; set; }
    public bool BrandAnnotationsAllowColour { get; set; }
    public bool BrandAnnotationsAsOpaque { get; set; }
    public bool BrandAnnotationsIntoImages { get; set; }
    /// <summary>
    /// A NamedObjectReference, the name and uid pair that
    /// GridOutputDocumentConfiguration.ToNamedReference also builds, so the cascaded job is pointed
    /// to, not embedded.
    /// </summary>
    public NamedObjectReference<JobConfiguration> CascadedJob { get; set; } = new();
    public int CascadedJobImportDocLimit { get; set; }
    public ChooseSubfolderDialogTabs ChooseSubfolderDialogTab { get; set; }
    public bool CombineDocuments { get; set; }
    public string ConnectorOutputActionId { get; set; } = string.Empty;
    /// <summary>
    /// Starts as a new ConnectorSettings instance; ConnectorOutputActionId and
    /// OutputConnectionProfileReference are kept apart from it.
    /// </summary>
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public bool CorrectPdfOcrText { get; set; }
    public bool CreateOcrTextfile { get; set; }
    public int CurrentFixedPageCount { get; set; }
    /// <summary>
    /// A scan profile name as a plain string; the profiles themselves live in ScanProfiles, and
    /// nothing here ties the two together.
    /// </summary>
    public string CurrentScanProfileName { get; set; } = string.Empty;
    public string DefInputDirectory { get; set; } = string.Empty;
    public string DefOutputDirectory { get; set; } = string.Empty;
    /// <summary>
    /// DefaultKfi and Kfi are two separate references; ResetDefaultKfiWhen further down holds a
    /// ResetDefaultKfiEvents value.
    /// </summary>
    public NamedObjectReference<KfiConfiguration> DefaultKfi { get; set; } = new();
    public bool DeleteAfterSave { get; set; }
    public bool DeleteFileAfterImporting { get; set; }
    public bool DeleteImportFileAfterProfiling { get; set; }
    public bool DisableBrandingAnnotations { get; set; }
    public DisableFeatures_Enum DisableFeatures { get; set; }
    public bool DiscardBatchHeaderPage { get; set; }
    /// <summary>
    /// An owned options object, created with the job rather than referenced by name.
    /// </summary>
    public DiscardPagesOptions DiscardPagesOptions { get; set; } = new();
    public bool DiscardQuestionablePages { get; set; }
    public bool DiscardQuestionableWords { get; set; }
    public bool DisplayBatchIdentifiersAtScanBatchStart { get; set; }
    public bool DisplayEdrmsRecordNumberMessage { get; set; }
    public bool DisplayOutputDocumentCountAtJobCompletion { get; set; }
    public bool DisplaySaveDuplicatePrompt { get; set; }
    public int DocumentRestartBatchDocID { get; set; }
    public string EdrmsBarcodeAppendedHeader { get; set; } = string.Empty;
    public NamedObjectReference<BarcodePrintTemplateConfiguration> EdrmsBarcodePrintTemplate { get; set; } = new();
    public string EdrmsReturnedDocIdPrefix { get; set; } = string.Empty;
    public string EmailBody { get; set; } = string.Empty;
    public string EmailCC { get; set; } = string.Empty;
    public EmailClientTypes EmailClientType { get; set; }
    public bool EmailReturnReceipt { get; set; }
    public string EmailSubject { get; set; } = string.Empty;
    public string EmailTo { get; set; } = string.Empty;
    public bool EnableImportFileProcessing { get; set; }
    public bool EnableInputQueuePolling { get; set; }
    public bool EnableMarkupToolsDuringProfiling { get; set; }
    public bool EnableScannerProcessing { get; set; }
    /// <summary>
    /// Enhancement profiles owned by the job, starting empty; ImportFileEnhancementProfile,
    /// ImportFolderEnhancementProfile and ViewerEnhancementProfile are plain strings, not
    /// references into this list.
    /// </summary>
    public List<EnhanceProfileConfiguration> EnhancementProfiles { get; set; } = new();
    public NamingConflictActions ExistingFileAction { get; set; }
    public ExtractPdfTextModes ExtractPdfText { get; set; }
    public bool FastOpenPdf { get; set; }
    public bool FilePropertiesDialog { get; set; }
    /// <summary>
    /// FilesToDelete and FilesToImport are single strings, not lists.
    /// </summary>
    public string FilesToDelete { get; set; } = string.Empty;
    public string FilesToImport { get; set; } = string.Empty;
    public int FixedPageCount { get; set; }
    public bool ForceAuditPaperSize { get; set; }
    public bool ForceQA { get; set; }
    public bool ForceTitleCaseFilename { get; set; }
    public bool GenerateRedactionLogFiles { get; set; }
    public bool HideDetails { get; set; }
    public bool IgnoreUploadConnector { get; set; }
    public string ImageBaseFilename { get; set; } = string.Empty;
    /// <summary>
    /// An int starting at 0; the separate bool ImageBaseNumberFillZeros goes with it.
    /// </summary>
    public int ImageBaseNumber { get; set; }
    public bool ImageBaseNumberFillZeros { get; set; }
    /// <summary>
    /// File and folder import use two separate lists; a profile from
    /// ImportConnectorProfile.CreateNew carries its own Guid uid, while one built with new() has an
    /// empty uid.
    /// </summary>
    public List<ImportConnectorProfile> ImportFileConnectorProfiles { get; set; } = new();
    public string ImportFileEnhancementProfile { get; set; } = string.Empty;
    public string ImportFileTextDelimiter { get; set; } = string.Empty;
    public List<ImportConnectorProfile> ImportFolderConnectorProfiles { get; set; } = new();
    public string ImportFolderEnhancementProfile { get; set; } = string.Empty;
    public int ImportFolderFileCacheLimit { get; set; }
    public FileSortModes ImportFolderFileSortMode { get; set; }
    public FileSortModes ImportFolderFolderSortMode { get; set; }
    public bool ImportFromEdrms { get; set; }
    public bool ImportImageFromSource { get; set; }
    public bool ImportZoneExceptions { get; set; }
    public string IncrementingBatchSuffix { get; set; } = string.Empty;
    /// <summary>
    /// Render profiles owned by the job, starting as an empty list.
    /// </summary>
    public List<RenderProfileConfiguration> InputRenderProfiles { get; set; } = new();
    public SourceType InputSource { get; set; }
    public string IntegrationType { get; set; } = string.Empty;
    public int JpegChrominance { get; set; }
    public int JpegLuminance { get; set; }
    public bool KeepPolling { get; set; }
    public NamedObjectReference<KfiConfiguration> Kfi { get; set; } = new();
    public CombineFileActions LastCombineFileAction { get; set; }
    /// <summary>
    /// Starts as PathSetting.Empty rather than null, like the other PathSetting members
    /// OutputCommitFolder and OutputOriginalFolder.
    /// </summary>
    public PathSetting LastImportSubFolder { get; set; } = PathSetting.Empty;
    public bool MaintainCreatedDate { get; set; }
    public string MarkupFontSettings { get; set; } = string.Empty;
    public int MaximumFolderImportDepth { get; set; }
    /// <summary>
    /// Settable here, though IPrimaryConfigurationObject only needs a getter; starts as a new
    /// PrimaryMetaSettings.
    /// </summary>
    public PrimaryMetaSettings Meta { get; set; } = new();
    public bool MultiPage { get; set; }
    /// <summary>
    /// The other IPrimaryConfigurationObject member; it starts empty, not null.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public string Notes { get; set; } = string.Empty;
    /// <summary>
    /// Threshold, start and end pages and page size limit are ints starting at 0, with no range
    /// check here; OcrLanguage is a free string.
    /// </summary>
    public int OcrConfidenceThreshold { get; set; }
    public int OcrEndPage { get; set; }
    public string OcrLanguage { get; set; } = string.Empty;
    public int OcrPageSizeLessThan { get; set; }
    public RecognitionPerformanceModes OcrPerformance { get; set; }
    public int OcrStartPage { get; set; }
    public bool OpaqueAuditStamp { get; set; }
    /// <summary>
    /// Output blank page percentages are ints here, whereas EnhanceProfileConfiguration keeps its
    /// blank page percentages as decimals.
    /// </summary>
    public int OutputBlankPageHorizontalPercent { get; set; }
    public int OutputBlankPageVerticalPercent { get; set; }
    public int OutputBlankPageWhitePercent { get; set; }
    public string OutputCommitCommandLine { get; set; } = string.Empty;
    public bool OutputCommitDocument { get; set; }
    public bool OutputCommitDontCreateImages { get; set; }
    public PathSetting OutputCommitFolder { get; set; } = PathSetting.Empty;
    public bool OutputCommitPromptForFilename { get; set; }
    public ConnectionProfileReference OutputConnectionProfileReference { get; set; } = new();
    public bool OutputCopyOfDocument { get; set; }
    public bool OutputDeleteBlankColouredPages { get; set; }
    public bool OutputDeleteBlankPages { get; set; }
    /// <summary>
    /// Horizontal and vertical output density are stored separately and may differ.
    /// </summary>
    public int OutputDensityH { get; set; }
    public int OutputDensityV { get; set; }
    public bool OutputImportedIndexFile { get; set; }
    public bool OutputIncludeSubfolders { get; set; }
    public int OutputMarkupColour { get; set; }
    public bool OutputOriginalDocument { get; set; }
    public bool OutputOriginalDocumentOnly { get; set; }
    public PathSetting OutputOriginalFolder { get; set; } = PathSetting.Empty;
    public string OverrideKfiFieldProcessing { get; set; } = string.Empty;
    public string PageNumberFormat { get; set; } = string.Empty;
    /// <summary>
    /// Pages to scan and pages to insert are strings; PagesToScanReplace is an int.
    /// </summary>
    public string PagesToScan { get; set; } = string.Empty;
    public string PagesToScanInsert { get; set; } = string.Empty;
    public int PagesToScanReplace { get; set; }
    public bool PassThruPdfDocumentMetadata { get; set; }
    public bool PassThruPdfPages { get; set; }
    public PdfFormats PdfFormat { get; set; }
    public int PdfJpegQuality { get; set; }
    /// <summary>
    /// Both PDF passwords start as SecretSetting.Empty, and UsePdfProtection is a separate switch.
    /// </summary>
    public SecretSetting PdfOwnerPassword { get; set; } = SecretSetting.Empty;
    public SecretSetting PdfUserPassword { get; set; } = SecretSetting.Empty;
    public PluginSettings PluginSettings { get; set; } = new();
    /// <summary>
    /// PollingInterval and SecondsToIgnoreFile are ints whose units this class does not fix.
    /// </summary>
    public int PollingInterval { get; set; }
    public string PreviousADFPagesToScan { get; set; } = string.Empty;
    public bool PrintERDMSRecordNumbersAsBarcodes { get; set; }
    public int ProcessingSpeedStartValue { get; set; }
    public string ProfileFileType { get; set; } = string.Empty;
    public bool PromptForFixedPageCount { get; set; }
    public bool PromptForJobOutputSettings { get; set; }
    public bool PromptForNextFile { get; set; }
    public bool PromptForNextSubFolder { get; set; }
    public bool PromptedForInitialSubFolder { get; set; }
    public int QuestionablePagePercentage { get; set; }
    /// <summary>
    /// Redaction word searches owned by the job, starting empty.
    /// </summary>
    public List<RedactWordSearchConfiguration> RedactWordSearches { get; set; } = new();
    public bool RemoveEmptySubDirectories { get; set; }
    public ResetDefaultKfiEvents ResetDefaultKfiWhen { get; set; }
    public bool RetainImportFilename { get; set; }
    public bool RetainImportSubdirectory { get; set; }
    public bool RetainOriginalFilename { get; set; }
    public bool ReturnToJobForm { get; set; }
    public bool RunAuditReport { get; set; }
    public bool SaveImageTwice { get; set; }
    public bool SaveScanEnhanceSettingsInPdfKeywords { get; set; }
    /// <summary>
    /// Scan profiles owned by the job; CurrentScanProfileName is a separate string.
    /// </summary>
    public List<ScanProfileConfiguration> ScanProfiles { get; set; } = new();
    public int SecondsToIgnoreFile { get; set; }
    public bool SelectKfiFromJobBarcode { get; set; }
    public string SeparatorPageSearchArea { get; set; } = string.Empty;
    public int SeparatorPageWhitePercent { get; set; }
    public string ServerBatchIdCounterName { get; set; } = string.Empty;
    public string ServerDocIdCounterName { get; set; } = string.Empty;
    public bool ShowJobTypeInKfiRouteList { get; set; }
    public bool ShowProcessingSpeedControls { get; set; }
    public bool ShowRemainingFiles { get; set; }
    public bool SuppressProfileMessages { get; set; }
    /// <summary>
    /// Typed PriraTorFileType; a fresh job holds its zero value.
    /// </summary>
    public PriraTorFileType TreatUnsupportedFilesAs { get; set; }
    public bool UpdateAuditDatabase { get; set; }
    /// <summary>
    /// The upload configuration as a name and uid reference; IgnoreUploadConnector is a separate
    /// switch.
    /// </summary>
    public NamedObjectReference<UploadConfiguration> Upload { get; set; } = new();
    public bool UseAuditStampTextAsBarcodeValue { get; set; }
    public bool UseAutoNaming { get; set; }
    public bool UseAutoProfiling { get; set; }
    /// <summary>
    /// Each of the three barcode groups has AsFileName, AsFileName2, AsSubDirectoryName,
    /// AsSubDirectoryName2, Mask, Mask2 and AutoRepairImage flags, all false on a fresh job.
    /// </summary>
    public bool UseBarcode2AsFileName { get; set; }
    public bool UseBarcode2AsFileName2 { get; set; }
    public bool UseBarcode2AsSubDirectoryName { get; set; }
    public bool UseBarcode2AsSubDirectoryName2 { get; set; }
    public bool UseBarcode2AutoRepairImage { get; set; }
    public bool UseBarcode2Mask { get; set; }
    public bool UseBarcode2Mask2 { get; set; }
    public bool UseBarcodeAsFileName { get; set; }
    public bool UseBarcodeAsFileName2 { get; set; }
    public bool UseBarcodeAsSubDirectoryName { get; set; }
    public bool UseBarcodeAsSubDirectoryName2 { get; set; }
    public bool UseBarcodeAutoRepairImage { get; set; }
    public bool UseBarcodeMask { get; set; }
    public bool UseBarcodeMask2 { get; set; }
    public bool UseBatchHeaderBarcodeAutoRepairImage { get; set; }
    public bool UseBatchScanning { get; set; }
    public bool UseDateAsBaseFileName { get; set; }
    public bool UseFixedPageCount { get; set; }
    public bool UseImageCleanupForOcr { get; set; }
    public bool UseLosslessCompression { get; set; }
    public bool UseMD5_AsFilename { get; set; }
    public bool UsePdfProtection { get; set; }
    public bool UseTextSearchablePdf { get; set; }
    public bool UseUncompressedColourTIFS { get; set; }
    public bool VersionCommitedIndexes { get; set; }
    public string ViewerEnhancementProfile { get; set; } = string.Empty;
    public bool WarnIfBarcodeIsMissingFromBatchStart { get; set; }

    /// <summary>
    /// Meets IPrimaryConfigurationObject&lt;JobConfiguration&gt; by passing this instance to
    /// ObjectCloner.DeepClone; how deep the copy goes is decided there, so adding a property needs
    /// no change on this line.
    /// </summary>
    public JobConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
