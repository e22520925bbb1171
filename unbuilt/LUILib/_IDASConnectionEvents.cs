/*
 * Declares the dispatch-only event interface that a connection COM object raises. A sink
 * implements it to receive progress, completion, error and sent notifications at dispatch IDs 1 to
 * 4. PreserveSig keeps each method's signature exactly as declared.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [ComImport()]
    [Guid("ED6BAD87-FC4E-4D7D-B8B9-6DC03B8D1392")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType((ComInterfaceType.InterfaceIsIDispatch))]
    public interface _IDASConnectionEvents
    {
        
        /// <summary>
        /// Percent arrives as a 16-bit short.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnProgress([In()] short Percent);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnComplete();
        
        /// <summary>
        /// The error code arrives as an int and its description as a BSTR string.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnError([In()] int Number, [In()] [MarshalAs(UnmanagedType.BStr)] string Description);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnSent();
    }
}
