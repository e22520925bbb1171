/*
 * JBIG2 compression choices: two lossless modes, then one lossy mode, numbered 0 to 2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearJbig2CompressionLevel
  {
    LosslessGeneric,
    LosslessText,
    LossyText
  }
}
