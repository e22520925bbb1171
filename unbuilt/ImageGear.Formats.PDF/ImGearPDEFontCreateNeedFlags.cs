/*
 * Font creation needs, placed in bits 16 to 18, above the ordinary font flag values.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEFontCreateNeedFlags
  {
    WIDTHS = 65536,
    TO_UNICODE = 131072,
    EMBED = 262144
  }
}
