/*
 * Declares the managed entry points into one native worker library, and extracts and loads that
 * library from an embedded resource before those entry points are used. Nearly all members are
 * P/Invoke declarations that pass an IntPtr handle plus plain values, out parameters or strings,
 * and return the native int result unchanged. LoadWorkerDllFromResource picks the 32- or 64-bit
 * resource by process pointer size and hands it to a WorkerLoader together with a fixed library
 * name and TPGUID. It records success in a static flag, and UnloadWorkerDll terminates that loader
 * and clears the flag. Both lock on the class's Type object, so loading and unloading never
 * interleave across threads.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

// Load the worker DLL and the manifest.
using Drarivan.Loader.Net;

namespace Drarivan.TwainProSdk
{
	/// <summary>
	/// Methods for registering C# DLL imports. 
    /// This class should not be called by clients.
	/// </summary>
	internal class WorkerImports
	{
        /*********************** Private variables **********************/
        private const string TPGUID = "{9DC4DC6D-94A5-417D-983F-585E6FA75DC1}";

        /// <summary>
        /// Process-wide flag shared by LoadWorkerDllFromResource and UnloadWorkerDll, and only read
        /// or written inside their lock on typeof(WorkerImports). It is not a count. After two
        /// loads, one UnloadWorkerDll call clears it and terminates the loader, so both users lose
        /// the library.
        /// </summary>
        private static bool workerDllLoaded = false;

        /// <summary>
        /// Loader for the current extraction. A new instance replaces it on every load attempt made
        /// while workerDllLoaded is false, including a retry after a failed attempt. It is left in
        /// place, not nulled, after unloading.
        /// </summary>
        private static WorkerLoader workerLoader;

        /// <summary>
        /// Every import below names the same library string that GetWorkerDllName returns, which is
        /// what LoadWorkerDllFromResource gives the loader. The runtime binds each import on its
        /// first call, not when the class loads. The pfnDR delegate is handed to native code, so
        /// the caller has to keep a reference to it for as long as native code may call it, or the
        /// garbage collector can reclaim it.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
		internal static extern int WorkerInitialize(out IntPtr workspaceId, string componentName,
            int controlType, DesignRunProc pfnDR, IntPtr pUser);
        
        /// <summary>
        /// The only import here returning bool instead of an int status. Default marshalling treats
        /// that bool as a 4-byte Win32 BOOL, and the import takes no handle argument.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern bool WorkerCanDestroy(); 

        /// <summary>
        /// Takes a workspace handle of the kind WorkerInitialize hands out. Every handle here is an
        /// untyped IntPtr, so the compiler cannot catch a dwID passed where a workspace handle
        /// belongs, or the reverse.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerDestroyWorkspace(IntPtr workspaceId); 

        /// <summary>
        /// Takes the workspace handle and returns a separate IntPtr through twainproID.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerInitializeTwainPro( 
            IntPtr workspaceId, out IntPtr twainproID); 

        /// <summary>
        /// Takes only the handle. Like every int result in this class, the value it returns goes
        /// back to the caller as is, because nothing here inspects it or turns it into an
        /// exception.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerDestroyTwainPro( 
            IntPtr dwID); 
        
        /// <summary>
        /// Get/Set pairs like this one share a shape: the getter fills an out int that the
        /// marshaler copies back after the call, and the setter passes the new value by value.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetDebug( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetDebug( 
            IntPtr dwID, int newVal); 

        /// <summary>
        /// The log file name comes back as a BSTR. With UnmanagedType.BStr on an out string, the
        /// marshaler copies it into a managed string and frees the native BSTR, so no manual
        /// release is needed. This differs from the string getters below that return a raw IntPtr.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)]
        internal static extern int WorkerGetDebugLogFile( 
            IntPtr dwID, [MarshalAs(UnmanagedType.BStr)] out string pVal); 

        /// <summary>
        /// CharSet.Unicode sends the path as a UTF-16 wide string. The same setting appears on the
        /// other file-name imports: the save, settings and custom data calls.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSetDebugLogFile( 
            IntPtr dwID, string newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetErrorLevel( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetErrorLevel( 
            IntPtr dwID, int newVal); 

        /// <summary>
        /// No CharSet is given, so the C# default of CharSet.Ansi applies and solutionName crosses
        /// as an ANSI string. This and the next two imports take a workspace handle (pWrkId) rather
        /// than dwID.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSolutionName( 
            IntPtr pWrkId, string solutionName); 

        /// <summary>
        /// The key crosses as four separate 32-bit unsigned values, passed in the order pw0 to pw3.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSolutionKey( 
            IntPtr pWrkId, uint pw0, uint pw1, uint pw2, uint pw3); 

        /// <summary>
        /// Like WorkerSetSolutionName, OEMkey is marshalled as ANSI because no CharSet is
        /// specified.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetOEMLicenseKey( 
            IntPtr pWrkId, string OEMkey); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetRunTime( 
            IntPtr dwID, int dwMode); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetEvaluationMode( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetEvaluationMode( 
            IntPtr dwID, int newVal); 
        
        /// <summary>
        /// bool parameters, in or out, default to 4-byte Win32 BOOL marshalling, here and in the
        /// other bool imports. So the native side reads and writes 32-bit values for them.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCloseSessionAfterAcquisition( 
            IntPtr dwID, out bool closeSession); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCloseSessionAfterAcquisition(
            IntPtr dwID, bool closeSession); 

        /// <summary>
        /// The session imports share a dsmVersion in, dsmVersionInUse out pair. The caller passes
        /// one version and reads back, in a separate out int, the version the native side reports.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerOpenSession( 
            IntPtr dwID, int dsmVersion, out int dsmVersionInUse); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerStartSession( 
            IntPtr dwID, int dsmVersion, out int dsmVersionInUse); 

        /// <summary>
        /// hWnd is a raw window handle passed as IntPtr, and nothing in this class keeps that
        /// window alive for the native side.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetAppWindow( 
            IntPtr dwID, IntPtr hWnd); 

        /// <summary>
        /// Returns a window handle through an out IntPtr. Like WorkerInitializeTwainPro, it takes
        /// the workspace handle rather than dwID.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerCreateHelperWindow( 
            IntPtr workspaceId, out IntPtr hWnd); 
        
        /// <summary>
        /// The NOTIFYPROC delegate is marshalled as a function pointer for native code to call
        /// later. The marshaler does not keep the delegate alive after this call returns, so the
        /// managed side must hold a reference for as long as it stays registered.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetNotify( 
            IntPtr dwID, NOTIFYPROC callback, IntPtr hWnd); 
        
        /// <summary>
        /// The file-saving imports from here to WorkerLoadSettings all pass the target path as
        /// UTF-16 through CharSet.Unicode.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSaveTwainProCompressedFile(
            IntPtr dwID, string fileName); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSaveFileBroken(
            IntPtr dwID, string fileName); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSaveSourceToFile(
            IntPtr dwID, string fileName); 

        /// <summary>
        /// WorkerSaveSettings and WorkerLoadSettings combine a Unicode file name with the
        /// dsmVersion/dsmVersionInUse pair used by the session imports.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSaveSettings( 
            IntPtr dwID, string fileName, int dsmVersion, out int dsmVersionInUse); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)]
        internal static extern int WorkerLoadSettings( 
            IntPtr dwID, string fileName, int dsmVersion, out int dsmVersionInUse); 
        
        /// <summary>
        /// WorkerGetIResX and WorkerGetIResY return a float through their out parameter, while the
        /// WorkerGetI getters after them return an int.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetIResX( 
            IntPtr dwID, out float pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetIResY( 
            IntPtr dwID, out float pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetIWidth( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetIHeight( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetIBPP( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetIPixelType( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetICompression( 
            IntPtr dwID, out int pVal); 

        /// <summary>
        /// Unlike the other pointer getters, WorkerGethDib takes an extra int method argument. The
        /// IntPtr it returns is bare, with no SafeHandle around it, so no finalizer in this class
        /// ever releases it.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGethDib(
            IntPtr dwID, out IntPtr pVal, int method);

        /// <summary>
        /// The compressed-image getters return a raw IntPtr. Any meaning the value has, and what
        /// may be passed it later, is decided by the native library, not by this declaration.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]  
        internal static extern int WorkerGetCompressedImageBroken( 
            IntPtr dwID, out IntPtr pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]  
        internal static extern int WorkerGetTwainProCompressedImage( 
            IntPtr dwID, out IntPtr pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]  
        internal static extern int WorkerGetSourceCompressedImage( 
            IntPtr dwID, out IntPtr pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGethBitmap( 
            IntPtr dwID, out IntPtr pVal); 
        
        /// <summary>
        /// Takes a GDI object handle as a bare IntPtr next to the instance handle. The marshaler
        /// does not track GDI objects, so values from WorkerGethBitmap and similar getters are
        /// freed by no code in this class.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerDisposeGDIResource( 
            IntPtr dwID, IntPtr gdiObject); 
        
        /// <summary>
        /// The string getters in this group return an IntPtr rather than a string, so the marshaler
        /// neither converts nor frees anything. The caller turns the pointer into text itself, for
        /// example with Marshal.PtrToStringAnsi or Marshal.PtrToStringUni, matching whatever
        /// encoding the native side uses.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetProductName( 
            IntPtr dwID, out IntPtr pVal); 

        /// <summary>
        /// The matching setters pass newVal without a CharSet, so it crosses as ANSI. The getters
        /// above, by contrast, hand back raw pointers.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetProductName( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetProductFamily( 
            IntPtr dwID, out IntPtr pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetProductFamily( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetManufacturer( 
            IntPtr dwID, out IntPtr pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetManufacturer( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetVersionInfo( 
            IntPtr dwID, out IntPtr pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetVersionInfo( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSelectSource( 
            IntPtr dwID, int dsmVersion, out int dsmVersionInUse); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetMaxImages( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetMaxImages( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerCloseSession( 
            IntPtr dwID); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetShowUI( 
            IntPtr dwID, out bool pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetShowUI( 
            IntPtr dwID, bool newVal); 

        /// <summary>
        /// The JPEG, TIFF, PDF, JBIG2 and PNG save options from here on are setters only, with no
        /// matching getters, so the managed side cannot read back the values native code holds for
        /// them.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJPEGLumFactor( 
            IntPtr dwID, int newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJPEGChromFactor( 
            IntPtr dwID, int newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJPEGSubSampling( 
            IntPtr dwID, int newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJPEGProgressive( 
            IntPtr dwID, bool newVal);
        
        /// <summary>
        /// No CharSet here, so ANSI marshalling applies. The FTP and proxy setters just below
        /// specify Unicode, so the two groups send text in different encodings.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetPICPassword( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSetFTPUserName( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSetFTPPassword( 
            IntPtr dwID, string newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSetProxyServer( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerCancelPendingXfers( 
            IntPtr dwID); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetPendingXfers( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveTIFFCompression( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePDFCompression( 
            IntPtr dwID, int newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePDFSwapBlackAndWhite(
            IntPtr dwID, bool newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJBIG2EncodeModeCompression(
            IntPtr dwID, int newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJBIG2FileOrgCompression(
            IntPtr dwID, int newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJBIG2InvertedRegion( 
            IntPtr dwID, bool newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveJBIG2LoosenessCompression( 
            IntPtr dwID, int newVal);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePNGInterlaced( 
            IntPtr dwID, bool interlaced);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePNGSwapRedAndBlue( 
            IntPtr dwID, bool swapRedAndBlue);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePNGUseTransparencyColor( 
            IntPtr dwID, bool useTransparencyColor);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePNGUseBackgroundColor( 
            IntPtr dwID, bool useBackgroundColor);

        /// <summary>
        /// Colours are passed as a plain int, and how the channels are packed into that int is
        /// defined by the native code.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePNGTransparencyColor( 
            IntPtr dwID, int transparencyColor);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePNGBackgroundColor( 
            IntPtr dwID, int backgroundColor);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSavePNGFilter( 
            IntPtr dwID, int filter);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveMultiPage( 
            IntPtr dwID, bool newVal); 
        
        /// <summary>
        /// The Index parameters of WorkerGetDataSourceList and WorkerSetDataSource are passed
        /// through unchecked. No range test against WorkerGetDataSourceCount happens in this class.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetDataSourceCount( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetDataSourceList( 
            IntPtr dwID, int Index, out IntPtr pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetDataSource( 
            IntPtr dwID, int Index); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCurrentDataSource( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerOpenDSM( 
            IntPtr dwID, int dsmVersion, out int dsmVersionInUse); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSelectDSMVersion( 
            IntPtr dwID, int dsmVersion, out int dsmVersionInUse); 
        
        /// <summary>
        /// Both custom data imports take a Unicode file name as input. That includes the getter,
        /// which receives a path rather than returning a value.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerGetCustomDSData( 
            IntPtr dwID, string customDSDataFileName); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSetCustomDSData( 
            IntPtr dwID, string customDSDataFileName); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerDisplayUI(
            IntPtr dwID, int dsmVersion, out int dsmVersionInUse);
        
        /// <summary>
        /// The capability getters that follow take no capability argument, only the handle.
        /// Whichever capability they report on is therefore state kept on the native side for that
        /// handle, not a parameter.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapability( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapability( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapType( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapSupported( 
            IntPtr dwID, out bool pVal); 
        
        /// <summary>
        /// Values, defaults, minimums, maximums and steps all come back as float, so integer-valued
        /// capability data also crosses as float.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapValue( 
            IntPtr dwID, out float pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapDefault( 
            IntPtr dwID, out float pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapMin( 
            IntPtr dwID, out float pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapMax( 
            IntPtr dwID, out float pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapStep( 
            IntPtr dwID, out float pVal); 

        /// <summary>
        /// WorkerGetCapItem passes its Index with no range check here, even against the count
        /// WorkerGetCapNumItems reports.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapNumItems( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapItem( 
            IntPtr dwID, int Index, out float pVal); 

        /// <summary>
        /// The condition description comes back as a raw IntPtr, like the product-name getters, not
        /// as a marshalled string.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetTwainConditionCode( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetTwainConditionDescription(
            IntPtr dwID, out IntPtr pVal);
        
        /// <summary>
        /// The Out setters pass values with no capability identifier, so they too rely on
        /// per-handle native state. WorkerSetCapOut then takes nothing but the handle.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapTypeOut( 
            IntPtr dwID, int newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapValueOut( 
            IntPtr dwID, float newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapMinOut( 
            IntPtr dwID, float newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapMaxOut( 
            IntPtr dwID, float newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapStepOut( 
            IntPtr dwID, float newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapNumItemsOut( 
            IntPtr dwID, int newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapItemOut( 
            IntPtr dwID, int Index, float newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapOut( IntPtr dwID); 
        
        /// <summary>
        /// The four out floats are filled in left, top, right, bottom order. WorkerSetImageLayout
        /// takes the same four values in the same order.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetImageLayout( 
            IntPtr dwID, out float pImageLeft, out float pImageTop, 
            out float pImageRight, out float pImageBottom); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetImageLayout( 
            IntPtr dwID, float ImageLeft, float ImageTop, 
            float ImageRight, float ImageBottom); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapDesc( 
            IntPtr dwID, int Index, out IntPtr pVal); 
        
        /// <summary>
        /// Same BSTR out marshalling as WorkerGetDebugLogFile: the marshaler copies the native
        /// string into a managed one and frees the original.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerGetCaption( 
            IntPtr dwID, [MarshalAs(UnmanagedType.BStr)] out string pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm", CharSet=CharSet.Unicode)] 
        internal static extern int WorkerSetCaption( 
            IntPtr dwID, string newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCaptionLeft( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCaptionLeft( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCaptionTop( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCaptionTop( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCaptionWidth( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCaptionWidth( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCaptionHeight( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCaptionHeight( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetHAlign( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetHAlign( 
            IntPtr dwID, int newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetVAlign( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetVAlign( 
            IntPtr dwID, int newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetShadowText( 
            IntPtr dwID, out bool pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetShadowText( 
            IntPtr dwID, bool newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetClipCaption( 
            IntPtr dwID, out bool pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetClipCaption( 
            IntPtr dwID, bool newVal); 

        /// <summary>
        /// The colour travels as a plain int in both directions.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetForeColor( 
            IntPtr dwID, out int pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetForeColor( 
            IntPtr dwID, int newVal); 

        /// <summary>
        /// The clipboard imports take only the handle, with no data or format argument.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerCopyToClipboard( 
            IntPtr dwID); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerCutToClipboard( 
            IntPtr dwID); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetEnableExtCaps( 
            IntPtr dwID, out bool pVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetEnableExtCaps( 
            IntPtr dwID, bool newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCloseOnCancel( 
            IntPtr dwID, out bool pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCloseOnCancel( 
            IntPtr dwID, bool newVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapAdvanced( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapAdvanced( 
            IntPtr dwID, int newVal); 
        
        /// <summary>
        /// Count, index and the enabled flag are set in separate calls, so the native side holds
        /// them between calls. The order the caller issues them in is not checked in this class.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapExtInfoCount( 
            IntPtr dwID, int newVal);
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapExtInfoIndex( 
            IntPtr dwID, int newVal);
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapExtInfoEnabled( 
            IntPtr dwID, out bool newVal);
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapExtInfoEnabled( 
            IntPtr dwID, bool newVal);
        
        /// <summary>
        /// Both cap string getters return a raw IntPtr that the caller converts, the same as the
        /// other pointer-returning string getters.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapString( 
            IntPtr dwID, out IntPtr pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetCapItemString( 
            IntPtr dwID, int Index, out IntPtr pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetExtInfo( 
            IntPtr dwID); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerGetTransferMode( 
            IntPtr dwID, out int pVal); 
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetTransferMode( 
            IntPtr dwID, int newVal);
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetSaveFileType( 
            IntPtr dwID, int newVal);
        
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerSetCapStringOut( 
            IntPtr dwID, string newVal);
        
        /// <summary>
        /// Takes a buffer handle instead of an instance handle, and returns a pointer and an int
        /// size through out parameters. The pointer addresses unmanaged memory, so managed code
        /// reads it by copying, for example with Marshal.Copy.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerLockBuffer( 
            IntPtr hBuffer, out IntPtr pBuffer, out int pnSize);

        /// <summary>
        /// Also takes only the buffer handle, with no instance handle.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")] 
        internal static extern int WorkerUnlockAndFreeBuffer(IntPtr hBuffer);
    
		/// <summary>
		/// IFD offset imports: a bool switch plus an int get/set pair. All three name their value
		/// dwMode, although two of them carry an int.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
		internal static extern int WorkerSetSaveUseIFDOffset(IntPtr dwID, bool dwMode);
		[DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
		internal static extern int WorkerGetSaveIFDOffset(IntPtr dwID, out int dwMode);
		[DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
		internal static extern int WorkerSetSaveIFDOffset(IntPtr dwID, int dwMode);

        /// <summary>
        /// The frame imports use the same left, top, right, bottom float order as the image layout
        /// pair. WorkerGetCapItemFrame and WorkerSetCapItemFrameOut add an Index that selects the
        /// item.
        /// </summary>
        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
        internal static extern int WorkerGetCapItemFrame( 
            IntPtr dwID, int Index, out float leftValue, 
            out float topValue, out float rightValue, out float bottomValue);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
        internal static extern int WorkerSetCapItemFrameOut( 
            IntPtr dwID, int Index, float leftValue, float topValue, 
            float rightValue, float bottomValue);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
        internal static extern int WorkerGetCapDefaultFrame( 
            IntPtr dwID, out float leftValue, out float topValue, 
            out float rightValue, out float bottomValue);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
        internal static extern int WorkerSetCapNumFrameItemsOut( 
            IntPtr dwID, int newVal); 

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
        internal static extern int WorkerGetCapFrame( 
            IntPtr dwID, out float leftValue, out float topValue, 
            out float rightValue, out float bottomValue);

        [DllImport("Drarivan.TwainPRO9.Common.9.3.2.35.ssm")]
        internal static extern int WorkerSetCapFrameOut( 
            IntPtr dwID, float leftValue, float topValue, 
            float rightValue, float bottomValue);

        /// <summary>
        /// Needed during design-time when clicking on the About link
        /// </summary>
        internal delegate bool DesignRunProc(IntPtr dwID);

        /// <summary>
        /// Used to notify UI about certain events, like Device Done
        /// </summary>
        internal delegate int NOTIFYPROC(IntPtr dwID, int dwMsg, int dwData);

        /// <summary>
        /// Name given to the loader as the first argument of WorkerLoaderInitialize. It is the
        /// literal used by every DllImport above and does not change with process bitness, so only
        /// the resource name differs between 32- and 64-bit runs.
        /// </summary>
        private static string GetWorkerDllName()
        {
            return "Drarivan.TwainPRO9.Common.9.3.2.35.ssm";
        }

        /// <summary>
        /// IntPtr.Size reflects the bitness of the running process, not the operating system. For
        /// example, a 32-bit process on 64-bit Windows sees 4 and gets the 32-bit resource, while a
        /// 64-bit process sees 8 and gets the Common64 name.
        /// </summary>
        private static string GetWorkerDllResourceName() {

            // since we don't have access to any private parts of 
            // the Loader.csLoader class, we have to duplicate the
            // architecture checks from csLoader.cs. This way we'll 
            // have the information we need to decide which DLL needs
            // to be extracted.

            // check if we're running on 64 bits.
            if (System.IntPtr.Size == 8)
            {
                // Only this branch differs. Any size other than 8 falls through to the 32-bit name
                // below.
                return "Drarivan.TwainProSdk.Drarivan.TwainPRO9.Common64.9.3.2.35.ssm";
            }

            // default to 32-bit if we're not running 64 bits.
            return "Drarivan.TwainProSdk.Drarivan.TwainPRO9.Common.9.3.2.35.ssm";
        }

        /// <summary>
        /// Use the Loader.csSharedLoad object to control
        /// the extraction and destruction of the components.
        /// </summary>
        internal static void LoadWorkerDllFromResource() 
        {
            // Locking on typeof(WorkerImports) serializes this method with UnloadWorkerDll, so the
            // flag check, loader creation and initialization run as one step per thread. Any other
            // code that locks on the same Type object contends for this lock too.
            lock(typeof(WorkerImports))
            {
                // create the loader, unless the loaded one is still in use.
                if (!workerDllLoaded)
                    workerLoader = new WorkerLoader();

                // else, we already have the worker dll loaded and we don't care.
                try
                {
                    // Checked again inside the try, so a repeated call after a success does
                    // nothing: no new loader and no extraction. If WorkerLoaderInitialize throws,
                    // the assignment below is skipped and the flag stays false. The next call then
                    // starts over with a fresh WorkerLoader.
                    if(!workerDllLoaded)
                    {
                        // let the loader do the dll extraction.
                        workerLoader.WorkerLoaderInitialize(GetWorkerDllName(), 
                            TPGUID, GetWorkerDllResourceName());
                        
                        // at this point, the worker dll has been locked
                        // and loaded by the windows loader.
                        workerDllLoaded = true;
                    }
                }
                catch (WorkerLoaderException e)
                {
                    // inspect the error and see whether the dll exists or not.
                    string dllpath = workerLoader.GetExtractionNameAndPath();

                    // if the file exists, there's a serious error and we can't
                    // load the dll.
                    if (File.Exists(dllpath))
                    { 
                        // Thrown from inside a catch block, so the sibling catch (Exception) below
                        // does not see it. It replaces the WorkerLoaderException, whose details
                        // are not carried into the new exception.
                        throw new InternalErrorException("Could not initialize TwainPRO, are all of the correct files on this PC?");
                    
                    }
                    else
                    {   
                        // since the file doesn't exist, we throw the exception
                        throw(e);
                    }
                }
                catch (Exception e)
                {
                    // something happened that we're not expecting.
                    throw(e);
                }
            }
        }  

        /// <summary>
        /// Free up the twainpro extracted components.
        /// </summary>
        internal static void UnloadWorkerDll() 
        {
            // Same lock as LoadWorkerDllFromResource, so an unload cannot run while a load is
            // between creating its loader and setting the flag.
            lock(typeof(WorkerImports))
            {
                // Calling this when nothing is loaded, including a second call in a row, does
                // nothing.
                if(workerDllLoaded) 
                {                
                    // unload the worker dll, fully deleting the 
                    // extracted files.
                    workerLoader.WorkerLoaderTerminate();          

                    // Cleared only after WorkerLoaderTerminate returns. If that call throws, the
                    // flag stays true and a later call tries to terminate the same loader again.
                    // workerLoader still refers to the terminated loader afterwards, but
                    // LoadWorkerDllFromResource replaces it before use because the flag is now
                    // false.
                    workerDllLoaded = false;
                }
            } 
        } 
    }
}
