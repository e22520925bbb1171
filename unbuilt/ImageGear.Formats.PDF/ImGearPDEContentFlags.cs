/*
 * Content flags held as unsigned bits; NOT_SET is 0 and sets no bit.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEContentFlags : uint
  {
    NOT_SET = 0U,
    SET_CACHE_DEVICE = 1U,
    SET_CHAR_WIDTH = 2U,
    FORM_MATRIX = 4U
  }
}
