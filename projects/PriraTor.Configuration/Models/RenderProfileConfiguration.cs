/*
 * Stores how one kind of imported file is rendered, as plain properties with no logic: paper size
 * and orientation, resolution ranges for images and PDF imports, which attachments and email parts
 * to include, and an output path and command. Strings start empty, and RenderType defaults to
 * Email, its first member.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// How imported files of one kind are rendered to images.
/// </summary>
public class RenderProfileConfiguration
{
    public CombineFileActions CombineAttachmentsAction { get; set; }
    public int CustomPaperHeight { get; set; }
    public int CustomPaperWidth { get; set; }
    public string DocumentAttachmentExclusions { get; set; } = string.Empty;
    public string DocumentAttachmentFilter { get; set; } = string.Empty;
    public string DrawingLayoutName { get; set; } = string.Empty;
    public string FileNameFilter { get; set; } = string.Empty;
    public string ImageAttachmentFilter { get; set; } = string.Empty;
    /// <summary>
    /// The minimum and maximum resolutions are independent ints that both start at 0; nothing here
    /// checks that a minimum stays below its maximum.
    /// </summary>
    public int ImageResolutionMax { get; set; }
    public int ImageResolutionMin { get; set; }
    public string ImportPdfColourConversion { get; set; } = string.Empty;
    public bool IncludeAttachedDocuments { get; set; }
    public bool IncludeAttachedImages { get; set; }
    public IncludeBodyModes IncludeEmailBody { get; set; }
    public bool IncludeEmailHeader { get; set; }
    public bool IncludeZipSummary { get; set; }
    public bool Landscape { get; set; }
    public string OutputFilePath { get; set; } = string.Empty;
    public int PaperSize { get; set; }
    public int PdfImportResolutionMax { get; set; }
    public int PdfImportResolutionMin { get; set; }
    public bool RemoveOfficeDocumentTrackingChanges { get; set; }
    public RenderTypes RenderType { get; set; }
    public int Resolution { get; set; }
    public string RunCommand { get; set; } = string.Empty;
}
