/*
 * Image data forms: DECODED is 0 and ENCODED is 1.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEImageDataFlags
  {
    DECODED,
    ENCODED
  }
}
