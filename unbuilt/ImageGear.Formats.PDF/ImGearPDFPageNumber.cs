/*
 * Special page number values, both negative: BEFORE_FIRST_PAGE is -1 and LAST_PAGE is -2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFPageNumber
  {
    BEFORE_FIRST_PAGE = -1,
    LAST_PAGE = -2
  }
}
