/*
 * Selects a refresh mode: 0 for current, 1 for latest.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECE3-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum RefreshFlags
    {
        RefreshCurrent = 0,
        RefreshLatest = 1,
    }
}
