/*
 * PostScript language levels 1 to 3, each value equal to its level.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPSLevel
  {
    LEVEL_1 = 1,
    LEVEL_2,
    LEVEL_3
  }
}
