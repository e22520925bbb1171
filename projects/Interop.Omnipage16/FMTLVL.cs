/*
 * Six formatting levels, numbered 0 through 5 in declaration order.
 */
namespace Omnipage16
{
    public enum FMTLVL
    {
        eFmtLvlRemove,
        eFmtLvlIgnoreAll,
        eFmtLvlRFP,
        eFmtLvlTruePage,
        eFmtLvlRFC,
        eFmtLvlSpreadSheet
    }
}
