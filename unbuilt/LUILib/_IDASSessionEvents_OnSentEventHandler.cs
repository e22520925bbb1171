/*
 * Handler type for a session's sent event. It takes no parameters and is not COM-visible.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void _IDASSessionEvents_OnSentEventHandler();
}
