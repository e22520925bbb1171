/*
 * Image source: a file on disk (0) or a scanner (1).
 */
namespace Omnipage16
{
    public enum IMGSRC
    {
        IMGSRC_DISKFILE,
        IMGSRC_SCANNER
    }
}
