/*
 * Page range selectors valued -3 to -5, clear of the -1 and -2 page number markers.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFPageRange
  {
    ALL_PAGES = -3,
    ODD_PAGES = -4,
    EVEN_PAGES = -5
  }
}
