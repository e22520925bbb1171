/*
 * Document permission bits. SETTABLE, 60, equals PRINT, EDIT, COPY and EDIT_NOTES combined, and
 * USER is ALL with the OPEN and SECURE bits cleared.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFPermsFlags : uint
  {
    NONE = 0U,
    OPEN = 1U,
    SECURE = 2U,
    PRINT = 4U,
    EDIT = 8U,
    COPY = 16U,
    EDIT_NOTES = 32U,
    SAVE_AS = 64U,
    EXT = 128U,
    FILL_AND_SIGN = 256U,
    ACCESSIBLE = 512U,
    DOC_ASSEMBLY = 1024U,
    HIGH_PRINT = 2048U,
    OWNER = 32768U,
    FORM_SUBMIT = 65536U,
    FORM_SPAWN_TEMPL = 131072U,
    ALL = 4294967295U,
    SETTABLE = 60U,
    USER = 4294967292U
  }
}
