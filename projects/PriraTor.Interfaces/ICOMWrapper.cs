using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// This interface allows a COM object to load and test plugin DLLs so that they can be used by COM objects 
    /// that have no knowledge of .Net. eg VB6, VBA, IIS classic Active Server Pages
    /// </summary>
    [ComVisible(true), Guid("7C9E09DB-108F-4626-BAA1-E0ABBEDDACBA"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMWrapper
    {
        /// <summary>
        /// LoadDLL may throw on a bad path. CheckDLL reports a load failure as false instead.
        /// </summary>
        bool LoadDLL([MarshalAs(UnmanagedType.BStr)] string dll_path);
        
        /// <summary>
        /// Returns true and fills the three ref strings only when the assembly has a type
        /// implementing IConnection.
        /// </summary>
        bool CheckDLL
        (
            [MarshalAs(UnmanagedType.BStr)] string dll_path, 
            [MarshalAs(UnmanagedType.BStr)] ref string plugin_name,
            [MarshalAs(UnmanagedType.BStr)] ref string plugin_version,
            [MarshalAs(UnmanagedType.BStr)] ref string plugin_class
        );
    }
}
