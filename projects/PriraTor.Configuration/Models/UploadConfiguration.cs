/*
 * Describes one upload as a settings object: its source, connection, fields, condition, markup,
 * PDF handling, logging and run commands. Every property of reference type starts as an empty
 * string, an empty path setting or a new object, so a new instance has no null members. DeepClone
 * copies the whole graph through ObjectCloner, including the Fields tree and every nested settings
 * object, so a copy can be edited without touching this instance.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// An upload: where and with which fields documents are uploaded.
/// </summary>
public class UploadConfiguration : IPrimaryConfigurationObject<UploadConfiguration>
{
    /// <summary>
    /// Points at another UploadConfiguration; the listing view UploadConfigurationView carries its
    /// uid as ChainToUploadUid.
    /// </summary>
    public NamedObjectReference<UploadConfiguration> ChainToUpload { get; set; } = new();
    /// <summary>
    /// Starts as a new condition whose action and comparison types are zero and whose input value
    /// source is None.
    /// </summary>
    public UploadConditionConfiguration Condition { get; set; } = new();
    public ConnectionProfileReference ConnectionProfileReference { get; set; } = new();
    public string ConnectorActionId { get; set; } = string.Empty;
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public string ConvertFileFormatTo { get; set; } = string.Empty;
    public int DelayInterval { get; set; }
    /// <summary>
    /// Starts with ValueSource None, the zero value, a CSV column index of zero and empty static
    /// and XML values.
    /// </summary>
    public UploadDocumentPathMapping DocumentPathMapping { get; set; } = new();
    public string DocumentXmlMapping { get; set; } = string.Empty;
    public string EdrmsTab { get; set; } = string.Empty;
    public bool EmailErrorReport { get; set; }
    public string ErrorEmailAddress { get; set; } = string.Empty;
    public ExtractPdfTextModes ExtractPdfText { get; set; }
    public bool FastOpenPdf { get; set; }
    public string FieldDelimiter { get; set; } = string.Empty;
    /// <summary>
    /// Each field may hold nested Fields of its own, so this list is the root of a tree that
    /// DeepClone copies to every depth.
    /// </summary>
    public List<UploadFieldConfiguration> Fields { get; set; } = new();
    public bool HaltOnError { get; set; }
    public bool ImportPdfColourConversion { get; set; }
    public int InputFieldCountOverride { get; set; }
    public PathSetting InputTextFile { get; set; } = PathSetting.Empty;
    public bool KeepIndexFile { get; set; }
    public bool KeepUploadFile { get; set; }
    public int KfiFileIndex { get; set; }
    public PathSetting LogFolder { get; set; } = PathSetting.Empty;
    public MarkupBackColours MarkupBackColour { get; set; }
    public string MarkupFontName { get; set; } = string.Empty;
    public int MarkupFontSize { get; set; }
    public FontStyles MarkupFontStyle { get; set; }
    public MarkupForeColours MarkupForeColour { get; set; }
    public JustificationPositions MarkupJustification { get; set; }
    public int MarkupPage { get; set; }
    public string MarkupText { get; set; } = string.Empty;
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public string Notes { get; set; } = string.Empty;
    public string OcrLanguage { get; set; } = string.Empty;
    public PathSetting OdbcCopyToPath { get; set; } = PathSetting.Empty;
    public PdfFormats PdfFormat { get; set; }
    public int PdfImportResolutionMax { get; set; }
    public int PdfImportResolutionMin { get; set; }
    public int PdfJpegQuality { get; set; }
    public PluginSettings PluginSettings { get; set; } = new();
    public string PostUploadRunCommand { get; set; } = string.Empty;
    public string PreUploadRunCommand { get; set; } = string.Empty;
    public bool ReverseFile { get; set; }
    public int RunCommandApplicationState { get; set; }
    public bool SingleLogFile { get; set; }
    public UploadSourceFileTypes SourceFileType { get; set; }
    public string SourceFilter { get; set; } = string.Empty;
    public string SourceFolder { get; set; } = string.Empty;
    /// <summary>
    /// Names a KfiConfiguration; UploadConfigurationView carries its uid as SourceKfiUid.
    /// </summary>
    public NamedObjectReference<KfiConfiguration> SourceKfi { get; set; } = new();
    /// <summary>
    /// Typed as UploadSources, not the SourceType enum of the same namespace, despite the property
    /// name.
    /// </summary>
    public UploadSources SourceType { get; set; }
    public UploadFieldSortMethods UploadFieldSortMethod { get; set; }
    public bool UseMarkup { get; set; }

    /// <summary>
    /// ObjectCloner copies lists and nested objects field by field; an object reached twice in this
    /// graph is copied once and stays shared within the copy.
    /// </summary>
    public UploadConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
