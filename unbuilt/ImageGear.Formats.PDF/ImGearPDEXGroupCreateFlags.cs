/*
 * Transparency group creation option; TRANSPARENCY is the only bit, 1.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEXGroupCreateFlags
  {
    TRANSPARENCY = 1
  }
}
