/*
 * Image attribute bit flags, one bit each, with values from 1 to 64.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEImageAttrFlags
  {
    EXTERNAL = 1,
    MASK = 2,
    INTERPOLATE = 4,
    HAVE_DECODE = 8,
    INDEXED = 16,
    MASKED_BY_POSITION = 32,
    MASKED_BY_COLOR = 64
  }
}
