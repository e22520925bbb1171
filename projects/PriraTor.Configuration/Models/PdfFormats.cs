/*
 * Pdf, being first, is the default; PdfNotSet is an ordinary later member.
 */
namespace PriraTor.Configuration.Models;

public enum PdfFormats
{
    Pdf,
    Pdf14,
    Pdf17,
    Pdf17Standard,
    PdfA,
    PdfA2aStandard,
    PdfA2bStandard,
    PdfAClassic,
    PdfAClassicOcr,
    PdfASearchable,
    PdfNotSet,
    Tiff
}
