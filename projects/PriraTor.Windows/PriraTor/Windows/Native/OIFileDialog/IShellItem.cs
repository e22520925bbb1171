/*
 * COM import of the shell's IShellItem; the members keep the native method order, because COM
 * calls go by slot.
 */
using System;
using System.Runtime.InteropServices;

namespace PriraTor.Windows.Native.OIFileDialog
{
    /// <summary>The shell's IShellItem COM interface, as SHCreateShellItem returns it.</summary>
    [ComImport]
    [Guid("43826D1E-E718-42EE-BC55-A1E261C37BFE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellItem
    {
        void BindToHandler(IntPtr pbc, [In] ref Guid bhid, [In] ref Guid riid, out IntPtr ppv);

        void GetParent(out IShellItem ppsi);

        /// <summary>
        /// Failing HRESULTs surface as COMException, since these methods return void.
        /// </summary>
        void GetDisplayName(uint sigdnName, [MarshalAs(UnmanagedType.LPWStr)] out string ppszName);

        void GetAttributes(uint sfgaoMask, out uint psfgaoAttribs);

        void Compare(IShellItem psi, uint hint, out int piOrder);
    }
}
