/*
 * Handler type for session progress, given the percent as a 16-bit short.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void _IDASSessionEvents_OnProgressEventHandler([InAttribute()] short Percent);
}
