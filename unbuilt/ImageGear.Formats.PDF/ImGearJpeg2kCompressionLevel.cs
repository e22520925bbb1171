/*
 * JPEG 2000 compression levels, from Lossless at 0 up to LossyMaximum at 5.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearJpeg2kCompressionLevel
  {
    Lossless,
    LossyMinimum,
    LossyLow,
    LossyMedium,
    LossyHigh,
    LossyMaximum
  }
}
