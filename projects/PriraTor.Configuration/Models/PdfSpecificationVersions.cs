/*
 * Two versions; PDFv1_4 is first and therefore the default value.
 */
namespace PriraTor.Configuration.Models;

public enum PdfSpecificationVersions
{
    PDFv1_4,
    PDFv1_7
}
