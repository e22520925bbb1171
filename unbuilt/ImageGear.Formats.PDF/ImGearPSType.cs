/*
 * PostScript output kinds: plain PostScript, then three EPS preview variants, numbered 0 to 3.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPSType
  {
    POSTSCRIPT,
    EPS_NO_PREVIEW,
    EPS_STANDARD_PREVIEW,
    EPS_EXTENDED_PREVIEW
  }
}
