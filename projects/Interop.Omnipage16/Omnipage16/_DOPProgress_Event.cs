using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// The events of the _DOPProgress source interface; _DOPProgress_EventProvider connects them.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DOPProgress), typeof(_DOPProgress_EventProvider))]
    public interface _DOPProgress_Event
    {
        event _DOPProgress_StartEventHandler Start;
        event _DOPProgress_ProgressEventHandler Progress;
        event _DOPProgress_SetPageNumberEventHandler SetPageNumber;
        event _DOPProgress_StopEventHandler Stop;
    }
}
