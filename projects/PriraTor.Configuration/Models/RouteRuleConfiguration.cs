/*
 * Describes one routing rule: keyword matching with minimum match counts, OCR page limits, output
 * location and format, PDF options, email delivery, connectors and redactions. It holds data only.
 * Its enums default to their first members, so an unset rule uses AutomaticallyPostfixFilename for
 * naming conflicts, MultiPageTiff output and the Pdf format.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A rule of a route that says where matched documents go.
/// </summary>
public class RouteRuleConfiguration
{
    public string BaseFileName { get; set; } = string.Empty;
    public bool DisableRule { get; set; }
    public string EmailSubject { get; set; } = string.Empty;
    public string EmailTextBody { get; set; } = string.Empty;
    public string EmailToAddress { get; set; } = string.Empty;
    public List<string> ExcludeKeyWords { get; set; } = new();
    public int ExcludeMinMatch { get; set; }
    public NamingConflictActions ExistingFileAction { get; set; }
    public bool FastOpenPdf { get; set; }
    public bool IncludeImageAsEmailAttachment { get; set; }
    public List<string> IncludeKeyWords { get; set; } = new();
    /// <summary>
    /// Include and exclude keywords are separate lists, each with its own minimum match count; both
    /// counts are 0 by default.
    /// </summary>
    public int IncludeMinMatch { get; set; }
    public string Name { get; set; } = string.Empty;
    public int OcrEndPage { get; set; }
    public int OcrPageSizeLessThan { get; set; }
    public int OcrStartPage { get; set; }
    public List<OutputConnectorProfileConfiguration> OutputConnectorProfiles { get; set; } = new();
    public bool OutputCopyOfDocument { get; set; }
    public bool OutputCopyOfWorkingTif { get; set; }
    public OutputFileTypes OutputFileType { get; set; }
    public bool OutputImportedIndexFile { get; set; }
    public bool OutputIncludeSubfolders { get; set; }
    /// <summary>
    /// Created as a two-element array with both entries false; this class gives no names to indexes
    /// 0 and 1.
    /// </summary>
    public bool[] OutputOption { get; set; } = new bool[2];
    public bool OutputOriginalDocument { get; set; }
    public bool OutputOriginalDocumentOnly { get; set; }
    public PathSetting OutputOriginalFolder { get; set; } = PathSetting.Empty;
    public List<RedactWordSearchConfiguration> OutputRedactWordSearches { get; set; } = new();
    public bool PassThruPdfDocumentMetadata { get; set; }
    public bool PassThruPdfPages { get; set; }
    public PdfFormats PdfFormat { get; set; }
    /// <summary>
    /// Both PDF passwords start as SecretSetting.Empty rather than null.
    /// </summary>
    public SecretSetting PdfOwnerPassword { get; set; } = SecretSetting.Empty;
    public SecretSetting PdfUserPassword { get; set; } = SecretSetting.Empty;
    public bool RecreateImportSubDirectories { get; set; }
    public bool RetainOriginalFilename { get; set; }
    /// <summary>
    /// TargetPath and OutputOriginalFolder start as PathSetting.Empty, whose implicit string value
    /// is an empty string.
    /// </summary>
    public PathSetting TargetPath { get; set; } = PathSetting.Empty;
    public bool UsePdfProtection { get; set; }
    public bool UseTextSearchablePdf { get; set; }
}
