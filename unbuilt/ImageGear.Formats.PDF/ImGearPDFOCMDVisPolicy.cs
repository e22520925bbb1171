/*
 * Optional content visibility policies, from ALL_ON at 0 to ALL_OFF at 3.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFOCMDVisPolicy
  {
			ALL_ON,
    ANY_ON,
    ANY_OFF,
    ALL_OFF
  }
}
