/*
 * PDF and Pdf are separate members; MultiPageTiff, being first, is the default.
 */
namespace PriraTor.Configuration.Models;

public enum OutputFileTypes
{
    MultiPageTiff,
    MultiPageTiffCompress,
    MultiPageTiffJBig2,
    MultiPageTiffTCJbig2Slow,
    Original,
    PDF,
    PbmMipEmbeddedInPdf,
    Pdf,
    PdfA
}
