/*
 * Holds the settings of one KFI form as a flat set of auto-properties. No setter checks, clamps or
 * relates any value, so ranges and consistency rest with whoever reads them. Every string starts
 * as string.Empty and every list starts empty, so neither reads as null on a fresh instance;
 * nested settings objects and named references are also created with the form. Per-field settings
 * live in Fields as KfiFieldConfiguration items, with FieldDefaults as a separate instance of the
 * same type, and index files live in IndexFiles. DeepClone meets
 * IPrimaryConfigurationObject<KfiConfiguration> by handing this instance to ObjectCloner.DeepClone
 * and returning its result.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A KFI (key field indexing) form.
/// </summary>
public class KfiConfiguration : IPrimaryConfigurationObject<KfiConfiguration>
{
    public bool AutoCreateSubVersions { get; set; }
    public bool AutoRerouteExceptions { get; set; }
    public bool AutoRerouteExceptionsOnSubmit { get; set; }
    public bool AutoRouteOnPointFailure { get; set; }
    /// <summary>
    /// Starts at JobEvents.Off, the enum's zero member, until set.
    /// </summary>
    public JobEvents ClearReuseValues { get; set; }
    public ConnectionProfileReference ConnectionProfileReference { get; set; } = new();
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    /// <summary>
    /// DataExceptionJobs and RegoExceptionJobs are two separate lists of
    /// NamedObjectReference&lt;JobConfiguration&gt;; neither rejects duplicate or empty references.
    /// </summary>
    public List<NamedObjectReference<JobConfiguration>> DataExceptionJobs { get; set; } = new();
    public string DefaultKfiIndexToBatchSuffix { get; set; } = string.Empty;
    public WindowPositions DefaultViewerImagePosition { get; set; }
    public bool DisableAdhocOcrButton { get; set; }
    public bool DisableKfiDelete { get; set; }
    public bool DisableKfiEmail { get; set; }
    public bool DisableKfiPrint { get; set; }
    public bool DisableKfiRoute { get; set; }
    public bool DisableRecognitionButton { get; set; }
    public bool DisableShowButton { get; set; }
    public bool DiscardKfiOutputFile { get; set; }
    public bool DiscardKfiOutputImage { get; set; }
    public bool DisplayGroupNames { get; set; }
    public string EdrmsIntegrationType { get; set; } = string.Empty;
    public string EmailExceptionAddresses { get; set; } = string.Empty;
    public string EmailExceptionMessages { get; set; } = string.Empty;
    public bool EnableGroupZoneOmrNAValues { get; set; }
    /// <summary>
    /// Starts at KfiExceptionFiles.AsNormal; each field also carries its own ExceptionOutputFiles
    /// of the same enum, and this class does not combine the two.
    /// </summary>
    public KfiExceptionFiles ExceptionOutputFiles { get; set; }
    public ExceptionReasonStates ExceptionReasonState { get; set; }
    public List<string> ExceptionReasons { get; set; } = new();
    /// <summary>
    /// FieldDefaults is its own instance and is not an entry in Fields; nothing in this class
    /// copies its values into the fields.
    /// </summary>
    public KfiFieldConfiguration FieldDefaults { get; set; } = new();
    public List<KfiFieldConfiguration> Fields { get; set; } = new();
    public int FontSize { get; set; }
    public string GroupCreationMode { get; set; } = string.Empty;
    public bool HideKfiZonesDuringProcessing { get; set; }
    public bool HighlightQuestionableValues { get; set; }
    public bool IgnoreKfiSubmitUntilLastField { get; set; }
    public List<KfiIndexFileConfiguration> IndexFiles { get; set; } = new();
    /// <summary>
    /// Refers to another KfiConfiguration and starts as a new, unset reference rather than null.
    /// </summary>
    public NamedObjectReference<KfiConfiguration> Kfi2 { get; set; } = new();
    public KfiProcessingModes KfiProcessingMode { get; set; }
    public int LabelFontSize { get; set; }
    public string LastKfiOutputFileName { get; set; } = string.Empty;
    public string LastKfiRuleTab { get; set; } = string.Empty;
    public bool MaintainViewedPage { get; set; }
    /// <summary>
    /// A plain int with no tie to RecentExceptionReasons: this class does not trim that list to
    /// this count, and it stores zero or negative values as given.
    /// </summary>
    public int MaxRecentExceptionReasons { get; set; }
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public string Notes { get; set; } = string.Empty;
    public int OmrGroupConfirmHits { get; set; }
    public string OmrGroupDefaultName { get; set; } = string.Empty;
    public string OmrGroupValidHits { get; set; } = string.Empty;
    public List<KfiOmrGroupConfiguration> OmrGroups { get; set; } = new();
    public bool OutputBothTifFormats { get; set; }
    public string OutputFileNameFieldDelimiter { get; set; } = string.Empty;
    public KfiPanelDimensions PanelDimensions { get; set; } = new();
    public PluginSettings PluginSettings { get; set; } = new();
    public bool PromptForKfiOutputFileName { get; set; }
    public List<string> RecentExceptionReasons { get; set; } = new();
    public List<NamedObjectReference<JobConfiguration>> RegoExceptionJobs { get; set; } = new();
    public bool ReplaceSystemDateTimeWithFileDateTimeValues { get; set; }
    public bool RetainDeletedImages { get; set; }
    public bool RunFieldValidationFirst { get; set; }
    public bool ShowHiddenFieldsFirstDocumentOnly { get; set; }
    public bool SkipMarkupWhenRouting { get; set; }
    public SummaryFrameLocations SummaryFrameLocation { get; set; }
    public bool SuppressKfiMessages { get; set; }
    /// <summary>
    /// TemplatePageNumber is separate from the TemplatePages list; nothing here checks it against
    /// that list's count, so 5 with three pages is accepted.
    /// </summary>
    public int TemplatePageNumber { get; set; }
    public List<KfiTemplatePageConfiguration> TemplatePages { get; set; } = new();
    /// <summary>
    /// Starts as PathSetting.Empty rather than as a new PathSetting.
    /// </summary>
    public PathSetting TemplatePath { get; set; } = PathSetting.Empty;
    public NamedObjectReference<UploadConfiguration> Upload { get; set; } = new();
    public bool UseImportFileNameAsKfiOutputFileName { get; set; }
    public bool ValidationBeep { get; set; }
    public string ZoneCreationMode { get; set; } = string.Empty;

    /// <summary>
    /// The interface fixes the return type; ObjectCloner.DeepClone decides how nested lists and
    /// references are handled.
    /// </summary>
    public KfiConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
