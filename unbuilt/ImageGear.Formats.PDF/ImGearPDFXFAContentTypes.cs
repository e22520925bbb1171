/*
 * XFA content kinds: NONE is 0, STATIC 1 and DYNAMIC 2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFXFAContentTypes
  {
    NONE,
    STATIC,
    DYNAMIC
  }
}
