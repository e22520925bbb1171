/*
 * Text encodings: NONE is 1, ASCII_85 is 2 and ASCII_HEX is 3.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFTextEncoding
  {
    NONE = 1,
    ASCII_85,
    ASCII_HEX
  }
}
