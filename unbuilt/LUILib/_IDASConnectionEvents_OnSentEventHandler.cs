/*
 * Handler type for a connection's sent event. It takes no parameters and is hidden from COM.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void _IDASConnectionEvents_OnSentEventHandler();
}
