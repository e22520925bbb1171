/*
 * A single PostScript attribute value, INLINE, which is 0.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEPSAttrFlags
  {
    INLINE
  }
}
