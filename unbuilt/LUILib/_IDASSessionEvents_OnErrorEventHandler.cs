/*
 * Handler type for a session error. It receives the numeric code and a BSTR description.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    
    
    [ComVisibleAttribute(false)]
    public delegate void _IDASSessionEvents_OnErrorEventHandler([InAttribute()] int Number, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Description);
}
