/*
 * Insert position: last (0), after current (1), before current (2) or first (3).
 */
namespace Omnipage16
{
    public enum INSERTMODE
    {
        INSERT_LAST,
        INSERT_AFTERCURRENT,
        INSERT_BEFORECURRENT,
        INSERT_FIRST
    }
}
