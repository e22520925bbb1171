/*
 * Font creation bit flags. CREATE_SUBSET shares the value 2 with WILL_SUBSET, and
 * CREATE_NOT_ALLOWED is -1, which has all bits set.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEFontCreateFlags
  {
    CREATE_NOT_ALLOWED = -1,
    CREATE_EMBEDDED = 1,
    WILL_SUBSET = 2,
    DO_NOT_EMBED = 4,
    ENCODE_BY_GID = 8,
    DEFER_WIDTHS = 16,
    CREATE_SUBSET = 2,
    CREATE_GID_OVERRIDE = 32,
    CREATE_TO_UNICODE = 64,
		CREATE_ALL_WIDTHS = 128
  }
}
