/*
 * Image export choice: one multi-page file (0) or single-page output (1).
 */
namespace Omnipage16
{
    public enum IMGFILEOPT
    {
        eImgExpMultiPage,
        eImgExpSinglePage
    }
}
