/*
 * Page insert options: DEFAULT is 0 and sets no bit, and ALL is its own bit, 4096, not BOOKMARKS
 * combined with THREADS.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFInsertFlags
  {
    DEFAULT = 0,
    BOOKMARKS = 1,
    ALL = 4096,
    THREADS = 2
  }
}
