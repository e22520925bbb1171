/*
 * Context bits: PDF_ORDER is 2 and XY_ORDER is 4, while bit 1 has no name.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFContextFlags
  {
    PDF_ORDER = 2,
    XY_ORDER = 4
  }
}
