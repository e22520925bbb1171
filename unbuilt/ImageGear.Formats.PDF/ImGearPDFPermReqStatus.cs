/*
 * Permission check results: DENIED is -1, GRANTED is 0 and the remaining results run from 1 to 4.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFPermReqStatus : short
  {
    DENIED = -1,
    GRANTED,
    UNKNOWN_OBJECT,
    UNKNOWN_OPERATION,
    OPERATION_NA,
    PENDING,
  }
}
