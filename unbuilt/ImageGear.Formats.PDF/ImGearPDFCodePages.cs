/*
 * Code page numbers. Windows entries are the positive values 1250 to 1257, with 1252 absent, and
 * Mac entries are the negative values -9994 through -9986, so the sign separates the two groups.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFCodePages
  {
    WIN_EAST_EUROPEAN_ROMAN = 1250,
    WIN_CYRILLIC = 1251,
    WIN_GREEK = 1253,
    WIN_TURKISH = 1254,
    WIN_HEBREW = 1255,
    WIN_ARABIC = 1256,
    WIN_BALTIC = 1257,
    MAC_CENTRAL_EUROPEAN = -9994,
    MAC_CROATIAN = -9993,
    MAC_ROMANIAN = -9992,
    MAC_CYRILLIC = -9991,
    MAC_UKRAINIAN = -9990,
    MAC_GREEK = -9989,
    MAC_TURKISH = -9988,
    MAC_HEBREW = -9987,
    MAC_ARABIC = -9986
  }
}
