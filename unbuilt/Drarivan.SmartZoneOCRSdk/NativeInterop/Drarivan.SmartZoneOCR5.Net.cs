/*
 * Declares the managed entry points into a native OCR worker module and manages one shared
 * WorkerLoader instance. Nearly every extern takes a native handle first, returns an int status
 * code, and hands results back through out parameters. WorkerInitialize produces a workspace, and
 * WorkerInitialize2 and WorkerInitializeSmartZone derive further handles from it. Analysis results
 * are read cursor-style: a line or character is selected by index, then index-free getters report
 * on the current selection. EnsureLoaderInitialized and ReleaseLoader share a static reference
 * count and flag under a lock on the type, so the first caller sets the loader up and the last
 * matching release tears it down.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Drarivan.Loader.Net;

namespace NativeInterop
{
	/// <summary>
	/// Static-only holder, so the loader, the count and the flag are shared by every caller in the
	/// app domain.
	/// </summary>
	internal class WorkerNative
	{
		/// <summary>
		/// Marshaled to native code as a function pointer; the bool result is marshaled as a 4-byte
		/// Win32 BOOL. The runtime does not keep the delegate alive for native code, so the caller
		/// must hold a reference to the instance for as long as the native side may invoke it, or
		/// the garbage collector can reclaim it while the pointer is still in use.
		/// </summary>
		internal delegate bool WorkerCallback(IntPtr worker);

		private const string LoaderId = "{BD58ACB7-9795-48C9-84DC-0AEA4D18B5A5}";

		/// <summary>
		/// Created inside EnsureLoaderInitialized while the type lock is held, and replaced only
		/// after ReleaseLoader has terminated the previous one and cleared isInitialized.
		/// </summary>
		private static WorkerLoader loader;

		/// <summary>
		/// The module is located on the first call to any entry here, not when the class loads, so
		/// a missing module or export surfaces at that call as DllNotFoundException or
		/// EntryPointNotFoundException. The name is passed as UTF-16 because of CharSet.Unicode,
		/// and options and userData pass through unchanged.
		/// </summary>
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerInitialize", CharSet = CharSet.Unicode)]
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static extern int WorkerInitialize(out IntPtr workspace, string name, int options, WorkerNative.WorkerCallback callback, IntPtr userData);

		/// <summary>
		/// Consumes the workspace from WorkerInitialize and yields a second pointer-sized handle;
		/// with no strings involved, nothing but pointers and the status code cross the boundary.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerInitialize2")]
		internal static extern int WorkerInitialize2(IntPtr workspace, out IntPtr worker);

		/// <summary>
		/// Same shape as WorkerInitialize2: the workspace goes in and a separate handle comes back
		/// through out.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerInitializeSmartZone")]
		internal static extern int WorkerInitializeSmartZone(IntPtr workspace, out IntPtr smartZone);

		/// <summary>
		/// Takes no handle, so its answer is module-wide rather than per workspace; the bool return
		/// is read from a 4-byte BOOL, so any nonzero value means true.
		/// </summary>
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerCanDestroy")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern bool WorkerCanDestroy();

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerDestroyWorkspace")]
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static extern int WorkerDestroyWorkspace(IntPtr workspace);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerDestroySmartZone")]
		internal static extern int WorkerDestroySmartZone(IntPtr handle);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetEngineFilesPath", CharSet = CharSet.Unicode)]
		internal static extern int WorkerSetEngineFilesPath(IntPtr handle, string path);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetDebug")]
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static extern int WorkerGetDebug(IntPtr handle, out int value);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetDebug")]
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static extern int WorkerSetDebug(IntPtr handle, int value);

		/// <summary>
		/// CharSet affects only string parameters; an out IntPtr comes back as a raw pointer.
		/// Converting it, for example with Marshal.PtrToStringUni, and any freeing it requires are
		/// left to the caller. The same holds for every other out IntPtr text result in this class.
		/// </summary>
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetDebugLogFile", CharSet = CharSet.Unicode)]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerGetDebugLogFile(IntPtr handle, out IntPtr value);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetDebugLogFile", CharSet = CharSet.Unicode)]
		internal static extern int WorkerSetDebugLogFile(IntPtr handle, string value);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetErrorLevel")]
		internal static extern int WorkerGetErrorLevel(IntPtr handle, out int value);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetErrorLevel")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerSetErrorLevel(IntPtr handle, int value);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerLogMessage", CharSet = CharSet.Unicode)]
		internal static extern int WorkerLogMessage(IntPtr handle, string message, int level);

		/// <summary>
		/// The state goes in as a UTF-16 string, while WorkerWriteToStream returns a raw pointer. A
		/// round trip therefore needs the caller to turn that pointer back into a string before
		/// passing it here.
		/// </summary>
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerReadFromStream", CharSet = CharSet.Unicode)]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerReadFromStream(IntPtr handle, string stream);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerWriteToStream", CharSet = CharSet.Unicode)]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerWriteToStream(IntPtr handle, out IntPtr stream);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetRunTime")]
		internal static extern int WorkerSetRunTime(IntPtr handle, int runTime);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetEvalMode")]
		internal static extern int WorkerGetEvalMode(IntPtr handle, out int value);

		/// <summary>
		/// The enum is marshaled as its underlying integer, so the native side sees the numeric
		/// value; the matching getter returns a plain int that callers cast back.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetEvalMode")]
		internal static extern int WorkerSetEvalMode(IntPtr handle, Drarivan.SmartZoneOCRSdk.EvaluationMode mode);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetLicenseEdition")]
		internal static extern int WorkerGetLicenseEdition(IntPtr handle, out int value);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetOEMLicenseKey", CharSet = CharSet.Unicode)]
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static extern int WorkerSetOEMLicenseKey(IntPtr handle, string licenseKey);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSolutionName", CharSet = CharSet.Unicode)]
		internal static extern int WorkerSetSolutionName(IntPtr handle, string solutionName);

		/// <summary>
		/// Four 32-bit unsigned values are passed by value in the order given; only the status code
		/// comes back.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSolutionKey")]
		internal static extern int WorkerSetSolutionKey(IntPtr handle, uint key1, uint key2, uint key3, uint key4);

		/// <summary>
		/// The image is passed as an opaque pointer; the Bitmap1bpp variant below takes raw
		/// dimensions and pixel memory instead.
		/// </summary>
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerAnalyzeField")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerAnalyzeField(IntPtr handle, IntPtr image);

		/// <summary>
		/// bits must point to height rows of stride bytes each and stay valid, pinned or locked,
		/// until the call returns. A row needs at least ceil(width/8) bytes: width 100 needs 13,
		/// and a System.Drawing Bitmap locked with LockBits in Format1bppIndexed reports stride 16,
		/// because GDI+ pads rows to a multiple of 4 bytes.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerAnalyzeFieldBitmap1bpp")]
		internal static extern int WorkerAnalyzeFieldBitmap1bpp(IntPtr handle, int width, int height, int stride, int resolution, IntPtr bits);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerAnalyzeCharacter")]
		internal static extern int WorkerAnalyzeCharacter(IntPtr handle, IntPtr image);

		/// <summary>
		/// Same buffer rules as WorkerAnalyzeFieldBitmap1bpp; only the native entry differs.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerAnalyzeCharacterBitmap1bpp")]
		internal static extern int WorkerAnalyzeCharacterBitmap1bpp(IntPtr handle, int width, int height, int stride, int resolution, IntPtr bits);

		/// <summary>
		/// character is an int, so callers pass a numeric code, for example (int)'A', which is 65.
		/// options passes through unchanged, as in WorkerTrainAccent and WorkerTrainCluster.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerTrainCharacter")]
		internal static extern int WorkerTrainCharacter(IntPtr handle, IntPtr image, int character, int options);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerTrainAccent")]
		internal static extern int WorkerTrainAccent(IntPtr handle, IntPtr image, int character, int options);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerTrainCluster")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerTrainCluster(IntPtr handle, IntPtr image, int character, int options);

		/// <summary>
		/// The cluster number comes back through out, separate from the status code, so both must
		/// be checked.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerClusterCharacter")]
		internal static extern int WorkerClusterCharacter(IntPtr handle, IntPtr image, out int cluster);

		/// <summary>
		/// The outs arrive in left, top, width, height order, so the right edge is derived as left
		/// + width: left 10 and width 40 give 50. The other Get*Area calls use the same order.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetArea")]
		internal static extern int WorkerGetArea(IntPtr handle, out int left, out int top, out int width, out int height);

		/// <summary>
		/// Takes the same order as WorkerGetArea, so a rectangle that is read can be written back
		/// unchanged.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetArea")]
		internal static extern int WorkerSetArea(IntPtr handle, int left, int top, int width, int height);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetMinimumCharacterConfidence")]
		internal static extern int WorkerGetMinimumCharacterConfidence(IntPtr handle, out int confidence);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetMinimumCharacterConfidence")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerSetMinimumCharacterConfidence(IntPtr handle, int confidence);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetRejectCharacter")]
		internal static extern int WorkerGetRejectCharacter(IntPtr handle, out int rejectCharacter);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetRejectCharacter")]
		internal static extern int WorkerSetRejectCharacter(IntPtr handle, int rejectCharacter);

		/// <summary>
		/// The out bool is read from a 4-byte BOOL; any nonzero native value becomes true.
		/// </summary>
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerCharacterSetIsKnown")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerCharacterSetIsKnown(IntPtr handle, out bool isKnown);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetCharacterSetType")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerGetCharacterSetType(IntPtr handle, out int characterSet);

		/// <summary>
		/// The explicit LPWStr agrees with CharSet.Unicode. The answer arrives in isContained,
		/// apart from the status code, so the two must be read separately.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerCharacterSetIsContained", CharSet = CharSet.Unicode)]
		internal static extern int WorkerCharacterSetIsContained(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string characterSet, out bool isContained);

		/// <summary>
		/// The character set can be given as a string here, or as an int through
		/// WorkerSetCharacterSetLong.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetCharacterSetString", CharSet = CharSet.Unicode)]
		internal static extern int WorkerSetCharacterSetString(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string characterSet);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetCharacterSetLong")]
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static extern int WorkerSetCharacterSetLong(IntPtr handle, int characterSet);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetCharacterSetLanguage")]
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static extern int WorkerGetCharacterSetLanguage(IntPtr handle, out int language);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetCharacterSetLanguage")]
		internal static extern int WorkerSetCharacterSetLanguage(IntPtr handle, int language);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationSplitOverlappingChars")]
		internal static extern int WorkerGetSegmentationSplitOverlappingChars(IntPtr handle, out bool enabled);

		/// <summary>
		/// The bool argument is marshaled as a 4-byte BOOL: true is sent as 1 and false as 0. This
		/// applies to every bool setter here.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationSplitOverlappingChars")]
		internal static extern int WorkerSetSegmentationSplitOverlappingChars(IntPtr handle, bool enabled);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationSplitMergedChars")]
		internal static extern int WorkerGetSegmentationSplitMergedChars(IntPtr handle, out bool enabled);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationSplitMergedChars")]
		internal static extern int WorkerSetSegmentationSplitMergedChars(IntPtr handle, bool enabled);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationDetectSpaces")]
		internal static extern int WorkerGetSegmentationDetectSpaces(IntPtr handle, out bool detectSpaces);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationDetectSpaces")]
		internal static extern int WorkerSetSegmentationDetectSpaces(IntPtr handle, bool detectSpaces);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationMultipleTextLines")]
		internal static extern int WorkerGetSegmentationMultipleTextLines(IntPtr handle, out bool multipleTextLines);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationMultipleTextLines")]
		internal static extern int WorkerSetSegmentationMultipleTextLines(IntPtr handle, bool multipleTextLines);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationMaximumBlobSize")]
		internal static extern int WorkerGetSegmentationMaximumBlobSize(IntPtr handle, out int size);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationMaximumBlobSize")]
		internal static extern int WorkerSetSegmentationMaximumBlobSize(IntPtr handle, int size);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationMinimumTextLineHeight")]
		internal static extern int WorkerGetSegmentationMinimumTextLineHeight(IntPtr handle, out int height);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationMinimumTextLineHeight")]
		internal static extern int WorkerSetSegmentationMinimumTextLineHeight(IntPtr handle, int height);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationCharacterBaseline")]
		internal static extern int WorkerGetSegmentationCharacterBaseline(IntPtr handle, out int baseline);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationCharacterBaseline")]
		internal static extern int WorkerSetSegmentationCharacterBaseline(IntPtr handle, int baseline);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetSegmentationCharacterAscenderHeight")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerGetSegmentationCharacterAscenderHeight(IntPtr handle, out int height);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetSegmentationCharacterAscenderHeight")]
		internal static extern int WorkerSetSegmentationCharacterAscenderHeight(IntPtr handle, int height);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetTextBlockArea")]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerGetTextBlockArea(IntPtr handle, out int left, out int top, out int width, out int height);

		/// <summary>
		/// The count returned here bounds the index accepted by WorkerSelectTextLine.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetTextBlockNumberTextLines")]
		internal static extern int WorkerGetTextBlockNumberTextLines(IntPtr handle, out int count);

		/// <summary>
		/// Acts as a cursor: WorkerGetTextLineArea and WorkerGetTextLineNumberCharacters take no
		/// index, so they report on the line chosen here.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSelectTextLine")]
		internal static extern int WorkerSelectTextLine(IntPtr handle, int index);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetTextLineArea")]
		internal static extern int WorkerGetTextLineArea(IntPtr handle, out int left, out int top, out int width, out int height);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetTextLineNumberCharacters")]
		internal static extern int WorkerGetTextLineNumberCharacters(IntPtr handle, out int count);

		/// <summary>
		/// The same cursor one level down, bounded by WorkerGetTextLineNumberCharacters. The order
		/// is: select a line, select a character within it, then read WorkerGetCharacterArea or the
		/// results.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSelectCharacter")]
		internal static extern int WorkerSelectCharacter(IntPtr handle, int index);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetCharacterArea")]
		internal static extern int WorkerGetCharacterArea(IntPtr handle, out int left, out int top, out int width, out int height);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetCharacterNumberResults")]
		internal static extern int WorkerGetCharacterNumberResults(IntPtr handle, out int count);

		/// <summary>
		/// resultIndex picks one of the alternatives counted by WorkerGetCharacterNumberResults.
		/// WorkerGetCharacterConfidence takes the same index, so text and confidence for one
		/// alternative must use equal indexes.
		/// </summary>
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetCharacterText", CharSet = CharSet.Unicode)]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerGetCharacterText(IntPtr handle, int resultIndex, out IntPtr text);

		/// <summary>
		/// CharSet.Unicode has no effect here, because there is no string parameter.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetCharacterConfidence", CharSet = CharSet.Unicode)]
		internal static extern int WorkerGetCharacterConfidence(IntPtr handle, int resultIndex, out int confidence);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetFieldType")]
		internal static extern int WorkerSetFieldType(IntPtr handle, int fieldType);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetFieldType")]
		internal static extern int WorkerGetFieldType(IntPtr handle, out int fieldType);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetRegularExpression", CharSet = CharSet.Unicode)]
		internal static extern int WorkerSetRegularExpression(IntPtr handle, string expression);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetRegularExpression", CharSet = CharSet.Unicode)]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerGetRegularExpression(IntPtr handle, out IntPtr expression);

		/// <summary>
		/// Entries are added and removed by string value. WorkerDataValidationListCount and
		/// WorkerDataValidationListGetAt let callers walk the list by index.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerDataValidationListAddEntry", CharSet = CharSet.Unicode)]
		internal static extern int WorkerDataValidationListAddEntry(IntPtr handle, string entry);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerDataValidationListRemoveEntry", CharSet = CharSet.Unicode)]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerDataValidationListRemoveEntry(IntPtr handle, string entry);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerDataValidationListClear")]
		internal static extern int WorkerDataValidationListClear(IntPtr handle);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerDataValidationListCount")]
		internal static extern int WorkerDataValidationListCount(IntPtr handle, out int count);

		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerDataValidationListGetAt", CharSet = CharSet.Unicode)]
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static extern int WorkerDataValidationListGetAt(IntPtr handle, int index, out IntPtr entry);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetTextBlockFieldType")]
		internal static extern int WorkerGetTextBlockFieldType(IntPtr handle, out int fieldType);

		/// <summary>
		/// The fieldType int selects which per-type expression is set, read or cleared, unlike
		/// WorkerSetRegularExpression, which takes no type.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetFieldRegularExpression", CharSet = CharSet.Unicode)]
		internal static extern int WorkerSetFieldRegularExpression(IntPtr handle, int fieldType, string expression);

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetFieldRegularExpression", CharSet = CharSet.Unicode)]
		internal static extern int WorkerGetFieldRegularExpression(IntPtr handle, int fieldType, out IntPtr expression);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerClearFieldRegularExpression")]
		internal static extern int WorkerClearFieldRegularExpression(IntPtr handle, int fieldType);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerSetRegularExpressionCaseInSensitivity")]
		internal static extern int WorkerSetRegularExpressionCaseInSensitivity(IntPtr handle, bool caseInsensitive);

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		[DllImport("Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm", EntryPoint = "WorkerGetRegularExpressionCaseInSensitivity")]
		internal static extern int WorkerGetRegularExpressionCaseInSensitivity(IntPtr handle, out bool caseInsensitive);

		/// <summary>
		/// Counts callers that passed through EnsureLoaderInitialized without a matching
		/// ReleaseLoader. It grows on every successful call, even when the loader already exists.
		/// It is changed only while the type lock is held, so the Interlocked calls add nothing
		/// beyond that lock.
		/// </summary>
		private static int referenceCount = 0;

		/// <summary>
		/// True from a successful WorkerLoaderInitialize until the ReleaseLoader that brings the
		/// count to zero; IsLoaderInitialized reads it without the lock.
		/// </summary>
		private static bool isInitialized = false;

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		private static string GetWorkerModuleName()
		{
			// The module name comes from a resource table by numeric id, so the id must keep
			// matching its table entry.
			return ResourceStrings.GetString(5142);
		}

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		private static string GetPlatformModulePath()
		{
			// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one. The choice therefore
			// follows the bitness of the process, not of the operating system: a 32-bit process on
			// 64-bit Windows takes the second path.
			if (IntPtr.Size == 8)
			{
				return ResourceStrings.GetString(5227);
			}
			return ResourceStrings.GetString(5367);
		}

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		internal static void EnsureLoaderInitialized()
		{
			// Locking on the Type object serializes EnsureLoaderInitialized and ReleaseLoader
			// across threads; any other code that locks typeof(WorkerNative) shares this same
			// lock.
			Monitor.Enter(typeof(WorkerNative));
			try
			{
				// The count is raised before setup is tried, and both catch blocks undo it, so a
				// failed call leaves the count as it found it.
				Interlocked.Increment(ref referenceCount);
				try
				{
					// Only the first caller builds the loader. For example, three calls produce
					// one WorkerLoader and a count of 3.
					if (!isInitialized)
					{
						loader = new WorkerLoader();
						loader.WorkerLoaderInitialize(GetWorkerModuleName(), ResourceStrings.GetString(5503), GetPlatformModulePath());
						// The flag is set only after WorkerLoaderInitialize returns, so if it
						// throws, the flag stays false and the next caller retries setup from
						// scratch.
						isInitialized = true;
					}
				}
				catch (WorkerLoaderException ex)
				{
					Interlocked.Decrement(ref referenceCount);
					// If the extraction target exists on disk, the failure is reported as
					// InternalException with a resource message; otherwise the loader's own
					// exception propagates.
					if (File.Exists(loader.GetExtractionNameAndPath()))
					{
						throw new Drarivan.SmartZoneOCRSdk.InternalException(ResourceStrings.GetString(5580));
					}
					throw ex;
				}
				catch (Exception ex2)
				{
					// Any other failure, including one from the WorkerLoader constructor, also
					// undoes the increment before propagating.
					Interlocked.Decrement(ref referenceCount);
					throw ex2;
				}
			}
			finally
			{
				// Runs on every path, including both rethrows, so the lock is never left held.
				Monitor.Exit(typeof(WorkerNative));
			}
		}

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static void ReleaseLoader()
		{
			// Uses the same type lock as EnsureLoaderInitialized, so a release cannot interleave
			// with a setup in progress.
			Monitor.Enter(typeof(WorkerNative));
			try
			{
				// Without a live loader the count is left alone, so a release with no earlier
				// setup does nothing. With a count of 2, the first release leaves 1 and keeps the
				// loader; the second reaches 0 and terminates it.
				if (isInitialized && Interlocked.Decrement(ref referenceCount) == 0)
				{
					loader.WorkerLoaderTerminate();
					// Clearing the flag makes the next EnsureLoaderInitialized build a fresh
					// WorkerLoader rather than reuse the terminated one.
					isInitialized = false;
				}
			}
			finally
			{
				Monitor.Exit(typeof(WorkerNative));
			}
		}

		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		internal static bool IsLoaderInitialized()
		{
			// Read without the lock, so the answer can already be stale when the caller acts on it
			// if another thread is inside EnsureLoaderInitialized or ReleaseLoader.
			return isInitialized;
		}
	}
}
