/*
 * JPEG compression levels: None is 0, followed by lossy levels 1 through 4.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearJpegCompressionLevel
  {
    None,
    LossyLow,
    LossyMedium,
    LossyHigh,
    LossyMaximum
  }
}
