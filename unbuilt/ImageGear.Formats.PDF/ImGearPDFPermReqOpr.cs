/*
 * Permission operations, numbered consecutively from ALL at 1, so SPAWN_TEMPLATE is 25 and LAST is
 * 26.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFPermReqOpr : uint
  {
    ALL = 1U,
    CREATE,
    DELETE,
    MODIFY,
    COPY,
    ACCESSIBLE,
    SELECT,
    OPEN,
    SECURE,
    PRINT_HIGH,
    PRINT_LOW,
    FILL_IN,
    ROTATE,
    CROP,
    SUMMARIZE,
    INSERT,
    REPLACE,
    REORDER,
    FULL_SAVE,
    IMPORT,
    EXPORT,
    ANY,
    UNKNOWNOPR,
    SUBMIT_STANDALONE,
    SPAWN_TEMPLATE,
    LAST,
  }
}
