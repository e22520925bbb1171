/*
 * Combinable path painting bits: INVISIBLE is 0, STROKE 1, FILL 2 and EO_FILL 4.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEPathOpFlags
  {
    INVISIBLE,
    STROKE,
    FILL = 2,
    EO_FILL = 4
  }
}
