/*
 * Soft mask source choice: LUMINOSITY is 1 and ALPHA is 2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDESoftMaskCreateFlags
  {
    LUMINOSITY = 1,
    ALPHA
  }
}
