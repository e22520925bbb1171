/*
 * Declares the managed entry points into a native library and manages when that library is loaded
 * and unloaded within the process. Each extern is resolved by name from the library file given in
 * its DllImport, and every one except WorkerCanDestroy returns an int status. Most take the handle
 * produced by WorkerInitialize as their first argument. Analysis results are read by selecting a
 * text line and then a character, and only then querying them. The static members keep a
 * process-wide count of AcquireWorker calls. They load the library through a WorkerLoader on the
 * first call and terminate the loader when ReleaseWorker brings the count back to zero.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using Drarivan.Loader.Net;
using Drarivan.SmartZoneICRSdk;

namespace App {
	/// <summary>
	/// Every member is static, const or a nested delegate type, so all state below is shared by
	/// every caller in the process.
	/// </summary>
	internal class SmartZoneNative
	{
		#region PInvoke_WorkerDLL
		private const string CLSID = "{22369443-24BA-43D0-983B-2523FBBE52A8}";
		/// <summary>
		/// Callback type passed to WorkerInitialize. It is marshaled as a native function pointer,
		/// so the caller must keep the delegate instance referenced for as long as the native side
		/// may call it, or the garbage collector can reclaim it.
		/// </summary>
		internal delegate bool WorkerPredicate(IntPtr worker);
	#region Worker_Management
		/// <summary>
		/// CharSet.Unicode sends cw to the native side as a UTF-16 string. The new handle comes
		/// back through the out parameter and feeds nearly every call below, so this must succeed
		/// before they are used.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerInitialize(out IntPtr worker, string cw, int cv, WorkerPredicate newZone, IntPtr nativeDelegateWrapper);

		/// <summary>
		/// Takes an existing handle as input and yields another through the out parameter, so it
		/// can only run after a handle has been obtained.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerInitialize2(IntPtr masterWorker, out IntPtr worker);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerInitializeSmartZone(IntPtr masterWorker, out IntPtr smartZone);

		/// <summary>
		/// The only import here that returns bool rather than an int status, and the only one that
		/// takes no handle.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern bool WorkerCanDestroy();

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerDestroyWorkspace(IntPtr worker);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerDestroySmartZone(IntPtr smartZone);
	#endregion
	#region Debug_And_Runtime
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetDebug(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetDebug(IntPtr worker, int value);

		/// <summary>
		/// The value comes back as a raw pointer, not a managed string, so the caller has to
		/// convert it. CharSet has no effect on an IntPtr out parameter.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetDebugLogFile(IntPtr worker, out IntPtr value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetDebugLogFile(IntPtr worker, string value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetErrorLevel(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetErrorLevel(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerLogMessage(IntPtr worker, string message, int messageType);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerReadFromStream(IntPtr worker, string fileName);

		/// <summary>
		/// Same pointer-out pattern as WorkerGetDebugLogFile: the caller converts the returned
		/// IntPtr itself.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerWriteToStream(IntPtr worker, out IntPtr fileName);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetRunTime(IntPtr worker, int runTime);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetEvalMode(IntPtr worker, out int value);

		/// <summary>
		/// EvaluationMode is marshaled as its underlying integer type. WorkerGetEvalMode reports
		/// the value back as a plain int that the caller must cast.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetEvalMode(IntPtr worker, EvaluationMode em);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetLicenseEdition(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetOEMLicenseKey(IntPtr worker, string oemKeyString);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetSolutionName(IntPtr worker, string solutionName);

		/// <summary>
		/// The key travels as four separate 32-bit words, 128 bits in all, rather than as a string
		/// like the OEM key above.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSolutionKey(IntPtr worker, UInt32 key0, UInt32 key1, UInt32 key2, UInt32 key3);
	#endregion
	#region AnalyzeField
		/**************************************
		* Analysis
		***************************************/
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerAnalyzeField(IntPtr worker, IntPtr bitmapHandle);

		/// <summary>
		/// Takes raw 1-bit-per-pixel data instead of a bitmap handle. lineSize is the byte length
		/// of one row and must cover the width in bits; for example, a 100-pixel-wide row needs at
		/// least 13 bytes, since 100 / 8 rounds up to 13. yoriginAtTop is passed as an int flag.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerAnalyzeFieldBitmap1bpp(IntPtr worker, int bitmapWidth, int bitmapHeight, int lineSize, int yoriginAtTop, IntPtr bitmapImage);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerAnalyzeCharacter(IntPtr worker, IntPtr bitmapHandle);

		/// <summary>
		/// Same parameter layout as the field variant above, applied to a single character image.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerAnalyzeCharacterBitmap1bpp(IntPtr worker, int bitmapWidth, int bitmapHeight, int lineSize, int yoriginAtTop, IntPtr bitmapImage);

		/**************************************
		* Training
		***************************************/
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerTrainCharacter(IntPtr worker, IntPtr bitmapHandle, int charNumber, int adaptiveTrain);

		/// <summary>
		/// The training calls pass adaptiveTrain as an int, not a bool, so the caller supplies the
		/// numeric flag directly.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerTrainAccent(IntPtr worker, IntPtr bitmapHandle, int charNumber, int adaptiveTrain);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerTrainCluster(IntPtr worker, IntPtr bitmapHandle, int charNumber, int adaptiveTrain);

		/// <summary>
		/// Returns a count through the out parameter in addition to the int status.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerClusterCharacter(IntPtr worker, IntPtr bitmapHandle, out int count);
	#endregion
	#region Field_Settings
		// Field Settings
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetArea(IntPtr worker, out int left, out int top, out int right, out int bottom);

		/// <summary>
		/// Coordinates go in as left, top, right, bottom, the same order in which WorkerGetArea
		/// returns them.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetArea(IntPtr worker, int left, int top, int right, int bottom);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetMinimumCharacterConfidence(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetMinimumCharacterConfidence(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetRejectCharacter(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetRejectCharacter(IntPtr worker, int value);

		/// <summary>
		/// A bool out parameter without MarshalAs is marshaled as a 4-byte Win32 BOOL by default.
		/// That is the same layout the explicitly attributed bools further down use.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerCharacterSetIsKnown(IntPtr worker, out bool flag);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetCharacterSetType(IntPtr worker, out int value);

		/// <summary>
		/// The LPWStr attribute matches what CharSet.Unicode already implies for this string
		/// parameter.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerCharacterSetIsContained(IntPtr worker, [MarshalAs(UnmanagedType.LPWStr)] string data, out bool flag);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetCharacterSetString(IntPtr worker, [MarshalAs(UnmanagedType.LPWStr)] string value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetCharacterSetLong(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetCharacterSetLanguage(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetCharacterSetLanguage(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationSplitOverlappingChars(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] out bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationSplitOverlappingChars(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationSplitMergedChars(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] out bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationSplitMergedChars(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationDetectSpaces(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] out bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationDetectSpaces(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationMultipleTextLines(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] out bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationMultipleTextLines(IntPtr worker, [MarshalAs(UnmanagedType.Bool)] bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationMaximumBlobSize(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationMaximumBlobSize(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationMinimumTextLineHeight(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationMinimumTextLineHeight(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationCharacterBaseline(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationCharacterBaseline(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetSegmentationCharacterAscenderHeight(IntPtr worker, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetSegmentationCharacterAscenderHeight(IntPtr worker, int value);

		/// <summary>
		/// Returns the rectangle in the same four-value order as the other area getters.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetTextBlockArea(IntPtr worker, out int left, out int top, out int right, out int bottom);
	#endregion
	#region Accessing_analyzed_Results
		/**************************************
		* Accessing the analyzed Results
		***************************************/
		//TextBlock
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetTextBlockNumberTextLines(IntPtr worker, out int value);

		/// <summary>
		/// Results are read through selection state held on the native handle. Select a line here,
		/// and the TextLine getters below, which take no line index, then report on that line.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSelectTextLine(IntPtr worker, int value);

		// TextLine
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetTextLineArea(IntPtr worker, out int left, out int top, out int right, out int bottom);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetTextLineNumberCharacters(IntPtr worker, out int value);

		/// <summary>
		/// The Character getters below take no character index, so they act on whatever this call
		/// selected within the currently selected line.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSelectCharacter(IntPtr worker, int value);
		
		// Character
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetCharacterArea(IntPtr worker, out int left, out int top, out int right, out int bottom);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetCharacterNumberResults(IntPtr worker, out int value);

		/// <summary>
		/// Unlike the area and count getters, the text and confidence getters take an index. The
		/// text comes back as a pointer the caller must convert.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetCharacterText(IntPtr worker, int index, out IntPtr value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetCharacterConfidence(IntPtr worker, int index, out int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetFieldType(IntPtr worker, int value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetFieldType(IntPtr worker, out int value);
	#endregion
	#region Data_Validation
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetRegularExpression(IntPtr worker, string value);

		/// <summary>
		/// Pointer-out again: the expression is returned as an IntPtr for the caller to turn into a
		/// string.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetRegularExpression(IntPtr worker, out IntPtr value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerDataValidationListAddEntry(IntPtr worker, string value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerDataValidationListRemoveEntry(IntPtr worker, string value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerDataValidationListClear(IntPtr worker);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerDataValidationListCount(IntPtr worker, out int value);

		/// <summary>
		/// Takes an index and returns the entry as a pointer; WorkerDataValidationListCount gives
		/// the number of entries present.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerDataValidationListGetAt(IntPtr worker, int index, out IntPtr value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetTextBlockFieldType(IntPtr worker, out int type);
	#endregion
	#region Field_Level_Data_Validation
		/// <summary>
		/// Each call is keyed by the fieldType integer, so one expression can be held per field
		/// type. WorkerClearFieldRegularExpression takes the same key.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerSetFieldRegularExpression(IntPtr worker, int fieldType, string regularExpressionString);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm", CharSet=CharSet.Unicode)]
		internal static extern int WorkerGetFieldRegularExpression(IntPtr worker, int fieldType, out IntPtr value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerClearFieldRegularExpression(IntPtr worker, int fieldType);

		/// <summary>
		/// This bool has no MarshalAs, so it goes to the native side as a 4-byte BOOL.
		/// </summary>
		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerSetRegularExpressionCaseInSensitivity(IntPtr worker, bool value);

		[DllImport("Drarivan.SmartZoneICR5.Common.5.0.0.34.ssm")]
		internal static extern int WorkerGetRegularExpressionCaseInSensitivity(IntPtr worker, out bool value);
	#endregion
		#endregion
		#region C#_Infrastructure

		#region Statics
		/// <summary>
		/// Number of AcquireWorker calls not yet balanced by ReleaseWorker while the library is
		/// loaded.
		/// </summary>
		static private int instanceRefCount = 0;
		/// <summary>
		/// True from the first successful load until the release that drops the count to zero. It
		/// is read without the lock by IsWorkerInitialized.
		/// </summary>
		private static bool libraryLoadedSuccessfully = false;
		/// <summary>
		/// Kept so that ReleaseWorker can terminate the same loader that AcquireWorker initialized.
		/// </summary>
		private static WorkerLoader libLoader = null;


		/// <summary>
		/// Its result is the first argument to WorkerLoaderInitialize.
		/// </summary>
		static private string GetPathToExtractTo() {
			return ResourceStrings.GetString(4383);
		}

		/// <summary>
		/// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so each bitness picks its
		/// own resource string.
		/// </summary>
		static private string GetLibraryNameFromEmbeddedName() {
			if (IntPtr.Size == 8)
				return ResourceStrings.GetString(4468);
			else
				return ResourceStrings.GetString(4608);
		}
	
		internal static void AcquireWorker()
		{
			// Locking on the type object serializes AcquireWorker and ReleaseWorker across all
			// threads, so two first callers cannot both build a loader.
			lock (typeof(SmartZoneNative))
			{
				// The count is raised before loading, so a failure below must undo it in each
				// catch.
				int tempRefCount = Interlocked.Increment(ref instanceRefCount);
				try {
					// Only the caller that finds no loaded library builds a loader. Later callers
					// just add to the count.
					if (!libraryLoadedSuccessfully) {
						libLoader = new WorkerLoader();
						// The library name depends on process bitness through
						// GetLibraryNameFromEmbeddedName.
						bool retVal = libLoader.WorkerLoaderInitialize(GetPathToExtractTo(),ResourceStrings.GetString(4744),GetLibraryNameFromEmbeddedName());

						// Set only after WorkerLoaderInitialize returns without throwing. A throw
						// leaves the flag false, so the next AcquireWorker creates a fresh loader
						// and tries again.
						libraryLoadedSuccessfully = true;
					}
				}
				catch( Drarivan.Loader.Net.WorkerLoaderException loaderException )
				{
					// Undoes the increment so that a failed acquire leaves the count where it was.
					int tempRef = Interlocked.Decrement(ref instanceRefCount);
					// If the file at the loader's extraction path exists, an InternalException
					// carrying a resource message is thrown in place of the loader exception.
					// Otherwise the loader exception propagates.
					if( System.IO.File.Exists( libLoader.GetExtractionNameAndPath() ) )
					{
						throw new Drarivan.SmartZoneICRSdk.InternalException(ResourceStrings.GetString(4821));
					}

					throw loaderException;
				}
				catch( System.Exception exception )
				{
					// Any other failure also restores the count before rethrowing.
					int tempRef = Interlocked.Decrement(ref instanceRefCount);
					throw exception;
				}
			}
		}

		internal static void ReleaseWorker()
		{
			// Uses the same lock as AcquireWorker, so a release cannot interleave with a load.
			lock (typeof(SmartZoneNative))
			{
				// The count is decremented only while the library is loaded. For example, two
				// AcquireWorker calls give a count of 2 and a single load. The first ReleaseWorker
				// drops it to 1 and keeps the library; the second drops it to 0 and unloads it.
				if (libraryLoadedSuccessfully)
					if (Interlocked.Decrement(ref instanceRefCount) == 0) 
					{
						// Terminating the loader and clearing the flag means the next
						// AcquireWorker loads the library again from scratch.
						bool retVal = libLoader.WorkerLoaderTerminate();
						libraryLoadedSuccessfully = false;
					}
			}
		}


		/// <summary>
		/// Reports only the flag. It takes no lock, so the answer can change as soon as another
		/// thread acquires or releases.
		/// </summary>
		internal static bool IsWorkerInitialized() {
			return libraryLoadedSuccessfully;
		}
		#endregion

		#endregion
	}
}
