/*
 * Declares a managed wrapper for a COM class that the runtime creates from its GUID. Its four
 * methods have no managed bodies, so each call is passed to the COM object through the implemented
 * interfaces under dispatch IDs 1 to 4.
 */
namespace Omnipage16 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("107BB433-7D2E-4246-A7FD-CF362C61797E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProcShellClass : IProcessShell, ProcShell {

        /// <summary>
        /// The file-name argument is marshalled as a VARIANT and the strings as BSTRs, while the
        /// plain bool parameters cross as COM booleans.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ConvertFiles([In, MarshalAs(UnmanagedType.Struct)] object imageFileNames, [In, MarshalAs(UnmanagedType.BStr)] string outputPath, [In, MarshalAs(UnmanagedType.BStr)] string converterName, [In] bool bSyncMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void ConvertToWizard([In, MarshalAs(UnmanagedType.Struct)] object imageFileNames);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ConfigureCtxtMenu();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void ExecuteWorkflow([In, MarshalAs(UnmanagedType.Struct)] object imageFileNames, [In, MarshalAs(UnmanagedType.BStr)] string WorkflowFileName, [In] bool bRunInBackGround, [In] bool bSyncMode);
    }
}
