/*
 * Gives managed code a way to call the native TwainPRO worker module, and controls when that
 * module is present in the process. LoadWorkerDllFromResource creates a WorkerLoader and passes it
 * the module name, a fixed GUID and a resource name chosen by bitness. It marks the library as
 * loaded only after that call succeeds, and UnloadWorkerDll later terminates through the same
 * loader and clears the mark. The loaded flag and the loader instance are the only shared state,
 * and both load and unload guard them with one lock on the type. The imports pass handles as
 * IntPtr: WorkerInitialize hands out a workspace id, and WorkerInitializeTwainPro needs one to
 * produce a component id.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using Drarivan.Loader.Net;

namespace Drarivan.TwainProSdk
{
	/// <summary>
	/// Static P/Invoke surface over the native worker library, plus the code that extracts that
	/// library from embedded resources and loads or unloads it. Every import here resolves only
	/// after LoadWorkerDllFromResource has succeeded. Nearly every entry point returns an int
	/// status, and the callers decide what a non-zero value means.
	/// </summary>
	internal class WorkerImports
	{
	#region Worker DLL Methods

		/// <summary>
		/// Passed unchanged to the loader with the module and resource names. Changing it changes
		/// what the loader is given for every later load.
		/// </summary>
		private const string TPGUID = "{9DC4DC6D-94A5-417D-983F-585E6FA75DC1}";
		/// <summary>
		/// True only between a successful load and the next unload. It is read and written only
		/// inside the type lock.
		/// </summary>
		private static bool workerDllLoaded = false;
		/// <summary>
		/// Set only in LoadWorkerDllFromResource, and only while no load has succeeded, so it stays
		/// null until the first load call. It keeps pointing at the old loader after an unload,
		/// which is why UnloadWorkerDll checks workerDllLoaded, not this field, before using it.
		/// </summary>
		private static WorkerLoader workerLoader;

		/// <summary>
		/// The native side keeps this callback. The caller must hold a reference to the delegate
		/// instance for as long as native code may invoke it, or the garbage collector can reclaim
		/// it and the call lands on freed memory.
		/// </summary>
		internal delegate bool DesignRunProc(System.IntPtr dwID);

		/// <summary>
		/// Every import names the same module as GetWorkerDllName returns, not the 64-bit resource
		/// name. The loader extracts either bitness under that one file name, so a single set of
		/// declarations serves both 32- and 64-bit processes. If this name and GetWorkerDllName
		/// drift apart, the runtime looks for a module that was never extracted and throws
		/// DllNotFoundException on the first call.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerInitialize")]
		internal static extern int WorkerInitialize(out IntPtr workspaceId,string componentName,int controlType, DesignRunProc pfnDR, IntPtr pUser);

		/// <summary>
		/// Takes no id, so its answer concerns the module as a whole rather than one workspace or
		/// component. The bool return uses default P/Invoke marshalling of a 4-byte Win32 BOOL,
		/// where any non-zero value reads as true.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerCanDestroy")]
		internal static extern bool WorkerCanDestroy();

		/// <summary>
		/// Its parameter is named for the workspace id that WorkerInitialize returns. Component ids
		/// from WorkerInitializeTwainPro have their own destroy entry point below.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerDestroyWorkspace")]
		internal static extern int WorkerDestroyWorkspace(System.IntPtr workspaceId);

		/// <summary>
		/// Needs a workspace id as input, and WorkerInitialize is the only import here that hands
		/// one out. A workspace therefore has to exist before a component can be created in it.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerInitializeTwainPro")]
		internal static extern int WorkerInitializeTwainPro(System.IntPtr workspaceId, out IntPtr twainproID);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerDestroyTwainPro")]
		internal static extern int WorkerDestroyTwainPro(System.IntPtr dwID);
		
		/// <summary>
		/// Getter and setter pairs like this one return the value through an out int and keep the
		/// int return for the status code. A caller has to look at both.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetDebug")]
		internal static extern int WorkerGetDebug(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetDebug")]
		internal static extern int WorkerSetDebug(System.IntPtr dwID, int newVal);

		/// <summary>
		/// With MarshalAs BStr on an out string, the marshaller turns the native BSTR into a
		/// managed string and frees the BSTR. The caller gets a plain string and releases nothing.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerGetDebugLogFile",CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetDebugLogFile(System.IntPtr dwID,  [MarshalAs(UnmanagedType.BStr)]out string pVal);

		/// <summary>
		/// CharSet.Unicode makes newVal travel as a UTF-16 string. Imports without a CharSet use
		/// the default ANSI conversion instead.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerSetDebugLogFile",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetDebugLogFile(System.IntPtr dwID, string newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetErrorLevel")]
		internal static extern int WorkerGetErrorLevel(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetErrorLevel")]
		internal static extern int WorkerSetErrorLevel(System.IntPtr dwID, int newVal);
		
		/// <summary>
		/// No CharSet is given, so solutionName is converted to an ANSI string in the system code
		/// page before the call. Characters that code page lacks do not arrive unchanged.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerSetSolutionName")]
		internal static extern int WorkerSetSolutionName(System.IntPtr pWrkId, string solutionName);
		
		/// <summary>
		/// The key travels as four separate 32-bit unsigned values passed by value, not as an array
		/// or a string. The caller supplies all four parts.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerSetSolutionKey")]
		internal static extern int WorkerSetSolutionKey(System.IntPtr pWrkId, UInt32 pw0, UInt32 pw1,
														 UInt32 pw2, UInt32 pw3);

		/// <summary>
		/// Like WorkerSetSolutionName, OEMkey marshals as an ANSI string because no CharSet is
		/// given.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerSetOEMLicenseKey")]
		internal static extern int WorkerSetOEMLicenseKey(System.IntPtr pWrkId, string OEMkey);

		/// <summary>
		/// dwMode is a plain int. Nothing on this side limits which values may be passed.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetRunTime")]
		internal static extern int WorkerSetRunTime(System.IntPtr dwID, int dwMode);	

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetEvaluationMode")]
		internal static extern int WorkerGetEvaluationMode(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetEvaluationMode")]
		internal static extern int WorkerSetEvaluationMode(System.IntPtr dwID, int newVal);

		/// <summary>
		/// The out bool is read back as a 4-byte Win32 BOOL under default marshalling, the same as
		/// the other bool parameters in this class.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerGetCloseSessionAfterAcquisition")]
		internal static extern int WorkerGetCloseSessionAfterAcquisition(System.IntPtr dwID, out bool closeSession);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerSetCloseSessionAfterAcquisition")]
		internal static extern int WorkerSetCloseSessionAfterAcquisition(System.IntPtr dwID, bool closeSession);

		/// <summary>
		/// dsmVersion is the version requested and dsmVersionInUse is the version reported back, so
		/// the two can differ after the call. A caller that needs the effective version reads the
		/// out value. Several later imports use the same pair.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerOpenSession")]
		internal static extern int WorkerOpenSession(System.IntPtr dwID, int dsmVersion, out int dsmVersionInUse);
		
		/// <summary>
		/// Has the same requested and in-use version pair as WorkerOpenSession.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerStartSession")]
		internal static extern int WorkerStartSession(System.IntPtr dwID, int dsmVersion, out int dsmVersionInUse);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetAppWindow")]
		internal static extern int WorkerSetAppWindow(System.IntPtr dwID, System.IntPtr hWnd);
		
		/// <summary>
		/// Takes the workspace id rather than a component id, and returns the window handle through
		/// hWnd alongside the status.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerCreateHelperWindow")]
		internal static extern int WorkerCreateHelperWindow(System.IntPtr workspaceId, out System.IntPtr hWnd);

		/// <summary>
		/// Same lifetime rule as DesignRunProc. The delegate passed to WorkerSetNotify must stay
		/// referenced from managed code until notifications stop.
		/// </summary>
		internal delegate int NOTIFYPROC(System.IntPtr dwID, int dwMsg, int dwData);

		/// <summary>
		/// The delegate is converted to a native function pointer for this call, and nothing in
		/// this class stores it. No field here keeps it alive, so the caller's own reference is the
		/// only one. hWnd travels beside it as a raw handle.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetNotify")]
		internal static extern int WorkerSetNotify(System.IntPtr dwID, WorkerImports.NOTIFYPROC callback, System.IntPtr hWnd);
		
		/// <summary>
		/// Unicode file names let paths outside the ANSI code page reach the native save routine
		/// intact. The save imports that follow use the same setting.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSaveTwainProCompressedFile",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSaveTwainProCompressedFile(System.IntPtr dwID, string fileName);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSaveFileBroken",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSaveFileBroken(System.IntPtr dwID, string fileName);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSaveSourceToFile",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSaveSourceToFile(System.IntPtr dwID, string fileName);

		/// <summary>
		/// Takes the same dsmVersion and dsmVersionInUse pair as WorkerOpenSession, and so does
		/// WorkerLoadSettings below.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSaveSettings",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSaveSettings(System.IntPtr dwID, string fileName, int dsmVersion, out int dsmVersionInUse);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerLoadSettings",CharSet=CharSet.Unicode)]
		internal static extern int WorkerLoadSettings(System.IntPtr dwID, string fileName, int dsmVersion, out int dsmVersionInUse);

		/// <summary>
		/// Resolution comes back as a 4-byte float. Width, height, bit depth, pixel type and
		/// compression below come back as ints.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetIResX")]
		internal static extern int WorkerGetIResX(System.IntPtr dwID, out float pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetIResY")]
		internal static extern int WorkerGetIResY(System.IntPtr dwID, out float pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetIWidth")]
		internal static extern int WorkerGetIWidth(System.IntPtr dwID, out int pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetIHeight")]
		internal static extern int WorkerGetIHeight(System.IntPtr dwID, out int pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetIBPP")]
		internal static extern int WorkerGetIBPP(System.IntPtr dwID, out int pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetIPixelType")]
		internal static extern int WorkerGetIPixelType(System.IntPtr dwID, out int pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetICompression")]
		internal static extern int WorkerGetICompression(System.IntPtr dwID, out int pVal);
		
		/// <summary>
		/// Unlike the other image getters, this one takes an extra method argument. The handle
		/// comes back as a raw IntPtr that the marshaller neither wraps nor frees.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGethDib")]
		internal static extern int WorkerGethDib(System.IntPtr dwID, out IntPtr pVal, int method);
		
		/// <summary>
		/// Like the compressed-image getters that follow, it returns only a raw IntPtr. The
		/// marshaller does not copy or release what that pointer refers to.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCompressedImageBroken")]
		internal static extern int WorkerGetCompressedImageBroken(System.IntPtr dwID, out IntPtr pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetTwainProCompressedImage")]
		internal static extern int WorkerGetTwainProCompressedImage(System.IntPtr dwID, out IntPtr pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetSourceCompressedImage")]
		internal static extern int WorkerGetSourceCompressedImage(System.IntPtr dwID, out IntPtr pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGethBitmap")]
		internal static extern int WorkerGethBitmap(System.IntPtr dwID, out IntPtr pVal);

		/// <summary>
		/// Takes the GDI object as a raw IntPtr together with the component id. A handle received
		/// from WorkerGethBitmap can therefore be passed back here unchanged.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerDisposeGDIResource")]
		internal static extern int WorkerDisposeGDIResource(System.IntPtr dwID, IntPtr gdiObject );

		/// <summary>
		/// String properties are read through out IntPtr here, not out string. The caller receives
		/// a native pointer and must convert it with a Marshal.PtrToString method that matches the
		/// native encoding.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetProductName")]
		internal static extern int WorkerGetProductName(System.IntPtr dwID, out IntPtr pVal);
		
		/// <summary>
		/// The matching setter passes newVal as an ANSI string, since no CharSet is set. The other
		/// product and version setters below do the same.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetProductName")]
		internal static extern int WorkerSetProductName(System.IntPtr dwID, string newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetProductFamily")]
		internal static extern int WorkerGetProductFamily(System.IntPtr dwID, out IntPtr pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetProductFamily")]
		internal static extern int WorkerSetProductFamily(System.IntPtr dwID, string newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetManufacturer")]
		internal static extern int WorkerGetManufacturer(System.IntPtr dwID, out IntPtr pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetManufacturer")]
		internal static extern int WorkerSetManufacturer(System.IntPtr dwID, string newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetVersionInfo")]
		internal static extern int WorkerGetVersionInfo(System.IntPtr dwID, out IntPtr pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetVersionInfo")]
		internal static extern int WorkerSetVersionInfo(System.IntPtr dwID, string newVal);
		
		/// <summary>
		/// Has the same requested and in-use version pair as WorkerOpenSession.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSelectSource")]
		internal static extern int WorkerSelectSource(System.IntPtr dwID, int dsmVersion, out int dsmVersionInUse);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetMaxImages")]
		internal static extern int WorkerGetMaxImages(System.IntPtr dwID, out int pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetMaxImages")]
		internal static extern int WorkerSetMaxImages(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerCloseSession")]
		internal static extern int WorkerCloseSession(System.IntPtr dwID);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetShowUI")]
		internal static extern int WorkerGetShowUI(System.IntPtr dwID, out bool pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetShowUI")]
		internal static extern int WorkerSetShowUI(System.IntPtr dwID, bool newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJPEGLumFactor")]
		internal static extern int WorkerSetSaveJPEGLumFactor(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJPEGChromFactor")]
		internal static extern int WorkerSetSaveJPEGChromFactor(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJPEGSubSampling")]
		internal static extern int WorkerSetSaveJPEGSubSampling(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJPEGProgressive")]
		internal static extern int WorkerSetSaveJPEGProgressive(System.IntPtr dwID, bool newVal);
		
		/// <summary>
		/// No CharSet is set, so this password goes out as an ANSI string. The FTP user name, FTP
		/// password and proxy setters below use CharSet.Unicode, so these setters do not share one
		/// encoding.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetPICPassword")]
		internal static extern int WorkerSetPICPassword(System.IntPtr dwID, string newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetFTPUserName",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetFTPUserName(System.IntPtr dwID, string newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetFTPPassword",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetFTPPassword(System.IntPtr dwID, string newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetProxyServer",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetProxyServer(System.IntPtr dwID, string newVal);
		
		/// <summary>
		/// Takes only the component id and returns only a status, so it reports nothing else. The
		/// pending count is read through WorkerGetPendingXfers.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerCancelPendingXfers")]
		internal static extern int WorkerCancelPendingXfers(System.IntPtr dwID);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetPendingXfers")]
		internal static extern int WorkerGetPendingXfers(System.IntPtr dwID, out int pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveTIFFCompression")]
		internal static extern int WorkerSetSaveTIFFCompression(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePDFCompression")]
		internal static extern int WorkerSetSavePDFCompression(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePDFSwapBlackAndWhite")]
		internal static extern int WorkerSetSavePDFSwapBlackAndWhite(System.IntPtr dwID, bool newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJBIG2EncodeModeCompression")]
		internal static extern int WorkerSetSaveJBIG2EncodeModeCompression(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJBIG2FileOrgCompression")]
		internal static extern int WorkerSetSaveJBIG2FileOrgCompression(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJBIG2InvertedRegion")]
		internal static extern int WorkerSetSaveJBIG2InvertedRegion(System.IntPtr dwID, bool newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveJBIG2LoosenessCompression")]
		internal static extern int WorkerSetSaveJBIG2LoosenessCompression(System.IntPtr dwID, int newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePNGInterlaced")]
		internal static extern int WorkerSetSavePNGInterlaced(System.IntPtr dwID, bool interlaced);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePNGSwapRedAndBlue")]
		internal static extern int WorkerSetSavePNGSwapRedAndBlue(System.IntPtr dwID, bool swapRedAndBlue);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePNGUseTransparencyColor")]
		internal static extern int WorkerSetSavePNGUseTransparencyColor(System.IntPtr dwID, bool useTransparencyColor);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePNGUseBackgroundColor")]
		internal static extern int WorkerSetSavePNGUseBackgroundColor(System.IntPtr dwID, bool useBackgroundColor);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePNGTransparencyColor")]
		internal static extern int WorkerSetSavePNGTransparencyColor(System.IntPtr dwID, int transparencyColor);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePNGBackgroundColor")]
		internal static extern int WorkerSetSavePNGBackgroundColor(System.IntPtr dwID, int backgroundColor);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSavePNGFilter")]
		internal static extern int WorkerSetSavePNGFilter(System.IntPtr dwID, int filter);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveMultiPage")]
		internal static extern int WorkerSetSaveMultiPage(System.IntPtr dwID, bool newVal);

		/// <summary>
		/// The count comes back through pVal. WorkerGetDataSourceList and WorkerSetDataSource below
		/// take an Index instead.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetDataSourceCount")]
		internal static extern int WorkerGetDataSourceCount(System.IntPtr dwID, out int pVal);

		/// <summary>
		/// Returns the entry for Index as a raw IntPtr, which the caller reads or converts itself.
		/// Index is a plain int, and nothing on this side bounds it.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetDataSourceList")]
		internal static extern int WorkerGetDataSourceList(System.IntPtr dwID, int Index, out IntPtr pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetDataSource")]
		internal static extern int WorkerSetDataSource(System.IntPtr dwID, int Index);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCurrentDataSource")]
		internal static extern int WorkerGetCurrentDataSource(System.IntPtr dwID, out int pVal);
		
		/// <summary>
		/// Has the same requested and in-use version pair as the session calls.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerOpenDSM")]
		internal static extern int WorkerOpenDSM(System.IntPtr dwID, int dsmVersion, out int dsmVersionInUse);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSelectDSMVersion")]
		internal static extern int WorkerSelectDSMVersion(System.IntPtr dwID, int dsmVersion, out int dsmVersionInUse);

		/// <summary>
		/// Both custom data calls pass only a UTF-16 file name. The getter returns nothing through
		/// its signature except a status, so its file name argument is an input, just as the
		/// setter's is.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCustomDSData",CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetCustomDSData(System.IntPtr dwID, string customDSDataFileName);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCustomDSData",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetCustomDSData(System.IntPtr dwID, string customDSDataFileName);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerDisplayUI")]
		internal static extern int WorkerDisplayUI(System.IntPtr dwID, int dsmVersion, out int dsmVersionInUse);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapability")]
		internal static extern int WorkerGetCapability(System.IntPtr dwID, out int pVal);

		/// <summary>
		/// Neither the capability getters below nor the capability Out setters take a capability
		/// argument. The capability they refer to is therefore not chosen in the call itself.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapability")]
		internal static extern int WorkerSetCapability(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapType")]
		internal static extern int WorkerGetCapType(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapSupported")]
		internal static extern int WorkerGetCapSupported(System.IntPtr dwID, out bool pVal);

		/// <summary>
		/// Value, default, min, max and step all come back as 4-byte floats, so capabilities with
		/// integer values also arrive as floats.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapValue")]
		internal static extern int WorkerGetCapValue(System.IntPtr dwID, out float pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapDefault")]
		internal static extern int WorkerGetCapDefault(System.IntPtr dwID, out float pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapMin")]
		internal static extern int WorkerGetCapMin(System.IntPtr dwID, out float pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapMax")]
		internal static extern int WorkerGetCapMax(System.IntPtr dwID, out float pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapStep")]
		internal static extern int WorkerGetCapStep(System.IntPtr dwID, out float pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapNumItems")]
		internal static extern int WorkerGetCapNumItems(System.IntPtr dwID, out int pVal);

		/// <summary>
		/// Index is passed by value beside the count from WorkerGetCapNumItems. Nothing on this
		/// side checks it against that count.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapItem")]
		internal static extern int WorkerGetCapItem(System.IntPtr dwID, int Index, out float pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetTwainConditionCode")]
		internal static extern int WorkerGetTwainConditionCode(System.IntPtr dwID, out int pVal);

		/// <summary>
		/// The condition code comes back as an int, while its description comes back as a raw
		/// IntPtr that the caller converts.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetTwainConditionDescription")]
		internal static extern int WorkerGetTwainConditionDescription(System.IntPtr dwID, out IntPtr pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapTypeOut")]
		internal static extern int WorkerSetCapTypeOut(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapValueOut")]
		internal static extern int WorkerSetCapValueOut(System.IntPtr dwID, float newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapMinOut")]
		internal static extern int WorkerSetCapMinOut(System.IntPtr dwID, float newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapMaxOut")]
		internal static extern int WorkerSetCapMaxOut(System.IntPtr dwID, float newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapStepOut")]
		internal static extern int WorkerSetCapStepOut(System.IntPtr dwID, float newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapNumItemsOut")]
		internal static extern int WorkerSetCapNumItemsOut(System.IntPtr dwID, int newVal);

		/// <summary>
		/// Index and value both travel by value. The count set through WorkerSetCapNumItemsOut is
		/// not checked against Index here.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapItemOut")]
		internal static extern int WorkerSetCapItemOut(System.IntPtr dwID, int Index, float newVal);

		/// <summary>
		/// Takes no values besides the id, so anything it acts on is held natively for that id.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapOut")]
		internal static extern int WorkerSetCapOut(System.IntPtr dwID);

		/// <summary>
		/// The layout comes back as four floats, in the order left, top, right, bottom, rather than
		/// as an origin and a size.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetImageLayout")]
		internal static extern int WorkerGetImageLayout(System.IntPtr dwID, out float pImageLeft, out float pImageTop,
					out float pImageRight, out float pImageBottom);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetImageLayout")]
		internal static extern int WorkerSetImageLayout(System.IntPtr dwID, float ImageLeft, float ImageTop,
				float ImageRight, float ImageBottom);
		/// <summary>
		/// Takes an Index the way WorkerGetCapItem does, but returns a raw IntPtr instead of a
		/// float.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapDesc")]
		internal static extern int WorkerGetCapDesc(System.IntPtr dwID, int Index, out IntPtr pVal);

		/// <summary>
		/// Uses the same BSTR marshalling as WorkerGetDebugLogFile, so the caller receives a
		/// managed string and frees nothing.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerGetCaption",CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetCaption(System.IntPtr dwID, [MarshalAs(UnmanagedType.BStr)]out string pVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint = "WorkerSetCaption",CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetCaption(System.IntPtr dwID, string newVal);
		
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCaptionLeft")]
		internal static extern int WorkerGetCaptionLeft(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCaptionLeft")]
		internal static extern int WorkerSetCaptionLeft(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCaptionTop")]
		internal static extern int WorkerGetCaptionTop(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCaptionTop")]
		internal static extern int WorkerSetCaptionTop(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCaptionWidth")]
		internal static extern int WorkerGetCaptionWidth(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCaptionWidth")]
		internal static extern int WorkerSetCaptionWidth(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCaptionHeight")]
		internal static extern int WorkerGetCaptionHeight(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCaptionHeight")]
		internal static extern int WorkerSetCaptionHeight(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetHAlign")]
		internal static extern int WorkerGetHAlign(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetHAlign")]
		internal static extern int WorkerSetHAlign(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetVAlign")]
		internal static extern int WorkerGetVAlign(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetVAlign")]
		internal static extern int WorkerSetVAlign(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetShadowText")]
		internal static extern int WorkerGetShadowText(System.IntPtr dwID, out bool pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetShadowText")]
		internal static extern int WorkerSetShadowText(System.IntPtr dwID, bool newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetClipCaption")]
		internal static extern int WorkerGetClipCaption(System.IntPtr dwID, out bool pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetClipCaption")]
		internal static extern int WorkerSetClipCaption(System.IntPtr dwID, bool newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetForeColor")]
		internal static extern int WorkerGetForeColor(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetForeColor")]
		internal static extern int WorkerSetForeColor(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerCopyToClipboard")]
		internal static extern int WorkerCopyToClipboard(System.IntPtr dwID);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerCutToClipboard")]
		internal static extern int WorkerCutToClipboard(System.IntPtr dwID);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetEnableExtCaps")]
		internal static extern int WorkerGetEnableExtCaps(System.IntPtr dwID, out bool pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetEnableExtCaps")]
		internal static extern int WorkerSetEnableExtCaps(System.IntPtr dwID, bool newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCloseOnCancel")]
		internal static extern int WorkerGetCloseOnCancel(System.IntPtr dwID, out bool pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCloseOnCancel")]
		internal static extern int WorkerSetCloseOnCancel(System.IntPtr dwID, bool newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapAdvanced")]
		internal static extern int WorkerGetCapAdvanced(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapAdvanced")]
		internal static extern int WorkerSetCapAdvanced(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapExtInfoCount")]
		internal static extern int WorkerSetCapExtInfoCount(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapExtInfoIndex")]
		internal static extern int WorkerSetCapExtInfoIndex(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapExtInfoEnabled")]
		internal static extern int WorkerGetCapExtInfoEnabled(System.IntPtr dwID, out bool newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapExtInfoEnabled")]
		internal static extern int WorkerSetCapExtInfoEnabled(System.IntPtr dwID, bool newVal);

		/// <summary>
		/// Capability strings come back as raw IntPtr, unlike the caption and log-file getters,
		/// which use BSTR marshalling.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapString")]
		internal static extern int WorkerGetCapString(System.IntPtr dwID, out IntPtr pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapItemString")]
		internal static extern int WorkerGetCapItemString(System.IntPtr dwID, int Index, out IntPtr pVal);

		/// <summary>
		/// Takes only the id and returns only a status, so any extended information it gathers is
		/// not returned through this signature.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetExtInfo")]
		internal static extern int WorkerGetExtInfo(System.IntPtr dwID);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetTransferMode")]
		internal static extern int WorkerGetTransferMode(System.IntPtr dwID, out int pVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetTransferMode")]
		internal static extern int WorkerSetTransferMode(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveFileType")]
		internal static extern int WorkerSetSaveFileType(System.IntPtr dwID, int newVal);

		/// <summary>
		/// No CharSet is given, so the string goes out in ANSI, unlike the Unicode file-name
		/// imports.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapStringOut")]
		internal static extern int WorkerSetCapStringOut(System.IntPtr dwID, string newVal);

		/// <summary>
		/// Takes a buffer handle instead of a component id, so it does not depend on a particular
		/// component. It returns a pointer and a size, and the size is a 32-bit int.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerLockBuffer")]
		internal static extern int WorkerLockBuffer(System.IntPtr hBuffer,out System.IntPtr pBuffer, out int pnSize);
		
		/// <summary>
		/// Takes the same buffer handle that was passed to WorkerLockBuffer.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerUnlockAndFreeBuffer")]
		internal static extern int WorkerUnlockAndFreeBuffer(System.IntPtr hBuffer);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveUseIFDOffset")]
		internal static extern int WorkerSetSaveUseIFDOffset(System.IntPtr dwID, bool dwMode);

		/// <summary>
		/// The IFD offset travels as a 32-bit int in both directions, so offsets above int.MaxValue
		/// cannot be expressed through these calls.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetSaveIFDOffset")]
		internal static extern int WorkerGetSaveIFDOffset(System.IntPtr dwID, out int dwMode);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetSaveIFDOffset")]
		internal static extern int WorkerSetSaveIFDOffset(System.IntPtr dwID, int dwMode);

		/// <summary>
		/// Frames use the same float order as the image layout calls, left, top, right, bottom, and
		/// Index selects the item.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapItemFrame")]
		internal static extern int WorkerGetCapItemFrame(System.IntPtr dwID, int Index, out float leftValue, out float topValue, out float rightValue, out float bottomValue);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapItemFrameOut")]
		internal static extern int WorkerSetCapItemFrameOut(System.IntPtr dwID, int Index, float leftValue, float topValue, float rightValue, float bottomValue);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapDefaultFrame")]
		internal static extern int WorkerGetCapDefaultFrame(System.IntPtr dwID, out float leftValue, out float topValue, out float rightValue, out float bottomValue);

		/// <summary>
		/// Sets the frame item count through its own call, apart from WorkerSetCapNumItemsOut.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapNumFrameItemsOut")]
		internal static extern int WorkerSetCapNumFrameItemsOut(System.IntPtr dwID, int newVal);

		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerGetCapFrame")]
		internal static extern int WorkerGetCapFrame(System.IntPtr dwID, out float leftValue, out float topValue, out float rightValue, out float bottomValue);

		/// <summary>
		/// Like the other Out setters, it returns only a status.
		/// </summary>
		[DllImport("Drarivan.TwainPRO9.Common.9.4.0.9.ssm", EntryPoint="WorkerSetCapFrameOut")]
		internal static extern int WorkerSetCapFrameOut(System.IntPtr dwID, float leftValue, float topValue, float rightValue, float bottomValue);
		
		/// <summary>
		/// Must stay identical, character for character, to the module name in every DllImport
		/// attribute above. The runtime binds the imports by this exact name.
		/// </summary>
		private static string GetWorkerDllName()
		{
			// Returned on both the 32-bit and the 64-bit path. Only the resource name from
			// GetWorkerDllResourceName changes with bitness.
			return "Drarivan.TwainPRO9.Common.9.4.0.9.ssm";
		}

		private static string GetWorkerDllResourceName()
		{

			// IntPtr.Size is 8 only in a 64-bit process and 4 in a 32-bit one. The choice
			// therefore follows the running process, not the OS, so a 32-bit process on 64-bit
			// Windows still receives the 32-bit library.
			if(System.IntPtr.Size == 8)
			{
				// Manifest resource names are the default namespace followed by the file name,
				// which is why the namespace appears twice in the string. Renaming the project
				// namespace or the embedded file breaks this lookup.
				return "Drarivan.TwainProSdk.Drarivan.TwainPRO9.Common64.9.4.0.9.ssm";
			}
			else
			{
				// Any pointer size other than 8 lands here, so the 32-bit resource is the
				// fallback.
				return "Drarivan.TwainProSdk.Drarivan.TwainPRO9.Common.9.4.0.9.ssm";
			}
		}

		/// <summary>
		/// Acquire the TwainPRO worker dll from reference Resources and load it
		/// through the worker loader.
		/// </summary>
		internal static void LoadWorkerDllFromResource()
		{
			// Serializes loading against UnloadWorkerDll, so workerDllLoaded and workerLoader are
			// always read and written under the same lock. Two threads creating the first
			// component at once therefore initialize the native library only once.
			lock(typeof(WorkerImports))
			{
				// A new WorkerLoader replaces the previous one on every call made while unloaded,
				// including a retry after a failed attempt. The extraction path queried in the
				// catch below therefore belongs to the attempt that just failed.
				if (!workerDllLoaded)
					workerLoader = new WorkerLoader();
				// The try covers only initialization. An exception from the WorkerLoader
				// constructor above escapes without passing through the catch blocks.
				try
				{
					// Repeat calls while the library is loaded skip initialization. Because
					// nothing is counted, a single UnloadWorkerDll call unloads it for every user.
					if (!workerDllLoaded)
					{
						// The GUID and the resource name travel with the module name. The loader
						// needs all three to find the embedded bytes and place the extracted file.
						workerLoader.WorkerLoaderInitialize(GetWorkerDllName(), TPGUID, GetWorkerDllResourceName());
						// The flag is set only after WorkerLoaderInitialize returns without
						// throwing. A failed attempt leaves it false, and the next call tries
						// again.
						workerDllLoaded = true;
					}
				}
				catch (WorkerLoaderException e)
				{
					// If the extracted file exists, report a general initialization
					// failure; otherwise rethrow the loader's error.
					if(File.Exists(workerLoader.GetExtractionNameAndPath()))
						throw new InternalErrorException("Could not initialize TwainPRO, are all of the correct files on this PC?");
					else
						throw e;
				}
				catch (Exception e)
				{
					// Exceptions that are not WorkerLoaderException reach the caller unchanged in
					// type, and workerDllLoaded stays false.
					throw e;
				}    
			}
		}

		/// <summary>
		/// Does nothing when no load has succeeded, so it can run during cleanup after a failed
		/// load. Once it has run, any call through the imports needs another successful
		/// LoadWorkerDllFromResource first.
		/// </summary>
		internal static void UnloadWorkerDll()
		{
			// If another thread is inside LoadWorkerDllFromResource, this call waits for that load
			// to finish and then unloads what it loaded.
			lock(typeof(WorkerImports))
			{
				// Because the flag is checked under the lock, a second UnloadWorkerDll call does
				// nothing. workerLoader keeps its old instance until the next load replaces it.
				if (workerDllLoaded)
				{
					// Runs under the same lock as loading, so a load and an unload never overlap.
					// The flag is cleared only after terminate returns; if terminate throws, the
					// state still reads as loaded.
					workerLoader.WorkerLoaderTerminate();
					// After this, the next LoadWorkerDllFromResource creates a new WorkerLoader
					// and runs the full initialization again.
					workerDllLoaded = false;
				}
			}
		}
#endregion
	}
}
