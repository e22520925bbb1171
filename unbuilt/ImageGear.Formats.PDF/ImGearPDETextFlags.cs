/*
 * Text query bits: RUN is 1, CHAR 2, PAGE_SPACE 4 and GET_BOUNDS 8.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDETextFlags
  {
    RUN = 1,
    CHAR,
    PAGE_SPACE = 4,
    GET_BOUNDS = 8
  }
}
