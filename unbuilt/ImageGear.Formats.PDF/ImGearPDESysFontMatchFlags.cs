/*
 * System font match criteria held as the bits 1, 2 and 4.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDESysFontMatchFlags
  {
    NAME_AND_CHARSET = 1,
    FONT_TYPE,
    WRITING_MODE = 4
  }
}
