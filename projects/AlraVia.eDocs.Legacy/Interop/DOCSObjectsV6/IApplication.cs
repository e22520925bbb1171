/*
 * Declares a dual COM application interface for V6, identified by GUID and marked for type
 * equivalence, whose only member reads the DST string marshaled from a BSTR.
 */
namespace Interop.DOCSObjectsV6 {
    using System;
    using System.Runtime.InteropServices;

    /// <remarks/>
    [ComImport()]
    [Guid("1CF0DE76-8CAE-11D1-82A2-0060083F9B01")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier()]
    public interface IApplication : IOMErrInfo {
        
        /// <remarks/>
        [DispId(6)]
        string DST {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
