/*
 * Handler type for session completion. It receives the IDASDataset as a COM interface.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void _IDASSessionEvents_OnCompleteEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IDASDataset Dataset);
}
