/*
 * Page drawing extent: ENTIRE_PAGE is 1 and VISIBLE_AREA is 2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFPageDrawMode
  {
    ENTIRE_PAGE = 1,
    VISIBLE_AREA
  }
}
