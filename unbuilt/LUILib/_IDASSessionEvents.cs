/*
 * Declares the dispatch-only event interface that a session COM object raises. A sink implements
 * it to hear about completion, errors, progress and sending. The dispatch IDs differ from the
 * connection events: here 1 is OnComplete and 3 is OnProgress.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [ComImport()]
    [Guid("C768D269-D852-403E-B3C7-57C14CFAC614")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType((ComInterfaceType.InterfaceIsIDispatch))]
    public interface _IDASSessionEvents
    {
        
        /// <summary>
        /// The completion event carries the resulting IDASDataset as a COM interface pointer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnComplete([In()] [MarshalAs(UnmanagedType.Interface)] IDASDataset Dataset);
        
        /// <summary>
        /// Same int-plus-BSTR shape as the connection's error event, but under dispatch ID 2.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnError([In()] int Number, [In()] [MarshalAs(UnmanagedType.BStr)] string Description);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnProgress([In()] short Percent);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void OnSent();
    }
}
