/*
 * Path segment kinds, numbered from MOVE_TO at 0 through CLOSE_PATH at 6.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEPathElementType
  {
    MOVE_TO,
    LINE_TO,
    CURVE_TO,
    CURVE_TO_V,
    CURVE_TO_Y,
    RECT,
    CLOSE_PATH
  }
}
