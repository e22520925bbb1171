/*
 * Smoothing bits: NONE is 0, and the other flags combine as 1, 2, 4 and 8.
 */
namespace ImageGear.Formats.PDF
{
    public enum ImGearPDFSmoothFlags
    {
      NONE = 0,
      SMOOTH_TEXT = 1,
      SMOOTH_LINE_ART = 2,
      SMOOTH_IMAGE = 4,
      ENHANCE_THIN_LINES = 8
    }
}
