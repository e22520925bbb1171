/*
 * Element copy options, held as two independent bits, 1 and 2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEElementCopyFlags
  {
    FOR_CLIP = 1,
    CLIPPING = 2
  }
}
