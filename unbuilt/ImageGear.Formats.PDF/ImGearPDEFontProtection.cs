/*
 * Font embedding restrictions: NO_EMBEDDING is 1 and NO_EDITABLE_EMBEDDING is 2.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEFontProtection
  {
    NO_EMBEDDING = 1,
    NO_EDITABLE_EMBEDDING
  }
}
