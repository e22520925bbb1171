/*
 * Destination kinds, with INVALID as the zero value.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFDestinationType
  {
    INVALID,
    EXPLICIT,
    NAMED
  }
}
