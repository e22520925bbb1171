/*
 * Font descriptor bit flags; bits 16 to 18 hold the capital and bold flags.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEFontFlags
  {
    FIXED_WIDTH = 1,
    SERIF = 2,
    PI = 4,
    SCRIPT = 8,
    STD_ENCODING = 32,
    ITALIC = 64,
    ALL_CAP = 65536,
    SMALL_CAP = 131072,
    FORCE_BOLD = 262144
  }
}
