/*
 * Declares a hidden dual COM interface whose four members pass lists of image file names as
 * VARIANTs, along with BSTR paths or names and bool flags. Each member returns void, so a failing
 * HRESULT is thrown as a COMException.
 */
namespace Omnipage16 {
    
    /// <summary>
    /// FHidden keeps the interface out of type-library browsers, but it remains callable through
    /// this declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.Guid("6C90F091-D7FD-4730-B784-CDD71BB4769A")]
    public interface IProcessShell {
        
        /// <summary>
        /// imageFileNames crosses as a VARIANT, so a managed string array becomes a SAFEARRAY
        /// inside it. bSyncMode marshals as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void ConvertFiles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object imageFileNames, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string outputPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string converterName, [System.Runtime.InteropServices.In()] bool bSyncMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void ConvertToWizard([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object imageFileNames);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void ConfigureCtxtMenu();
        
        /// <summary>
        /// Both flags marshal as VARIANT_BOOL, and the workflow file name is sent as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void ExecuteWorkflow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object imageFileNames, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string WorkflowFileName, [System.Runtime.InteropServices.In()] bool bRunInBackGround, [System.Runtime.InteropServices.In()] bool bSyncMode);

    }
}
