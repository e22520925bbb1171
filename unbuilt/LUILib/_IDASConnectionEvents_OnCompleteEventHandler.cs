/*
 * Handler type for a connection's completion event. It takes no arguments and is not COM-visible.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void _IDASConnectionEvents_OnCompleteEventHandler();
}
