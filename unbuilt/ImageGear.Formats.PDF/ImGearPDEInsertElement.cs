/*
 * Insert positions: BEFORE_FIRST is -1, and AFTER_LAST is 2147483646, one below int.MaxValue.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEInsertElement
  {
    BEFORE_FIRST = -1,
    AFTER_LAST = 2147483646
  }
}
