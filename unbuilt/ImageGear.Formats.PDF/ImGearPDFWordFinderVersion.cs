/*
 * Word finder versions: LATEST_VERSION is 0, and each other value equals its version number.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFWordFinderVersion : short
  {
    LATEST_VERSION = 0,
    VERSION_2 = 2,
    VERSION_3 = 3,
    VERSION_4 = 4
  }
}
