/*
 * System font package formats: UNKNOWN is 0, followed by eight formats numbered 1 to 8.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDESysFontPackageType
  {
    UNKNOWN,
    TYPE1,
    TRUETYPE,
    CID,
    ATC,
    OCF,
    OPENTYPE_CFF,
    OPENTYPE_CID,
    OPENTYPE_TT
  }
}
