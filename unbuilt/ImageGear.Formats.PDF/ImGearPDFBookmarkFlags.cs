/*
 * Bookmark text style bits: FONT_ITALIC is 1 and FONT_BOLD is 2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFBookmarkFlags
  {
    FONT_ITALIC = 1,
    FONT_BOLD
  }
}
