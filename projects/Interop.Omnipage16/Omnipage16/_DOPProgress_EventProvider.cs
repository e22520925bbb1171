namespace Omnipage16
{
    /// <summary>
    /// The events of _DOPProgress_Event, forwarded to the add_/remove_ methods of the other half
    /// (C# takes no plain methods as event accessors).
    /// </summary>
    internal sealed partial class _DOPProgress_EventProvider
    {
        event _DOPProgress_StartEventHandler _DOPProgress_Event.Start
        {
            add { add_Start(value); }
            remove { remove_Start(value); }
        }

        event _DOPProgress_ProgressEventHandler _DOPProgress_Event.Progress
        {
            add { add_Progress(value); }
            remove { remove_Progress(value); }
        }

        event _DOPProgress_SetPageNumberEventHandler _DOPProgress_Event.SetPageNumber
        {
            add { add_SetPageNumber(value); }
            remove { remove_SetPageNumber(value); }
        }

        event _DOPProgress_StopEventHandler _DOPProgress_Event.Stop
        {
            add { add_Stop(value); }
            remove { remove_Stop(value); }
        }
    }
}
