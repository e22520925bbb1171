/*
 * Handler type for a connection's error event. It receives the numeric code and a BSTR
 * description.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void _IDASConnectionEvents_OnErrorEventHandler([InAttribute()] int Number, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Description);
}
