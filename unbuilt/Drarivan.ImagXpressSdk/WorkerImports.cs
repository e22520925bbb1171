/*
 * Binds managed code to one native image library and controls when that library is set up and torn
 * down. Nearly all members are extern P/Invoke stubs with no managed body. They connect through
 * the handles they exchange: IX_WrkrInit yields a workspace pointer, IX_CreateImageBuffer an image
 * id and pointer, the two view initializers a view pointer, and IX_ProcessorInit a processor id,
 * and each of these is passed on to many other imports. The managed code at the end shares a lock,
 * a call counter and a loaded flag. The first load call sets the library up, and the unload call
 * that brings the counter back to zero tears it down.
 */
using System;
using Drarivan.Loader.Net;
using System.Drawing;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;

namespace Drarivan.ImagXpressSdk
{
	/// <summary>
	/// SuppressUnmanagedCodeSecurity drops the per-call stack walk that .NET Framework code access
	/// security runs for unmanaged code permission, so each of the many small calls below is
	/// checked only against its immediate caller at link time. Every member is declared internal,
	/// so although the class is public, the imports are reachable only from inside this assembly.
	/// </summary>
	[SuppressUnmanagedCodeSecurity()]
	public class WorkerImports
	{
		#region Member Variables
		/// <summary>
		/// Counts LoadWorkerDllFromResource calls not yet matched by an UnloadWorkerDll call. It
		/// goes up on every load call, including those made while the library is already set up,
		/// and comes back down when a load attempt throws. Trace: two callers load (0 → 1 → 2, with
		/// setup only on the first), the first unload gives 1 and leaves the library in place, and
		/// the second gives 0 and triggers WorkerLoaderTerminate.
		/// </summary>
		private static int _Instance = 0;
		/// <summary>
		/// True from the moment WorkerLoaderInitialize returns without throwing until
		/// UnloadWorkerDll brings the count to zero. A first load attempt that throws leaves it
		/// false, so the next load call builds a fresh WorkerLoader and tries again. While it is
		/// false, UnloadWorkerDll does not touch the count at all.
		/// </summary>
		private static bool workerDllLoaded = false;
		/// <summary>
		/// Identifier handed to WorkerLoaderInitialize together with the file name and the embedded
		/// resource name. Nothing else in this class reads it, and its contents are opaque to this
		/// code.
		/// </summary>
		private const string ImagXGuid = "{DC85AB9B-EDDC-44FE-A8D9-A8D270F38C98}";
        /// <summary>
        /// Declared internal static readonly rather than const, so other types in the assembly read
        /// the value at run time instead of having it copied into their own compiled code. Nothing
        /// in this class reads it.
        /// </summary>
        internal static readonly string ProfessionalEdition = "701";
        /// <summary>
        /// Created inside the lock by the load call that finds the flag false. It is then kept for
        /// WorkerLoaderTerminate in UnloadWorkerDll and for the extraction path lookup in the load
        /// error handler. A load retry after a failure replaces it with a new instance.
        /// </summary>
        private static WorkerLoader workerLoader;


        #endregion //Member Variables

        #region ImageBuffer Import Functions

        /// <summary>
        /// Starts an image buffer from a workspace pointer and returns two handles through out
        /// parameters. The integer id is what IX_GetImageBuffer, IX_ReleaseImageBuffer,
        /// IX_DeleteImageBuffer, PS_SetViewBufferID and PS_SetProcessBufferID take. The pointer is
        /// what the property, load, save, tag and processing imports take. Both come back as raw
        /// values with no wrapper, so nothing frees the buffer when the managed caller goes away.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CreateImageBuffer")]
        internal static extern Result IX_CreateImageBuffer(IntPtr workspacePointer, out int imageId, out IntPtr imagePointer);

        /// <summary>
        /// Maps an id back to a pointer. This lets code that kept only the id, such as one read
        /// back with PS_GetViewBufferID or PS_GetProcessBufferID, reach the pointer-based imports.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageBuffer")]
        internal static extern Result IX_GetImageBuffer(int imageId, out IntPtr imagePointer);

        /// <summary>
        /// The teardown imports split by key. IX_ReleaseImageBuffer and IX_DeleteImageBuffer take
        /// the integer id from IX_CreateImageBuffer, while IX_DisposeImageBuffer and
        /// IX_ReleaseImageBufferDelegates take the pointer. The compiler keeps the two apart
        /// because one is int and the other IntPtr, but nothing at this boundary checks that either
        /// still refers to a live buffer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ReleaseImageBuffer")]
        internal static extern Result IX_ReleaseImageBuffer(int imageId);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DeleteImageBuffer")]
        internal static extern Result IX_DeleteImageBuffer(int imageId);

        /// <summary>
        /// Pointer-keyed teardown: unlike the two calls above, it takes the value
        /// IX_CreateImageBuffer returned through imagePointer, not the integer id.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DisposeImageBuffer")]
        internal static extern Result IX_DisposeImageBuffer(System.IntPtr imagePointer);

        /// <summary>
        /// The callback arrives as a bare IntPtr, so it must already have been turned into a
        /// function pointer, for example with Marshal.GetFunctionPointerForDelegate. In that form
        /// the marshaler holds no reference to the delegate. The managed side must keep the
        /// delegate object reachable for as long as native code may call through the pointer, or
        /// the garbage collector can reclaim it and leave a dangling callback.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RegisterImageBufferEventDelegate")]
        internal static extern Result IX_RegisterImageBufferEventDelegate(System.IntPtr imagePointer, System.IntPtr eventDelegatePtr);

        /// <summary>
        /// Same IntPtr callback contract as IX_RegisterImageBufferEventDelegate: the delegate
        /// behind imageChangedDelegatePtr has to stay referenced while native code can still invoke
        /// it. IX_ReleaseImageBufferDelegates is the import here that takes the same image pointer
        /// for undoing these registrations.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RegisterImageBufferChangedDelegate")]
        internal static extern Result IX_RegisterImageBufferChangedDelegate(System.IntPtr imagePointer, System.IntPtr imageChangedDelegatePtr);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ReleaseImageBufferDelegates")]
        internal static extern Result IX_ReleaseImageBufferDelegates(System.IntPtr imagePointer);

        /// <summary>
        /// Unlike the two registrations above, this one takes a delegate type directly, so the
        /// marshaler builds the native thunk itself during the call. That thunk stays valid only
        /// while the delegate object is alive. A delegate created inline in the call expression and
        /// stored nowhere can be collected after the call returns, while native code still holds
        /// the thunk.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RegisterViewDelegate")]
        internal static extern Result IX_RegisterViewDelegate(IntPtr imagePointer, ImageXView.ImageXViewEventsDelegate eventDelegate);

        /// <summary>
        /// Takes only the image pointer and returns a Result. The automatic counterpart is the flag
        /// read and written by IX_GetImageAutoInvalidate and IX_SetImageAutoInvalidate, which take
        /// the same pointer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_InvalidateImageBuffer")]
        internal static extern Result IX_InvalidateImageBuffer(System.IntPtr imagePointer);
        

        #endregion // ImageBuffer Import Functions

        #region ImageBufferProperties Import Functions
        //process imageproperties
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetProgressEnabled")]
        internal static extern Result IX_GetProgressEnabled(System.IntPtr workspacePointer, out bool enabled);
        /// <summary>
        /// bool parameters here use the default P/Invoke bool marshaling, a 4-byte Win32 BOOL.
        /// false crosses as 0 and true as 1; on the way back, any nonzero value becomes true. The
        /// native side therefore reads and writes a 32-bit value, not a one-byte C++ bool.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetProgressEnabled")]
        internal static extern Result IX_SetProgressEnabled(System.IntPtr workspacePointer, bool enabled);
        /// <summary>
        /// The progress and image-status imports take the workspace pointer from IX_WrkrInit rather
        /// than an image pointer, so they are keyed by the workspace. From IX_GetImageWidth onward,
        /// the imports in this region take an image pointer instead.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetProgressPercent")]
        internal static extern Result IX_GetProgressPercent(System.IntPtr workspacePointer, out int percent);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetProgressPercent")]
        internal static extern Result IX_SetProgressPercent(System.IntPtr workspacePointer, int percent);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageStatusEnabled")]
        internal static extern Result IX_GetImageStatusEnabled(System.IntPtr workspacePointer, out bool enabled);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetImageStatusEnabled")]
        internal static extern Result IX_SetImageStatusEnabled(System.IntPtr workspacePointer, bool enabled);
        /// <summary>
        /// Each per-image getter returns a Result and delivers its value through an out parameter.
        /// The Result is therefore the signal for whether the out value is meaningful, and callers
        /// check it before using the width, height or other value.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageWidth")]
        internal static extern Result IX_GetImageWidth(System.IntPtr imagePointer, out int width);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageHeight")]
        internal static extern Result IX_GetImageHeight(System.IntPtr imagePointer, out int height);
        /// <summary>
        /// Fetches width and height together in one native call, where IX_GetImageWidth and
        /// IX_GetImageHeight need two.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageDimensions")]
        internal static extern Result IX_GetImageDimensions(System.IntPtr imagePointer, out int width, out int height);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageBitsPerPixel")]
        internal static extern Result IX_GetImageBitsPerPixel(System.IntPtr imagePointer, out int bitsPerPixel);
        /// <summary>
        /// Rows can carry padding, so this value, not width × bitsPerPixel / 8, is the distance
        /// between row starts when walking pixel memory. It is also what to pass as Stride to
        /// IX_LoadBitmap, IX_ColorJoin or IX_AlphaAdd. Example: for a 24-bit image 101 pixels wide,
        /// the pixel bytes per row are 101 × 24 / 8 = 303. A stride read here may be larger, and
        /// only this value tells the caller by how much.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageStride")]
        internal static extern Result IX_GetImageStride(System.IntPtr imagePointer, out int stride);
        /// <summary>
        /// The description structure travels by ref, so the caller's instance is passed in and
        /// whatever the native side writes lands back in it. The same structure type is filled by
        /// IX_QueryFile and IX_QueryBufferPtr, which take the workspace pointer instead of an image
        /// pointer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageDescription")]
        internal static extern Result IX_GetImageDescription(System.IntPtr imagePointer, ref ImageXDataStructure imageDescriptor);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageFileSize")]
        internal static extern Result IX_GetImageFileSize(System.IntPtr imagePointer, out int fileSize);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetImageAutoInvalidate")]
        internal static extern Result IX_GetImageAutoInvalidate(System.IntPtr imagePointer, out bool autoInvalidate);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetImageAutoInvalidate")]
        internal static extern Result IX_SetImageAutoInvalidate(System.IntPtr imagePointer, bool autoInvalidate);
        /// <summary>
        /// Undo is keyed by the image pointer: IX_SetUndoEnabled switches it and IX_GetUndoEnabled
        /// reads the flag. IX_Undo takes nothing but the pointer, so which step it reverts is
        /// decided entirely on the native side.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetUndoEnabled")]
        internal static extern Result IX_GetUndoEnabled(System.IntPtr imagePointer, out bool undoEnabled);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetUndoEnabled")]
        internal static extern Result IX_SetUndoEnabled(System.IntPtr imagePointer, bool undoEnabled);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Undo")]
        internal static extern Result IX_Undo(System.IntPtr imagePointer);
        /// <summary>
        /// Colors cross as a plain int named win32Color. ColorTranslator.ToWin32 and FromWin32 are
        /// the framework conversions for that packing, which puts red in the low byte. Pure red
        /// converts to 255 (0x0000FF), whereas Color.Red.ToArgb() gives 0xFFFF0000, so passing an
        /// ARGB value here would give the wrong color.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetPaletteColor")]
        internal static extern Result IX_GetPaletteColor(System.IntPtr imagePointer, int nPalIndex, out int win32Color);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetPaletteColor")]
        internal static extern Result IX_SetPaletteColor(System.IntPtr imagePointer, int nPalIndex, int win32Color);
        /// <summary>
        /// Returns the palette size that nPalIndex in IX_GetPaletteColor and IX_SetPaletteColor can
        /// be checked against before crossing into native code.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetNumberPaletteEntries")]
        internal static extern Result IX_GetNumberPaletteEntries(System.IntPtr imagePointer, out int numEntries);
        /// <summary>
        /// Declared with CharSet.Ansi, so the comment text is converted to the system ANSI code
        /// page before the call. Characters that code page lacks are best-fit mapped or replaced,
        /// so text read back through IX_GetJpegCmt can differ from what was added.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_JpegCmtAdd", CharSet = CharSet.Ansi)]
        internal static extern Result IX_JpegCmtAdd(System.IntPtr imagePointer, int nCommentNbr, string pszData);
        /// <summary>
        /// Comments are addressed by the integer nCommentNbr in IX_JpegCmtAdd, IX_GetJpegCmt and
        /// IX_JpegCmtDelete. This count is the bound for a loop over them.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetJpgCmtCount")]
        internal static extern Result IX_GetJpgCmtCount(System.IntPtr imagePointer, out int pCount);
        /// <summary>
        /// The text comes back as a raw IntPtr. CharSet has no effect on an IntPtr parameter, so
        /// turning the pointer into a managed string and releasing the native memory are left to
        /// the caller of this import.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetJpegCmt", CharSet = CharSet.Unicode)]
        internal static extern Result IX_GetJpegCmt(System.IntPtr imagePointer, int nCommentNbr, out System.IntPtr pbstrData);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_JpegCmtDelete")]
        internal static extern Result IX_JpegCmtDelete(System.IntPtr imagePointer, int nCommentNbr);
        /// <summary>
        /// The getter uses out, so the caller's structure is not sent in and only the native result
        /// comes back. The setter uses ref, so the caller's values are sent in, and any changes the
        /// native side makes are visible afterwards.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetResolution")]
        internal static extern Result IX_GetResolution(IntPtr imagePointer, out ResolutionData resolution);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetResolution")]
        internal static extern Result IX_SetResolution(IntPtr imagePointer, ref ResolutionData resolution);
        #endregion // ImageBufferProperties Import Functions

        #region LoadSave Import Functions

        /// <summary>
        /// CharSet.Unicode sends the path as UTF-16, so file names with characters outside the ANSI
        /// code page reach the native side intact. pageNumber picks the page in multi-page files.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadFile", CharSet = CharSet.Unicode)]
        internal static extern Result IX_LoadFile(IntPtr imagePointer, string filename, int pageNumber);

        /// <summary>
        /// Twelve option structures are passed by ref and matched by position: internet options,
        /// general load options, then one per format. All twelve must be supplied on every call,
        /// even for formats that do not apply to the file. The order must match the native
        /// parameter list exactly, because marshaling pairs arguments by position, not by name.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadFileWithOptions", CharSet = CharSet.Unicode)]
        internal static extern Result IX_LoadFileWithOptions(IntPtr imagePointer, string filename, int nPageNumber,
            ref InternetOptionsData internetOptions,
            ref LoadOptionsData loadOptions,
            ref LoadOptionsJpegData jpegOptions,
            ref LoadOptionsMetafileData metafileOptions,
            ref LoadOptionsPdfData pdfOptions,
            ref LoadOptionsPicData picOptions,
            ref LoadOptionsRawData rawOptions,
            ref LoadOptionsTiffData tiffOptions,
            ref LoadOptionsJbig2Data jbig2Options,
			ref LoadOptionsCadData cadOptions,
            ref LoadOptionsJpegXRData jpegXROptions,
            ref LoadOptionsCameraRawData cameraRawOptions);

        /// <summary>
        /// hdib is an existing native DIB handle passed by value. method is a plain int; IX_GetDib
        /// takes an int of the same name for the opposite direction.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadHDib")]
        internal static extern Result IX_LoadHDib(IntPtr imagePointer, IntPtr hdib, int method);

        /// <summary>
        /// IX_LoadHBitmap and IX_SetHBitmap take the same three arguments, so only the entry point
        /// tells them apart. Both receive the bitmap and palette handles as raw values with no
        /// wrapper.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadHBitmap")]
        internal static extern Result IX_LoadHBitmap(IntPtr imagePointer, IntPtr hbitmap, IntPtr hPalette);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetHBitmap")]
        internal static extern Result IX_SetHBitmap(IntPtr imagePointer, IntPtr hbitmap, IntPtr hPalette);

        /// <summary>
        /// A byte[] is blittable, so the marshaler pins it and passes its address, with no copy.
        /// With [In, Out], any bytes the native side writes are visible in the caller's array
        /// afterwards. Native code sees only that address plus length, so length must not exceed
        /// buffer.Length.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadBuffer")]
        internal static extern Result IX_LoadBuffer(IntPtr imagePointer, [In, Out] byte[] buffer, int length, int pageNumber);

        /// <summary>
        /// Same option list and order as IX_LoadFileWithOptions minus the internet options, giving
        /// eleven structures. The byte source works as in IX_LoadBuffer: a pinned array whose
        /// length argument must not exceed buffer.Length.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadBufferWithOptions")]
        internal static extern Result IX_LoadBufferWithOptions(IntPtr imagePointer, [In, Out] byte[] buffer, int length, int pageNumber,
            ref LoadOptionsData loadOptions,
            ref LoadOptionsJpegData jpegOptions,
            ref LoadOptionsMetafileData metafileOptions,
            ref LoadOptionsPdfData pdfOptions,
            ref LoadOptionsPicData picOptions,
            ref LoadOptionsRawData rawOptions,
            ref LoadOptionsTiffData tiffOptions,
            ref LoadOptionsJbig2Data jbig2Options,
			ref LoadOptionsCadData cadOptions,
            ref LoadOptionsJpegXRData jpegXROptions,
            ref LoadOptionsCameraRawData cameraRawOptions);


        /// <summary>
        /// Takes no source argument. The bytes for a callback load are supplied under the same
        /// image pointer by IX_WriteCallbackData, the import here that pushes data in that way.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadFromCallback")]
        internal static extern Result IX_LoadFromCallback(IntPtr imagePointer, int pageNumber);

        /// <summary>
        /// Same eleven option structures as IX_LoadBufferWithOptions, in the same order, with no
        /// source argument.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadFromCallbackWithOptions")]
        internal static extern Result IX_LoadFromCallbackWithOptions(IntPtr imagePointer, int pageNumber,
            ref LoadOptionsData loadOptions,
            ref LoadOptionsJpegData jpegOptions,
            ref LoadOptionsMetafileData metafileOptions,
            ref LoadOptionsPdfData pdfOptions,
            ref LoadOptionsPicData picOptions,
            ref LoadOptionsRawData rawOptions,
            ref LoadOptionsTiffData tiffOptions,
            ref LoadOptionsJbig2Data jbig2Options,
			ref LoadOptionsCadData cadOptions,
            ref LoadOptionsJpegXRData jpegXROptions,
            ref LoadOptionsCameraRawData cameraRawOptions);

        /// <summary>
        /// Hands length bytes from a pinned buffer to the native side for the given image pointer.
        /// As with the load buffer imports, native code sees only the address plus length, so
        /// length must not exceed buffer.Length.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_WriteCallbackData")]
        internal static extern Result IX_WriteCallbackData(IntPtr imagePointer, [In, Out] byte[] buffer, int length);

        /// <summary>
        /// Argument order puts Height before Width, and swapping them compiles silently because
        /// both are int. pPixels must point at memory that stays valid and unmoved for the whole
        /// call. The [In] palette is copied or pinned one way only, and colorCount must not exceed
        /// palette.Length, since native code receives only the array address. Example: 8-bit 640 ×
        /// 480 data gives Height 480, Width 640, Stride 640, BitDepth 8, and a 256-entry palette
        /// with colorCount 256.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LoadBitmap")]
        internal static extern Result IX_LoadBitmap(IntPtr imagePointer, IntPtr pPixels, int Height, int Width, int Stride, int BitDepth, [In] int[] palette, int colorCount);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Cancel")]
        internal static extern Result IX_Cancel(System.IntPtr imagePointer);

        /// <summary>
        /// The CAD imports form a sequence keyed by the image pointer. The open calls take the file
        /// name, the view calls take no file name, so what they render comes from state held behind
        /// that pointer, and IX_CadClose takes only the pointer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CadOpenWithOptions", CharSet = CharSet.Unicode)]
        internal static extern Result IX_CadOpenWithOptions(IntPtr imagePointer, string filename, 
            ref InternetOptionsData internetOptions,
            ref LoadOptionsData loadOptions,
            ref LoadOptionsCadData cadOptions);
			
	/// <summary>
	/// String is the System alias for string; with CharSet.Unicode the name crosses as UTF-16, as
	/// in IX_CadOpenWithOptions.
	/// </summary>
	[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CadOpen", CharSet = CharSet.Unicode)]
        internal static extern Result IX_CadOpen(System.IntPtr imagePointer, String filename);

        /// <summary>
        /// Takes only the general load options and the CAD options, with no internet options and no
        /// file name.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CadViewWithOptions")]
        internal static extern Result IX_CadViewWithOptions(IntPtr imagePointer, ref LoadOptionsData loadOptions, ref LoadOptionsCadData cadOptions);
			
	[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CadView")]
        internal static extern Result IX_CadView(System.IntPtr imagePointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CadClose")]
        internal static extern Result IX_CadClose(System.IntPtr imagePointer);

        /// <summary>
        /// Even the plain save takes one options structure by ref, the annotation options. A caller
        /// with no annotation settings still has to pass an initialized SaveOptionsAnnotationsData.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SaveFile", CharSet = CharSet.Unicode)]
        internal static extern Result IX_SaveFile(IntPtr imagePointer, string filename, ref SaveOptionsAnnotationsData annotationOptions);

        /// <summary>
        /// Twenty option structures are passed by ref and matched by position: internet options,
        /// general save options and annotations, then one per format. Every one must be supplied on
        /// each call. Adding a format structure means changing this declaration and the native
        /// parameter list together, in the same position.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SaveFileWithOptions", CharSet = CharSet.Unicode)]
        internal static extern Result IX_SaveFileWithOptions(IntPtr imagePointer, string filename, 
            ref InternetOptionsData internetOptions,
            ref SaveOptionsData saveOptions,
            ref SaveOptionsAnnotationsData annotationOptions,
            ref SaveOptionsExifData exifOptions,
            ref SaveOptionsGifData gifOptions,
            ref SaveOptionsJlsData jlsOptions,
			ref SaveOptionsJp2Data jp2Options,
            ref SaveOptionsJpegData jpegOptions,
            ref SaveOptionsLjpData ljpOptions,
            ref SaveOptionsPdfData pdfOptions,
            ref SaveOptionsPngData pngOptions,
            ref SaveOptionsTiffData tiffOptions,
            ref SaveOptionsWsqData wsqOptions,
            ref SaveOptionsJbig2Data jbig2Options,
            ref SaveOptionsPicData picOptions,
            ref SaveOptionsDcxData dcxOptions,
            ref SaveOptionsIconData iconOptions,
            ref SaveOptionsJpegXRData jpegXROptions,
            ref SaveOptionsModcaData modcaOptions,
            ref SaveOptionsBmpData BmpOptions);


        /// <summary>
        /// The DIB handle comes back as a bare IntPtr with no SafeHandle wrapper, so nothing frees
        /// it automatically. IX_DisposeHDIB is the import here that takes a DIB handle back.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetDib")]
        internal static extern Result IX_GetDib(IntPtr imagePointer, out IntPtr hDib, int method);

        /// <summary>
        /// bRelease crosses as a 4-byte BOOL. The returned HBITMAP is a bare IntPtr, and
        /// IX_DisposeGDIResource is the import here that takes a GDI object handle.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetHBitmap")]
        internal static extern Result IX_GetHBitmap(IntPtr imagePointer, out IntPtr hBitmap, bool bRelease);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DisposeGDIResource")]
        internal static extern Result IX_DisposeGDIResource(IntPtr gdiObject);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DisposeHDIB")]
        internal static extern Result IX_DisposeHDIB(IntPtr hDib);

        /// <summary>
        /// Takes the workspace pointer, not an image pointer, and fills the description and load
        /// options by ref. The SafeCadHandle is also passed by ref, so the handle object the caller
        /// holds may be replaced by one the marshaler creates around the native value.
        /// IX_QueryFile, IX_QueryBufferPtr and IX_NewCadObject are the three imports that take a
        /// SafeCadHandle; the other CAD imports below take its raw IntPtr.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_QueryFile", CharSet = CharSet.Unicode)]
        internal static extern Result IX_QueryFile(System.IntPtr workspacePointer, string filename, int pageNumber, 
			ref ImageXDataStructure imageXData, ref LoadOptionsData loadOptions, ref SafeCadHandle CadData);

        /// <summary>
        /// Counts pages through an image pointer. IX_NumPages instead asks about a file by name
        /// through the workspace pointer, with no image buffer involved.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetPages")]
        internal static extern Result IX_GetPages(System.IntPtr imagePointer, out int pageCount);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_NumPages", CharSet = CharSet.Unicode)]
        internal static extern Result IX_NumPages(System.IntPtr workspacePointer, string filename, out int pageCount);

        /// <summary>
        /// Buffer counterpart of IX_QueryFile, with the same workspace key and the same three
        /// by-ref outputs. The bytes are given as a pinned array plus nBufferSize, which must not
        /// exceed bufferPointer.Length.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_QueryBufferPtr")]
        internal static extern Result IX_QueryBufferPtr(System.IntPtr workspacePointer, [In, Out] byte[] bufferPointer, int nBufferSize, int pageNumber, 
			ref ImageXDataStructure imageXData, ref LoadOptionsData loadOptions, ref SafeCadHandle CadData);

        /// <summary>
        /// The reliability contract (WillNotCorruptState, MayFail) declares that this call may fail
        /// but will not corrupt state. That is the promise the runtime asks for before a method is
        /// called inside a constrained execution region, such as SafeHandle release code. The bool
        /// return is a 4-byte BOOL.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CloseCadData")]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.MayFail)]
        internal static extern bool IX_CloseCadData(IntPtr cadData);

        /// <summary>
        /// Apart from IX_NewCadObject, the CAD imports from here to IX_SetCadLayer take the raw
        /// IntPtr of a CAD handle and return void. They report no status, so a bad handle or index
        /// is not signalled through these signatures.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetCadLayoutToRender")]
        internal static extern void IX_SetCadLayoutToRender(IntPtr cadData, int newVal);

        /// <summary>
        /// Reports five values through out ints in one call. CadLayersCount and CadLayoutCount give
        /// the ranges to walk with IX_QueryCadLayer and IX_QueryCadLayout.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_QueryCadFormat")]
        internal static extern void IX_QueryCadFormat(IntPtr cadData, out int CadFileType, out int CadVersion, out int CadLayersCount, out int CadLayoutCount, out int CadCurrentLayout);

        /// <summary>
        /// The two text outputs are BSTRs: the marshaler converts each into a managed string and
        /// frees the native BSTR with SysFreeString, so they need no manual cleanup. The five flags
        /// are 4-byte BOOLs. LayerIndex is walked using CadLayersCount from IX_QueryCadFormat.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_QueryCadLayer", CharSet = CharSet.Unicode)]
        internal static extern void IX_QueryCadLayer(IntPtr cadData, int LayerIndex, [MarshalAs(UnmanagedType.BStr)] out String LayerName, [MarshalAs(UnmanagedType.BStr)] out String LayerDescription, out bool Frozen, out bool InUse, out bool Locked, out bool Plottable, out bool On);

        /// <summary>
        /// Width and Height come back as doubles, with CadUnits alongside as a plain int. The two
        /// sizes are only meaningful together with that unit value.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_QueryCadLayout", CharSet = CharSet.Unicode)]
        internal static extern void IX_QueryCadLayout(IntPtr cadData, int LayoutIndex, [MarshalAs(UnmanagedType.BStr)] out String LayoutName, out double Width, out double Height, out int CadUnits);

        /// <summary>
        /// Builds a CAD object from plain int settings and returns it through the by-ref
        /// SafeCadHandle. Entries are then filled one index at a time with IX_SetCadLayout and
        /// IX_SetCadLayer on the handle's raw value. Argument order: layer and layout counts, then
        /// current layout before current layer, then version, file type and units. All are int, so
        /// a swap compiles silently.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_NewCadObject")]
        internal static extern Result IX_NewCadObject(int numLayers, int numLayouts, int currentLayout, int currentLayer, int cadVersion, int cadFileType, int cadUnits, ref SafeCadHandle cadData);

        /// <summary>
        /// A string marked BStr is copied into a newly allocated BSTR for the call and freed by the
        /// marshaler afterwards. The native side therefore has to copy the text if it keeps it.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetCadLayout", CharSet = CharSet.Unicode)]
        internal static extern void IX_SetCadLayout(IntPtr cadData, int LayoutIndex, [MarshalAs(UnmanagedType.BStr)] string LayoutName, double Width, double Height);

        /// <summary>
        /// Mirrors IX_QueryCadLayer in reverse, with the same argument order and the five flags
        /// sent in as 4-byte BOOLs.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetCadLayer", CharSet = CharSet.Unicode)]
        internal static extern void IX_SetCadLayer(IntPtr cadData, int LayerIndex, [MarshalAs(UnmanagedType.BStr)] string LayerName, [MarshalAs(UnmanagedType.BStr)] string LayerDescription, bool Frozen, bool InUse, bool Locked, bool Plottable, bool On);
        #endregion //LoadSave Import Functions

        #region IXEvent Import Functions
        /// <summary>
        /// Event details are read from an opaque event handle into an EventData structure.
        /// IX_ReleaseEvent takes the same handle, so the read comes first.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetEventData")]
        internal static extern Result IX_GetEventData(System.IntPtr hIxEvent, out EventData ixEventData);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ReleaseEvent")]
        internal static extern Result IX_ReleaseEvent(System.IntPtr hIxEvent);
        #endregion //IXEvent Import Functions

        #region PegasusView Import Functions

        /// <summary>
        /// There are two ways to create a view. PS_Initialize takes a license pointer;
        /// IX_ViewInitialize takes the workspace pointer from IX_WrkrInit. Both return the view
        /// pointer through an out parameter and take bAllocateBuffer. That pointer is the
        /// viewPointer or ImagXpressPointer argument of every PS_ import below.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_Initialize")]
        internal static extern Result PS_Initialize(out IntPtr ImagXpressPointer, IntPtr pegLicensePointer, bool bAllocateBuffer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ViewInitialize")]
        internal static extern Result IX_ViewInitialize(out IntPtr ImagXpressPointer, IntPtr workspacePointer, bool bAllocateBuffer);
        
		/// <summary>
		/// PS_ imports that return void, like this one, give no status. The error query for view
		/// calls in this class is PS_GetIXError, which takes the view pointer and a reset flag.
		/// </summary>
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_InitAmbientUserMode")]
        internal static extern void PS_InitAmbientUserMode(System.IntPtr viewPointer, bool bAmbientUserMode);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetAutoClose")]
        internal static extern void PS_SetAutoClose(IntPtr viewPointer, bool autoClose);
        
        /// <summary>
        /// Returns a Result for the view object. PS_DestroyWindow is a separate void call with a
        /// forceDestroy flag, so window and object teardown are two separate entry points.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_Destroy")]
        internal static extern Result PS_Destroy(System.IntPtr ImagXpressPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_DestroyWindow")]
        internal static extern void PS_DestroyWindow(System.IntPtr ImagXpressPointer, bool forceDestroy);
        
        /// <summary>
        /// Attaches a window handle to the view and returns a Result; PS_HWnd reads a window handle
        /// back as a bare IntPtr.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetWindow")]
        internal static extern Result PS_SetWindow(IntPtr ImagXpressPointer, IntPtr windowHandle);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_HWnd")]
        internal static extern System.IntPtr PS_HWnd(IntPtr ImagXpressPointer);
        
        //process buffer

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewBufferID")]
        internal static extern Result PS_SetViewBufferID(IntPtr ImagXpressPointer, int viewImageId);
        
        /// <summary>
        /// Returns the integer buffer id directly, with no Result. IX_GetImageBuffer turns it into
        /// the pointer the property imports need.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewBufferID")]
        internal static extern int PS_GetViewBufferID(IntPtr ImagXpressPointer);

        /// <summary>
        /// A view keeps two buffer ids, one set with PS_SetViewBufferID and one with
        /// PS_SetProcessBufferID. Both are integer ids of the kind IX_CreateImageBuffer returns.
        /// The process-id setter returns void while the view-id setter returns a Result.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetProcessBufferID")]
        internal static extern void PS_SetProcessBufferID(IntPtr ImagXpressPointer, int imageId);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetProcessBufferID")]
        internal static extern int PS_GetProcessBufferID(IntPtr ImagXpressPointer);
        
        //drawing
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_DrawdotNet")]
        internal static extern Result PS_DrawdotNet(System.IntPtr viewPointer, IntPtr paintDC, ref Rectangle boundingRectPointer, ref Rectangle updateRectPointer, bool paintBackground);

        /// <summary>
        /// Both scroll structures travel by ref, the vertical one first, so the native side can
        /// read and update each. The int return comes back directly with no Result.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ResizeForDraw")]
        internal static extern int PS_ResizeForDraw(IntPtr viewPointer, IntPtr hWnd, ref ScrollPropertiesStructure verticalScrollProperties, ref ScrollPropertiesStructure horiztonalScrollProperties);

        /// <summary>
        /// An enum return is marshaled as its underlying integer. A native value outside
        /// RefreshMode's members still casts without error and shows up as an undefined enum value,
        /// so a switch over it needs a default branch.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewRefresh")]
        internal static extern RefreshMode PS_GetViewRefresh(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewRefresh")]
        internal static extern void PS_SetViewRefresh(System.IntPtr viewPointer, RefreshMode value);

        /// <summary>
        /// Auto-size, scroll bars, alignment, border type and display mode cross as 16-bit shorts
        /// rather than as enum types.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetAutoSize")]
        internal static extern System.Int16 PS_GetAutoSize(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetAutoSize")]
        internal static extern Result PS_SetAutoSize(System.IntPtr viewPointer, System.Int16 eAutoSize);
        
        /// <summary>
        /// Zoom is a double in both directions. The setter returns a Result, while the getter
        /// returns the value directly, so a failed read cannot be told apart from a real value
        /// through this signature.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetZoomFactor")]
        internal static extern double PS_GetZoomFactor(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetZoomFactor")]
        internal static extern Result PS_SetZoomFactor(System.IntPtr viewPointer, double zoomFactor);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollBars")]
        internal static extern System.Int16 PS_GetScrollBars(System.IntPtr viewPointer);
        
        /// <summary>
        /// Forwards a raw window message. WParam and LParam are IntPtr, so they keep their full
        /// 8-byte width in 64-bit processes, while Msg stays a 32-bit int as in Win32. The int
        /// return comes back unchanged.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_HandleWindowMsg")]
        internal static extern int PS_HandleWindowMsg(System.IntPtr viewPointer, System.IntPtr hWnd, int Msg, IntPtr WParam, IntPtr LParam);
        
        /// <summary>
        /// Same argument shape as PS_HandleWindowMsg, on a separate entry point for accelerator
        /// keys.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_HandleAccelerator")]
        internal static extern int PS_HandleAccelerator(System.IntPtr viewPointer, System.IntPtr hWnd, int Msg, IntPtr WParam, IntPtr LParam);
        
        /// <summary>
        /// Takes the scroll-bar setting as a 16-bit short and returns a Result, unlike most of the
        /// plain setters around it.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollBars")]
        internal static extern Result PS_SetScrollBars(System.IntPtr viewPointer, System.Int16 scrollBars);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollBarsResetEnabled")]
        internal static extern bool PS_GetScrollBarsResetEnabled(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollBarsResetEnabled")]
        internal static extern void PS_SetScrollBarsResetEnabled(System.IntPtr viewPointer, bool enabled);
        
        /// <summary>
        /// Scroll offsets are plain ints, read and written directly, with no status on either side.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollX")]
        internal static extern int PS_GetScrollX(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollX")]
        internal static extern void PS_SetScrollX(System.IntPtr viewPointer, int scrollX);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollY")]
        internal static extern int PS_GetScrollY(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollY")]
        internal static extern void PS_SetScrollY(System.IntPtr viewPointer, int scrollY);
        
        /// <summary>
        /// Four get/set pairs follow, split by small and large change and by the H and V suffix.
        /// Each is a plain int with a void setter.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollBarSmallChangeH")]
        internal static extern int PS_GetScrollBarSmallChangeH(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollBarSmallChangeH")]
        internal static extern void PS_SetScrollBarSmallChangeH(System.IntPtr viewPointer, int smallChange);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollBarLargeChangeH")]
        internal static extern int PS_GetScrollBarLargeChangeH(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollBarLargeChangeH")]
        internal static extern void PS_SetScrollBarLargeChangeH(System.IntPtr viewPointer, int largeChange);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollBarSmallChangeV")]
        internal static extern int PS_GetScrollBarSmallChangeV(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollBarSmallChangeV")]
        internal static extern void PS_SetScrollBarSmallChangeV(System.IntPtr viewPointer, int smallChange);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetScrollBarLargeChangeV")]
        internal static extern int PS_GetScrollBarLargeChangeV(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetScrollBarLargeChangeV")]
        internal static extern void PS_SetScrollBarLargeChangeV(System.IntPtr viewPointer, int largeChange);

        /// <summary>
        /// Each update takes one ScrollPropertiesStructure by ref, one call per bar. The structure
        /// is the same type PS_ResizeForDraw takes for both bars.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_UpdateVerticalScrollProperties")]
        internal static extern Result IX_UpdateVerticalScrollProperties(System.IntPtr viewPointer, ref ScrollPropertiesStructure scrollProps);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_UpdateHorizontalScrollProperties")]
        internal static extern Result IX_UpdateHorizontalScrollProperties(System.IntPtr viewPointer, ref ScrollPropertiesStructure scrollProps);

        /// <summary>
        /// Brightness and contrast cross as 16-bit shorts. A value cast from int must fit in
        /// −32768..32767 or it wraps in an unchecked context; for example, (short)40000 becomes
        /// −25536.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewBrightness")]
        internal static extern System.Int16 PS_GetViewBrightness(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewBrightness")]
        internal static extern void PS_SetViewBrightness(System.IntPtr viewPointer, System.Int16 brightness);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewContrast")]
        internal static extern System.Int16 PS_GetViewContrast(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewContrast")]
        internal static extern void PS_SetViewContrast(System.IntPtr viewPointer, System.Int16 contrast);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewDithered")]
        internal static extern bool PS_GetViewDithered(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewDithered")]
        internal static extern void PS_SetViewDithered(System.IntPtr viewPointer, bool dithered);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewAntialias")]
        internal static extern bool PS_GetViewAntialias(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewAntialias")]
        internal static extern void PS_SetViewAntialias(System.IntPtr viewPointer, bool antialias);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewProgressive")]
        internal static extern bool PS_GetViewProgressive(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewProgressive")]
        internal static extern void PS_SetViewProgressive(System.IntPtr viewPointer, bool progressive);

        /// <summary>
        /// The aspect values are separate plain ints for X and Y, each with its own void setter.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetAspectX")]
        internal static extern int PS_GetAspectX(System.IntPtr viewPointer);        
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetAspectX")]
        internal static extern void PS_SetAspectX(System.IntPtr viewPointer, int aspectX);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetAspectY")]
        internal static extern int PS_GetAspectY(System.IntPtr viewPointer);        
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetAspectY")]
        internal static extern void PS_SetAspectY(System.IntPtr viewPointer, int aspectY);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewSmoothing")]
        internal static extern bool PS_GetViewSmoothing(System.IntPtr viewPointer);        
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewSmoothing")]
        internal static extern void PS_SetViewSmoothing(System.IntPtr viewPointer, bool smoothing);
        
        /// <summary>
        /// Takes the fit mode as a ZoomToFitType enum, which crosses as its underlying integer, and
        /// returns nothing.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ZoomToFit")]
        internal static extern void PS_ZoomToFit(System.IntPtr viewPointer, ZoomToFitType zoomType);
        
        /// <summary>
        /// Minimum and maximum width and height are four independent int pairs. Nothing at this
        /// boundary keeps a minimum below its maximum.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMinWidth")]
        internal static extern int PS_GetMinWidth(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMinWidth")]
        internal static extern void PS_SetMinWidth(System.IntPtr viewPointer, int minWidth);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMaxWidth")]
        internal static extern int PS_GetMaxWidth(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMaxWidth")]
        internal static extern void PS_SetMaxWidth(System.IntPtr viewPointer, int maxWidth);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMinHeight")]
        internal static extern int PS_GetMinHeight(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMinHeight")]
        internal static extern void PS_SetMinHeight(System.IntPtr viewPointer, int minHeight);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMaxHeight")]
        internal static extern int PS_GetMaxHeight(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMaxHeight")]
        internal static extern void PS_SetMaxHeight(System.IntPtr viewPointer, int maxHeight);
        
        /// <summary>
        /// Horizontal and vertical alignment are separate 16-bit shorts.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetAlignH")]
        internal static extern System.Int16 PS_GetAlignH(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetAlignH")]
        internal static extern void PS_SetAlignH(System.IntPtr viewPointer, System.Int16 alignH);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetAlignV")]
        internal static extern System.Int16 PS_GetAlignV(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetAlignV")]
        internal static extern void PS_SetAlignV(System.IntPtr viewPointer, System.Int16 alignV);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetBorderType")]
        internal static extern System.Int16 PS_GetBorderType(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetBorderType")]
        internal static extern void PS_SetBorderType(System.IntPtr viewPointer, System.Int16 borderType);
        
	/// <summary>
	/// Enabling the context menu returns a Result, while opening and closing it return void.
	/// </summary>
	[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetContextMenuEnabled")]
        internal static extern Result IX_SetContextMenuEnabled(System.IntPtr viewPointer, bool bEnabled);
        
	[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ContextMenuOpen")]
        internal static extern void IX_ContextMenuOpen(System.IntPtr viewPointer);

	[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ContextMenuClose")]
        internal static extern void IX_ContextMenuClose(System.IntPtr viewPointer);

        /// <summary>
        /// Mixes the two key kinds: the view pointer selects the view, and imageId is an integer
        /// buffer id of the kind IX_CreateImageBuffer returns, not an image pointer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ShowImageInfo")]
        internal static extern void PS_ShowImageInfo(System.IntPtr viewPointer, int imageId);

        //toolbar
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetRequireToolbar")]
        internal static extern bool PS_GetRequireToolbar(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetRequireToolbar")]
        internal static extern void PS_SetRequireToolbar(System.IntPtr viewPointer, bool newVal);
        
        /// <summary>
        /// Returns the toolbar's window handle as a bare IntPtr, alongside the view's own handle
        /// from PS_HWnd.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarHwnd")]
        internal static extern System.IntPtr PS_ToolbarHwnd(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolbarEnabled")]
        internal static extern bool PS_GetToolbarEnabled(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetToolbarEnabled")]
        internal static extern void PS_SetToolbarEnabled(System.IntPtr viewPointer, bool bEnable);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolbarVisible")]
        internal static extern bool PS_GetToolbarVisible(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetToolbarVisible")]
        internal static extern void PS_SetToolbarVisible(System.IntPtr viewPointer, bool bVisible);
        
        /// <summary>
        /// Large and small icon sizes are two separate boolean flags rather than one setting.
        /// Nothing in these signatures stops both from being set at once.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolbarLargeIcons")]
        internal static extern bool PS_GetToolbarLargeIcons(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetToolbarLargeIcons")]
        internal static extern void PS_SetToolbarLargeIcons(System.IntPtr viewPointer, bool newVal);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolbarSmallIcons")]
        internal static extern bool PS_GetToolbarSmallIcons(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetToolbarSmallIcons")]
        internal static extern void PS_SetToolbarSmallIcons(System.IntPtr viewPointer, bool newVal);
        
        /// <summary>
        /// Toolbar height and width are plain ints with void setters.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolbarHeight")]
        internal static extern int PS_GetToolbarHeight(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetToolbarHeight")]
        internal static extern void PS_SetToolbarHeight(System.IntPtr viewPointer, int newVal);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolbarWidth")]
        internal static extern int PS_GetToolbarWidth(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetToolbarWidth")]
        internal static extern void PS_SetToolbarWidth(System.IntPtr viewPointer, int newVal);
        
        /// <summary>
        /// Tool crosses as its underlying integer. The per-tool enabled, visible, tooltip and
        /// delete calls all take the same Tool value to pick the entry.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarSetToolEnabled")]
        internal static extern void PS_ToolbarSetToolEnabled(System.IntPtr viewPointer,  Tool tool, bool bVal);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarGetToolEnabled")]
        internal static extern bool PS_ToolbarGetToolEnabled(System.IntPtr viewPointer,  Tool tool);
        
        /// <summary>
        /// On the set side, the tooltip is a BStr that the marshaler allocates and frees around the
        /// call.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarSetToolTip", CharSet = CharSet.Unicode)]
        internal static extern void PS_ToolbarSetToolTip(System.IntPtr viewPointer,  Tool tool, [MarshalAs(UnmanagedType.BStr)] string strTipText);
        
        /// <summary>
        /// On the get side, the tooltip comes back as a raw IntPtr, so converting it to a string
        /// and releasing it fall to the caller. This differs from PS_ToolbarSetToolTip, which the
        /// marshaler handles.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarGetToolTip", CharSet = CharSet.Unicode)]
        internal static extern void PS_ToolbarGetToolTip(System.IntPtr viewPointer,  Tool tool, out System.IntPtr pbstrTipText);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarDeleteTool")]
        internal static extern void PS_ToolbarDeleteTool(System.IntPtr viewPointer,  Tool tool);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarSetToolVisible")]
        internal static extern void PS_ToolbarSetToolVisible(System.IntPtr viewPointer,  Tool tool, bool bVal);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolbarGetToolVisible")]
        internal static extern  bool PS_ToolbarGetToolVisible(System.IntPtr viewPointer,  Tool tool);
        
        /// <summary>
        /// Returns the active tool directly as a Tool enum, with the undefined-value caveat of enum
        /// returns.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolActive")]
        internal static extern Tool PS_GetToolActive(System.IntPtr viewPointer);
        
        /// <summary>
        /// The tool is looked up by a pair of 16-bit codes, nMouse and nShift. PS_SetTool stores a
        /// tool under the same pair, so each mouse and shift combination holds its own tool.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTool")]
        internal static extern Tool PS_GetTool(System.IntPtr viewPointer, System.Int16 nMouse, System.Int16 nShift);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTool")]
        internal static extern void PS_SetTool(System.IntPtr viewPointer, Tool tool, System.Int16 nMouse, System.Int16 nShift);
        
        /// <summary>
        /// Attributes are read and written as plain ints per tool and attribute.
        /// PS_ToolIsAttributeSupported answers whether a pair applies, which lets a caller check
        /// before getting or setting.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetToolAttribute")]
        internal static extern int PS_GetToolAttribute(System.IntPtr viewPointer,  Tool tool, ToolAttribute attribute);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetToolAttribute")]
        internal static extern void PS_SetToolAttribute(System.IntPtr viewPointer, Tool tool, ToolAttribute attribute, int nValue);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_ToolIsAttributeSupported")]
        internal static extern bool PS_ToolIsAttributeSupported(System.IntPtr viewPointer, Tool tool, ToolAttribute attribute);
        
        //Pixel Color and Cursor Position
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetPixelColor")]
        internal static extern int PS_GetPixelColor(System.IntPtr viewPointer);

        /// <summary>
        /// PS_GetCursorPos and PS_GetDIBCursorPos each return two ints through out parameters plus
        /// a Result. They are two coordinate readings of the same cursor.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetCursorPos")]
        internal static extern Result PS_GetCursorPos(System.IntPtr viewPointer, out int xPos, out int yPos);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetDIBCursorPos")]
        internal static extern Result PS_GetDIBCursorPos(System.IntPtr viewPointer, out int xDIBPos, out int yDIBPos);
        
        /// <summary>
        /// Converts one coordinate at a time as a double, with the direction chosen by
        /// TranslateType. A point needs both PS_TranslateX and PS_TranslateY.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_TranslateX")]
        internal static extern double PS_TranslateX(System.IntPtr viewPointer, double fX, TranslateType Translation);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_TranslateY")]
        internal static extern double PS_TranslateY(System.IntPtr viewPointer, double fY, TranslateType Translation);

        //rubber band
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_Rubberband")]
        internal static extern void PS_Rubberband(System.IntPtr viewPointer, bool enabled, int startX, int startY, bool negate);
        
        /// <summary>
        /// Moves the active band to a new point. PS_Rubberband starts or ends a band with a start
        /// point and a negate flag.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RubberbandUpdate")]
        internal static extern void PS_RubberbandUpdate(System.IntPtr viewPointer, int x, int y);
        
        /// <summary>
        /// Returns a DIB handle as a bare IntPtr. IX_DisposeHDIB is the import here that takes a
        /// DIB handle back.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_CopyRubberbandDIB")]
        internal static extern IntPtr PS_CopyRubberbandDIB(System.IntPtr viewPointer);
        
        /// <summary>
        /// Four separate getters, PS_GetRubberbandH, W, T and L, each return one int of the band's
        /// geometry. Reading the whole rectangle takes four native calls, and a band that changes
        /// between them can yield a mixed result.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetRubberbandH")]
        internal static extern int PS_GetRubberbandH(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetRubberbandW")]
        internal static extern int PS_GetRubberbandW(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetRubberbandT")]
        internal static extern int PS_GetRubberbandT(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetRubberbandL")]
        internal static extern int PS_GetRubberbandL(System.IntPtr viewPointer);

        //Crop Rectangle
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewCropRectangle")]
        internal static extern void PS_GetViewCropRectangle(IntPtr viewPointer, out Rectangle cropRectangle);

        /// <summary>
        /// System.Drawing.Rectangle is laid out as four ints in the order X, Y, Width, Height, and
        /// that layout is what crosses here by ref. The getter above takes the same type through
        /// out.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewCropRectangle")]
        internal static extern void PS_SetViewCropRectangle(IntPtr viewPointer, ref Rectangle cropRectangle);

        //gray mode
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewGrayMode")]
        internal static extern GrayMode PS_GetViewGrayMode(System.IntPtr viewPointer);
        
        /// <summary>
        /// Takes the gray mode as a GrayMode enum, crossing as its underlying integer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewGrayMode")]
        internal static extern void PS_SetViewGrayMode(System.IntPtr viewPointer, GrayMode newVal);
        
        //DICOM controls
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDWindowWidth")]
        internal static extern double PS_GetMEDWindowWidth(IntPtr viewPointer);

        /// <summary>
        /// Under the DICOM windowing these controls are grouped under, center and width select the
        /// band of values spread over the display range. For example, center 40 and width 400 cover
        /// roughly −160 to 240, and values outside that band show as black or white.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDWindowWidth")]
        internal static extern void PS_SetMEDWindowWidth(IntPtr viewPointer, double newVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDWindowCenter")]
        internal static extern double PS_GetMEDWindowCenter(IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDWindowCenter")]
        internal static extern void PS_SetMEDWindowCenter(IntPtr viewPointer, double newVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDValuesOfInterestLUTEnabled")]
        internal static extern bool PS_GetMEDValuesOfInterestLUTEnabled(IntPtr viewPointer);

        /// <summary>
        /// Switches the values-of-interest table on or off, separately from supplying the table
        /// itself with PS_SetMEDValuesOfInterestLUT.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDValuesOfInterestLUTEnabled")]
        internal static extern void PS_SetMEDValuesOfInterestLUTEnabled(IntPtr viewPointer, bool bEnabled);

        /// <summary>
        /// The table travels as ref object, which the marshaler passes as a VARIANT, so a managed
        /// array becomes a SAFEARRAY inside it. nNumEntries, nFirstValueMapped and nNumBits
        /// describe that table and should agree with the array passed.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDValuesOfInterestLUT")]
        internal static extern void PS_SetMEDValuesOfInterestLUT(IntPtr viewPointer, ref object varLUT, int nNumEntries, int nFirstValueMapped, int nNumBits);

        /// <summary>
        /// The getter takes the VARIANT by ref and the three describing ints as outs. The table
        /// comes back as a managed object and has to be cast to the array type the native side
        /// placed in it.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDValuesOfInterestLUT")]
        internal static extern void PS_GetMEDValuesOfInterestLUT(IntPtr viewPointer, ref object varLUT, out int nNumEntries, out int nFirstValueMapped, out int nNumBits);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDRescaleSlope")]
        internal static extern double PS_GetMEDRescaleSlope(IntPtr viewPointer);

        /// <summary>
        /// In DICOM rescaling, an output value is stored × slope + intercept. For example, with
        /// slope 1 and intercept −1024, a stored 1064 becomes 40.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDRescaleSlope")]
        internal static extern void PS_SetMEDRescaleSlope(IntPtr viewPointer, double newVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDRescaleIntercept")]
        internal static extern double PS_GetMEDRescaleIntercept(IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDRescaleIntercept")]
        internal static extern void PS_SetMEDRescaleIntercept(IntPtr viewPointer, double newVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDModalityLUTEnabled")]
        internal static extern bool PS_GetMEDModalityLUTEnabled(IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDModalityLUTEnabled")]
        internal static extern void PS_SetMEDModalityLUTEnabled(IntPtr viewPointer, bool bEnabled);

        /// <summary>
        /// Same shape as the values-of-interest pair: the table in a VARIANT plus count, first
        /// mapped value and bit count.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDModalityLUT")]
        internal static extern void PS_GetMEDModalityLUT(IntPtr viewPointer, ref object varLUT, out int nNumEntries, out int nFirstValueMapped, out int nNumBits);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDModalityLUT")]
        internal static extern void PS_SetMEDModalityLUT(IntPtr viewPointer, ref object varLUT, int nNumEntries, int nFirstValueMapped, int nNumBits);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMEDPhotometricInterpretation")]
        internal static extern short PS_GetMEDPhotometricInterpretation(IntPtr viewPointer);

        /// <summary>
        /// Photometric interpretation crosses as a 16-bit short in both directions.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMEDPhotometricInterpretation")]
        internal static extern void PS_SetMEDPhotometricInterpretation(IntPtr viewPointer, short newVal);

        //Region
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RgnCreate")]
        internal static extern void PS_RgnCreate(IntPtr viewPointer);
        
        /// <summary>
        /// View regions are built through void calls on the view pointer: create, add points, then
        /// delete. The sprite calls below work on the same view.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RgnDelete")]
        internal static extern void PS_RgnDelete(IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RgnAddPoint")]
        internal static extern void PS_RgnAddPoint(IntPtr viewPointer, int x, int y);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RgnCreateSprite")]
        internal static extern void PS_RgnCreateSprite(IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RgnDeleteSprite")]
        internal static extern void PS_RgnDeleteSprite(IntPtr viewPointer);
        
        /// <summary>
        /// PS_RgnMoveSprite and PS_RgnPasteSprite each take one x, y pair of plain ints and report
        /// nothing back.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RgnMoveSprite")]
        internal static extern void PS_RgnMoveSprite(IntPtr viewPointer, int x, int y);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_RgnPasteSprite")]
        internal static extern void PS_RgnPasteSprite(IntPtr viewPointer, int nPasteX, int nPasteY);

        //screen capture
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_Capture")]
        internal static extern void PS_Capture(IntPtr viewPointer);
        
        /// <summary>
        /// Three window-capture variants. Two take a window handle with an explicit rectangle;
        /// PS_CaptureWindowReq takes only the handle. PS_Capture takes no window at all.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_CaptureWindow")]
        internal static extern void PS_CaptureWindow(IntPtr viewPointer, IntPtr  hWnd, int x, int y, int width, int height);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_CaptureWindowOpt")]
        internal static extern void PS_CaptureWindowOpt(IntPtr viewPointer, IntPtr  hWnd, int x, int y, int width, int height);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_CaptureWindowReq")]
        internal static extern void PS_CaptureWindowReq(IntPtr viewPointer, IntPtr  hWnd);

        //Errors, Warnings, and Status
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetIXError")]
        internal static extern int PS_GetIXError(IntPtr viewPointer, bool bReset);

        //lock print functions
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_LockBuffer")]
        internal static extern Result IX_LockBuffer(IntPtr hBuffer, out IntPtr pBuffer, out int pnSize);

        /// <summary>
        /// Ends the lock cycle. IX_LockBuffer yields a pointer and byte count for hBuffer, and this
        /// call takes the same handle back. Going by its name, it frees that memory, so any pnSize
        /// bytes needed on the managed side are copied out, for example with Marshal.Copy, before
        /// it runs.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_UnlockAndFreeBuffer")]
        internal static extern Result IX_UnlockAndFreeBuffer(IntPtr hBuffer);

        //Printing
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetPrinterBanding")]
        internal static extern bool PS_GetPrinterBanding(IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetPrinterBanding")]
        internal static extern void PS_SetPrinterBanding(IntPtr viewPointer, bool bPrinterBanding);
        
        /// <summary>
        /// Places the image on a device context through left, top, width and height floats
        /// interpreted in the given GraphicsUnit. For example, 1, 1, 6.5, 9 with GraphicsUnit.Inch
        /// covers a 6.5 × 9 inch area one inch from the top-left. thickingFactor is a separate
        /// double.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_PrintImage")]
        internal static extern Result PS_PrintImage(IntPtr viewPointer, IntPtr  hDC, float left, float top, float width, float height, GraphicsUnit units, PrintType printType, double thickingFactor);

        //Update
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetUpdate")]
        internal static extern bool       PS_GetUpdate(System.IntPtr viewPointer);
        
        /// <summary>
        /// The update flag is a plain boolean get/set pair on the view, with no status on either
        /// side.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetUpdate")]
        internal static extern void       PS_SetUpdate(System.IntPtr viewPointer, bool bUpdate);

        //Color management
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetPalette")]
        internal static extern PaletteType PS_GetPalette(System.IntPtr viewPointer);
        
        /// <summary>
        /// Takes the palette mode as a PaletteType enum. The processing call IX_ColorDepth takes
        /// the same enum type.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetPalette")]
        internal static extern void PS_SetPalette(System.IntPtr viewPointer, PaletteType ePalette);
        
        /// <summary>
        /// Palette entries are addressed by a 16-bit Index and exchanged as packed int colors.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetPRGBColors")]
        internal static extern int PS_GetPRGBColors(System.IntPtr viewPointer, System.Int16 Index);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetPRGBColors")]
        internal static extern void PS_SetPRGBColors(System.IntPtr viewPointer, System.Int16 Index, int clrPRGBColors);
        
        /// <summary>
        /// The palette file name comes back as a raw IntPtr, so converting and releasing it fall to
        /// the caller. PS_SetPFileName below takes an ordinary UTF-16 string instead.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetPFileName")]
        internal static extern System.IntPtr PS_GetPFileName(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetPFileName", CharSet = CharSet.Unicode)]
        internal static extern void PS_SetPFileName(System.IntPtr viewPointer, string paletteFilename);
        
        /// <summary>
        /// Display mode crosses as a 16-bit short in both directions.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetDisplayMode")]
        internal static extern System.Int16 PS_GetDisplayMode(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetDisplayMode")]
        internal static extern void PS_SetDisplayMode(System.IntPtr viewPointer, System.Int16 DisplayMode);

        //copy/paste
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_Copy")]
        internal static extern void PS_Copy(System.IntPtr viewPointer);        

        /// <summary>
        /// Copy and paste act on the view and return void. PS_SetClipboardFormat sets a clipboard
        /// format on the same view.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_Paste")]
        internal static extern void PS_Paste(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetClipboardFormat")]
        internal static extern  ClipboardFormat PS_GetClipboardFormat(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetClipboardFormat")]
        internal static extern void PS_SetClipboardFormat(System.IntPtr viewPointer,  ClipboardFormat format);

        /// <summary>
        /// Destination comes first and source second. Both are IntPtr, so swapping them compiles
        /// and copies the wrong way.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CopyImage")]
        internal static extern Result IX_CopyImage(System.IntPtr destinationImagePointer, System.IntPtr sourceImagePointer);

        /// <summary>
        /// Creates image content of a given size and bit depth inside an existing buffer, filled
        /// with the packed int clrColor. The resolution is passed by ref. bVirtual is a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CreateImage")]
        internal static extern Result IX_CreateImage(IntPtr imagePointer, int width, int height, int bitsPerPixel, int clrColor,  ref ResolutionData resolution, bool bVirtual);

        /// <summary>
        /// Takes an image pointer plus a processor id from IX_ProcessorInit, the same pairing the
        /// processing imports further down use.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ApplyGrayscaleStandard")]
        internal static extern Result IX_ApplyGrayscaleStandard(IntPtr imagePointer, int ProcessorId, int brightness, int contrast);

        /// <summary>
        /// Two lookup tables are passed, each as a LookupTableData structure by ref plus its values
        /// in a VARIANT and an explicit length. Each length should match the element count in the
        /// VARIANT beside it.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ApplyGrayscaleMedical")]
        internal static extern Result IX_ApplyGrayscaleMedical(IntPtr imagePointer, int ProcessorId, ref MedicalData medical, ref LookupTableData modalityLookupTable, ref object modalityTableArray, int modalityLutArrayLength, ref LookupTableData valuesOfInterestLookupTable, ref object valuesOfInterestTableArray, int valuesOfInterestLutArrayLength);

        /// <summary>
        /// Answers about a device context alone, with no view or image pointer, and returns a
        /// 4-byte BOOL as bool.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IsPrinterHdc")]
        internal static extern bool IX_IsPrinterHdc(IntPtr hdc);

        /// <summary>
        /// The back color crosses as a packed int, like the palette colors.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetBackColor")]
        internal static extern int PS_GetBackColor(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetBackColor")]
        internal static extern void PS_SetBackColor(System.IntPtr viewPointer, int clrBackColor);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewPreserveBlack")]
        internal static extern bool PS_GetViewPreserveBlack(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewPreserveBlack")]
        internal static extern void PS_SetViewPreserveBlack(System.IntPtr viewPointer, bool preserveBlack);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetViewAlphaBlend")]
        internal static extern bool PS_GetViewAlphaBlend(System.IntPtr viewPointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetViewAlphaBlend")]
        internal static extern void PS_SetViewAlphaBlend(System.IntPtr viewPointer, bool alphaBlend);

        //Events
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetEventEnabled")]
        internal static extern bool PS_GetEventEnabled(System.IntPtr viewPointer,  EventId nEventID);
        
        /// <summary>
        /// Events are switched per EventId, with the enum crossing as its underlying integer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetEventEnabled")]
        internal static extern void PS_SetEventEnabled(System.IntPtr viewPointer,  EventId EventID, bool NewVal);

        //mouse wheel
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMouseWheelCapture")]
        internal static extern Result PS_GetMouseWheelCapture(System.IntPtr viewPointer, out bool value);

        /// <summary>
        /// Unlike most view getters, this pair returns a Result and passes the value through an out
        /// bool.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMouseWheelCapture")]
        internal static extern Result PS_SetMouseWheelCapture(System.IntPtr viewPointer, bool newValue);

        //custom cursor
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetCustomMousePointer")]
        internal static extern void PS_SetCustomMousePointer(System.IntPtr viewPointer, MousePointer mousePointer, System.IntPtr hCursor);

        /// <summary>
        /// Together with PS_SetCustomMousePointer, this keys cursors by MousePointer. The setter
        /// takes an HCURSOR as a bare IntPtr.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_IsMousePointerBuiltin")]
        internal static extern bool PS_IsMousePointerBuiltin(System.IntPtr viewPointer, MousePointer mousePointer);

        /// <summary>
        /// keyData is a plain int, so a System.Windows.Forms.Keys value, modifiers included, is
        /// cast to int before the call.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IsNotateInEditModeAndIsInputKey")]
        internal static extern bool IX_IsNotateInEditModeAndIsInputKey(System.IntPtr viewPointer, int keyData);

        //Menu
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuGetEnabled")]
        internal static extern bool PS_MenuGetEnabled(System.IntPtr viewPointer,  Menu Menu,  Tool Tool);
        
        /// <summary>
        /// Menus are addressed by a Menu and Tool pair. Individual items are addressed further by
        /// TopMenuID and SubMenuID.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuSetEnabled")]
        internal static extern void PS_MenuSetEnabled(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, bool bEnabled);
        
        /// <summary>
        /// MenuText is a BStr that the marshaler allocates and frees around the call. User1 and
        /// User2 are two plain ints stored with the item.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuAddItem", CharSet = CharSet.Unicode)]
        internal static extern void PS_MenuAddItem(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID,
            [MarshalAs(UnmanagedType.BStr)] string MenuText, int User1, int User2);
        
        /// <summary>
        /// Returns whether the delete took effect as a 4-byte BOOL rather than a Result.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuDeleteItem")]
        internal static extern bool PS_MenuDeleteItem(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuChangeItem", CharSet = CharSet.Unicode)]
        internal static extern bool PS_MenuChangeItem(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID,
            [MarshalAs(UnmanagedType.BStr)] string MenuText);
        
        /// <summary>
        /// The item text comes back as a BSTR, converted and freed by the marshaler.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuGetItem", CharSet = CharSet.Unicode)]
        internal static extern void PS_MenuGetItem(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID,
            [MarshalAs(UnmanagedType.BStr)] out string menuText);
        
        /// <summary>
        /// Walking items starts with PS_MenuGetFirstItemID and continues with PS_MenuGetNextItemID,
        /// both void. No status marks the end of the walk, so the loop's stop condition has to come
        /// from the returned ids themselves.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuGetFirstItemID")]
        internal static extern void PS_MenuGetFirstItemID(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, out int TopMenuID, out int SubMenuID);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuGetNextItemID")]
        internal static extern void PS_MenuGetNextItemID(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, out int TopMenuID, out int SubMenuID);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuGetItemChecked")]
        internal static extern bool PS_MenuGetItemChecked(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID);
        
        /// <summary>
        /// bChecked sets this item's state. bExclusive is a second 4-byte BOOL sent with it, the
        /// same extra flag the enabled and visible setters take.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuSetItemChecked")]
        internal static extern void PS_MenuSetItemChecked(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID, bool bChecked, bool bExclusive);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuGetItemEnabled")]
        internal static extern bool PS_MenuGetItemEnabled(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuSetItemEnabled")]
        internal static extern void PS_MenuSetItemEnabled(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID, bool bEnabled, bool bExclusive);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuGetItemVisible")]
        internal static extern bool PS_MenuGetItemVisible(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_MenuSetItemVisible")]
        internal static extern void PS_MenuSetItemVisible(System.IntPtr viewPointer,  Menu Menu,  Tool Tool, int TopMenuID, int SubMenuID, bool bVisible, bool bExclusive);
#endregion //PegasusView Import Functions

#region kernel32.dll functions
        /// <summary>
        /// The Win32 function returns a BOOL, declared here as uint, and it is nonzero on success.
        /// The count is in ticks of the performance frequency, which is not declared here but is
        /// exposed as Stopwatch.Frequency when Stopwatch.IsHighResolution is true. Example: two
        /// reads 3,000,000 ticks apart at 10,000,000 ticks per second are 0.3 s apart.
        /// </summary>
        [DllImport ("kernel32.dll")]
        internal static extern uint QueryPerformanceCounter(out Int64 performanceCount);
#endregion

#region Misc Functions
        /// <summary>
        /// The color-management switch is a plain boolean pair on the view, separate from the
        /// profile names set below.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetICMEnabled")]
        internal static extern void PS_SetICMEnabled(System.IntPtr viewPointer, bool bVisible);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetICMEnabled")]
        internal static extern bool PS_GetICMEnabled(System.IntPtr viewPointer);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetMonitorProfileName", CharSet = CharSet.Unicode)]
        internal static extern void PS_SetMonitorProfileName(System.IntPtr viewPointer, 
            [MarshalAs(UnmanagedType.BStr)] string ProfileName);
  
		/// <summary>
		/// The profile name comes back as a raw IntPtr, so converting and releasing it fall to the
		/// caller, while the setter above takes a BStr.
		/// </summary>
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetMonitorProfileName", CharSet = CharSet.Unicode)]
        internal static extern void PS_GetMonitorProfileName(System.IntPtr viewPointer, 
            out System.IntPtr ProfileName);
  
		/// <summary>
		/// A string return value is treated as a pointer to native UTF-16 text. The marshaler
		/// copies it into a managed string and frees the native memory with CoTaskMemFree, so the
		/// native side must have allocated it with the COM task allocator.
		/// </summary>
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetDefaultMonitorProfileName", CharSet = CharSet.Unicode)]
        internal static extern string PS_GetDefaultMonitorProfileName(System.IntPtr viewPointer);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetPrinterProfileName", CharSet = CharSet.Unicode)]
        internal static extern void PS_SetPrinterProfileName(System.IntPtr viewPointer, 
            [MarshalAs(UnmanagedType.BStr)] string ProfileName);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetPrinterProfileName", CharSet = CharSet.Unicode)]
        internal static extern void PS_GetPrinterProfileName(System.IntPtr viewPointer, 
            out System.IntPtr ProfileName);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTargetProfileName", CharSet = CharSet.Unicode)]
        internal static extern void PS_SetTargetProfileName(System.IntPtr viewPointer, 
            [MarshalAs(UnmanagedType.BStr)] string ProfileName);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTargetProfileName", CharSet = CharSet.Unicode)]
        internal static extern void PS_GetTargetProfileName(System.IntPtr viewPointer, 
            out System.IntPtr ProfileName);
  
		/// <summary>
		/// The render intent is passed and returned as a RenderIntent enum, crossing as its
		/// underlying integer.
		/// </summary>
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetRenderIntent")]
        internal static extern void PS_SetRenderIntent(System.IntPtr viewPointer, RenderIntent eRenderIntent);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetRenderIntent")]
        internal static extern RenderIntent PS_GetRenderIntent(System.IntPtr viewPointer);
  
		/// <summary>
		/// Proofing has its own boolean pair, independent of the main switch read by
		/// PS_GetICMEnabled.
		/// </summary>
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetICMProofingEnabled")]
        internal static extern void PS_SetICMProofingEnabled(System.IntPtr viewPointer, 
            bool bVisible);
  
		[DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetICMProofingEnabled")]
        internal static extern bool PS_GetICMProofingEnabled(System.IntPtr viewPointer);

        // Touch properties
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchCapableOS")]
        internal static extern Result PS_GetTouchCapableOS(System.IntPtr viewPointer, out bool bTouchCapable);

        /// <summary>
        /// Touch operations are switched one TouchOperation value at a time through a boolean pair.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchOperationEnabled")]
        internal static extern bool PS_GetTouchOperationEnabled(System.IntPtr viewPointer, TouchOperation touchOperation);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTouchOperationEnabled")]
        internal static extern void PS_SetTouchOperationEnabled(System.IntPtr viewPointer, TouchOperation touchOperation, bool bNewVal);

        /// <summary>
        /// Like PS_GetTouchCapableOS, this returns a Result with the answer in an out bool, unlike
        /// the other touch getters, which return their value directly.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchDeviceAvailable")]
        internal static extern Result PS_GetTouchDeviceAvailable(System.IntPtr viewPointer, out bool bTouchDeviceAvailable);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchMode")]
        internal static extern TouchMode PS_GetTouchMode(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTouchMode")]
        internal static extern void PS_SetTouchMode(System.IntPtr viewPointer, TouchMode touchMode);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchRequireTwoFingerPanEnabled")]
        internal static extern bool PS_GetTouchRequireTwoFingerPanEnabled(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTouchRequireTwoFingerPanEnabled")]
        internal static extern void PS_SetTouchRequireTwoFingerPanEnabled(System.IntPtr viewPointer, bool bNewVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchFilterEvents")]
        internal static extern bool PS_GetTouchFilterEvents(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTouchFilterEvents")]
        internal static extern void PS_SetTouchFilterEvents(System.IntPtr viewPointer, bool bNewVal);

        /// <summary>
        /// Both rotation angles are doubles with void setters. Nothing at this boundary ties the
        /// minimum and trigger angles to each other.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchMinimumRotationAngle")]
        internal static extern double PS_GetTouchMinimumRotationAngle(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTouchMinimumRotationAngle")]
        internal static extern void PS_SetTouchMinimumRotationAngle(System.IntPtr viewPointer, double newVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_GetTouchTriggerRotationAngle")]
        internal static extern double PS_GetTouchTriggerRotationAngle(System.IntPtr viewPointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "PS_SetTouchTriggerRotationAngle")]
        internal static extern void PS_SetTouchTriggerRotationAngle(System.IntPtr viewPointer, double newVal);
        
        /// <summary>
        /// Takes no view or image pointer, so its answer cannot be specific to a view. It reflects
        /// whatever native state exists at the moment of the call.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IsMessageFromTouch")]
        internal static extern bool IX_IsMessageFromTouch();

        //TAG
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetTagNumber")]
        internal static extern int IX_GetTagNumber(IntPtr imagePointer);
        
        /// <summary>
        /// The tag type comes back as a 16-bit short, alongside the int tag number from
        /// IX_GetTagNumber.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetTagType")]
        internal static extern System.Int16 IX_GetTagType(IntPtr imagePointer);
        
        /// <summary>
        /// Tag access is cursor based: IX_FirstTag positions at a level given as a byte and
        /// IX_NextTag advances. IX_GetTagNumber, IX_GetTagType and IX_GetTagDataPtr take no index,
        /// so they read wherever the cursor is. The Result from IX_NextTag is the only signal in
        /// these signatures for running off the end.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_FirstTag")]
        internal static extern Result IX_FirstTag(IntPtr imagePointer, byte nlevel);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_NextTag")]
        internal static extern Result IX_NextTag(IntPtr imagePointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DeleteTag")]
        internal static extern Result IX_DeleteTag(IntPtr imagePointer);
        
        /// <summary>
        /// vData is an object parameter, so the marshaler sends it as a VARIANT. A managed array
        /// inside becomes a SAFEARRAY, and wTagType and dwCount describe it alongside.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AddTag")]
        internal static extern Result IX_AddTag(IntPtr imagePointer, int nTagNbr, byte nLevel, System.Int16 wTagType, int dwCount, object vData);
        
        /// <summary>
        /// The data comes back through an out VARIANT converted to object. A SAFEARRAY arrives as a
        /// managed array and has to be cast to its element type.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetTagDataPtr")]
        internal static extern void IX_GetTagDataPtr(IntPtr imagePointer, out object pv);
        
        /// <summary>
        /// Clears every tag in one void call, with no status to confirm it.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DeleteAllTags")]
        internal static extern void IX_DeleteAllTags(IntPtr imagePointer);
        
        //PIC
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MetaGetPicList", CharSet = CharSet.Unicode)]
        internal static extern Result IX_MetaGetPicList(IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string filename, int pageNumber);
        
        /// <summary>
        /// The file name is a BStr that the marshaler allocates and frees around the call, as in
        /// the other page and file imports in this group.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MetaSetPicList", CharSet = CharSet.Unicode)]
        internal static extern Result IX_MetaSetPicList(IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string filename, int pageNumber);
        
        /// <summary>
        /// IX_DeletePage removes one page by number. IX_DeletePages adds a count, so pageNumber 3
        /// with numberOfPages 2 covers two pages starting at page 3.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DeletePage", CharSet = CharSet.Unicode)]
        internal static extern Result IX_DeletePage(System.IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string filename, int pageNumber);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DeletePages", CharSet = CharSet.Unicode)]
        internal static extern Result IX_DeletePages(System.IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string filename, int pageNumber, int numberOfPages);
        
        /// <summary>
        /// Source name comes first and destination second, and both are strings, so a swap compiles
        /// silently.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CompactFile", CharSet = CharSet.Unicode)]
        internal static extern Result IX_CompactFile(System.IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string srcFileName, [MarshalAs(UnmanagedType.BStr)] string dstFileName);
        
        /// <summary>
        /// Argument order differs between the two insert calls. IX_InsertPage takes source,
        /// destination, then one page number. IX_InsertPages takes source, source page and page
        /// count, then destination and destination page.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_InsertPage", CharSet = CharSet.Unicode)]
        internal static extern Result IX_InsertPage(System.IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string srcFileName, [MarshalAs(UnmanagedType.BStr)] string dstFileName, int pageNumber);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_InsertPages", CharSet = CharSet.Unicode)]
        internal static extern Result IX_InsertPages(System.IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string srcFileName, int srcPageNumber, int numberOfPages, [MarshalAs(UnmanagedType.BStr)] string dstFileName, int dstPageNumber);
        
        //IPTC
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IPTCFirstDataSet")]
        internal static extern Result IX_IPTCFirstDataSet(IntPtr imagePointer);
        
        /// <summary>
        /// The data sets use the same cursor pattern as the tags: first, then next, with
        /// IX_IPTCGetDataSet reading at the cursor.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IPTCNextDataSet")]
        internal static extern Result IX_IPTCNextDataSet(IntPtr imagePointer);
        
        /// <summary>
        /// Returns the record and data set id as bytes, the type and count as ints, and the data as
        /// an object converted from an out VARIANT.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IPTCGetDataSet")]
        internal static extern Result IX_IPTCGetDataSet(IntPtr imagePointer, out byte record, out byte DataSetID, out int DataSetType, out int Count, out object Data);
        
        /// <summary>
        /// Takes the same five values IX_IPTCGetDataSet returns, with Data sent as a VARIANT.
        /// Values read from one image can therefore be added to another unchanged.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IPTCAddDataSet")]
        internal static extern Result IX_IPTCAddDataSet(IntPtr imagePointer, byte record, byte DataSetID, int DataSetType, int Count, object Data);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IPTCDeleteAllDataSet")]
        internal static extern void IX_IPTCDeleteAllDataSet(IntPtr imagePointer);
        
        //CALS
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CALSFirstTag")]
        internal static extern Result IX_CALSFirstTag(IntPtr imagePointer);
        
        /// <summary>
        /// The CALS tags use the same first, next and read-current cursor pattern.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CALSNextTag")]
        internal static extern Result IX_CALSNextTag(IntPtr imagePointer);
        
        /// <summary>
        /// Both strings are BSTRs through [MarshalAs], so they cross as UTF-16 even though no
        /// CharSet is set. The marshaler converts them and frees the native copies.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CALSGetCurrentTag")]
        internal static extern Result IX_CALSGetCurrentTag(IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] out string CalsIs, [MarshalAs(UnmanagedType.BStr)] out string CalsData);
        
        /// <summary>
        /// Takes the same two BSTR strings that IX_CALSGetCurrentTag returns, allocated and freed
        /// by the marshaler around the call.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CALSAddTag")]
        internal static extern Result IX_CALSAddTag(IntPtr imagePointer, [MarshalAs(UnmanagedType.BStr)] string CalsIs, [MarshalAs(UnmanagedType.BStr)] string CalsData);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CALSDeleteAllTag")]
        internal static extern void IX_CALSDeleteAllTag(IntPtr imagePointer);
        
        //MODCA
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MODCAFirstTag")]
        internal static extern Result IX_MODCAFirstTag(IntPtr imagePointer);
        
        /// <summary>
        /// The MODCA tags use the same cursor pattern: first, next, and read-current through
        /// IX_MODCAGetCurrentTag.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MODCANextTag")]
        internal static extern Result IX_MODCANextTag(IntPtr imagePointer);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MODCADeleteAllTag")]
        internal static extern void IX_MODCADeleteAllTag(IntPtr imagePointer);
        
        /// <summary>
        /// The id and count come back as ints and the data as an object converted from an out
        /// VARIANT.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MODCAGetCurrentTag")]
        internal static extern Result IX_MODCAGetCurrentTag(IntPtr imagePointer, out int ModcaId, out int Count, out object ModcaData);
        
        /// <summary>
        /// Takes the same id, count and data triple that IX_MODCAGetCurrentTag returns, with Data
        /// sent as a VARIANT.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MODCAAddTag")]
        internal static extern Result IX_MODCAAddTag(IntPtr imagePointer, int ModcaId, int Count, object Data);

#endregion //Misc Functions

        #region DotIM Import Functions
        /// <summary>
        /// Creates a processor from the workspace and returns its integer id through an out
        /// parameter. That id is the ProcessorID argument of every processing import below, and
        /// IX_ProcessorDelete takes it back. Area, region, contrast-method and background-color
        /// setters take only the id, so the id is where those settings are kept between operations.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ProcessorInit")]
        internal static extern Result IX_ProcessorInit(out int ProcessID, System.IntPtr workspace);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ProcessorDelete")]
        internal static extern Result IX_ProcessorDelete(int ProcessID);

        /// <summary>
        /// The delegate is marshaled to a native thunk that lives only as long as the delegate
        /// object. The managed side keeps a reference while native code can still call it;
        /// IX_ReleaseProcessorEventDelegate takes the same processor id.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RegisterProcessorEventDelegate")]
        internal static extern Result IX_RegisterProcessorEventDelegate(int ProcessorID, Processor.ProcessorEventsDelegate pEventDelegate);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ReleaseProcessorEventDelegate")]
        internal static extern Result IX_ReleaseProcessorEventDelegate(int ProcessorID);

        /// <summary>
        /// Processor progress mirrors the workspace progress calls near the top, but is keyed by
        /// processor id instead of workspace pointer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetProcessorProgressEnabled")]
        internal static extern Result IX_SetProcessorProgressEnabled(int ProcessorID, bool enabled);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetProcessorProgressEnabled")]
        internal static extern Result IX_GetProcessorProgressEnabled(int ProcessorID, out bool enabled);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetProcessorProgressPercent")]
        internal static extern Result IX_GetProcessorProgressPercent(int ProcessorID, out int percent);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetProcessorProgressPercent")]
        internal static extern Result IX_SetProcessorProgressPercent(int ProcessorID, int percent);

        /// <summary>
        /// Processing calls of this shape take the image pointer to change and the processor id
        /// whose settings apply. They report only a Result, so results beyond the changed image are
        /// read through the separate getters near the end of this region.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoContrast")]
        internal static extern Result IX_AutoContrast(IntPtr imagePointer, int ProcessorID);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoLevel")]
        internal static extern Result IX_AutoLevel(IntPtr imagePointer, int ProcessorID);

        /// <summary>
        /// intensity is a 16-bit short, so values cast from int must fit in −32768..32767.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Brightness")]
        internal static extern Result IX_Brightness(IntPtr imagePointer, int ProcessorID, short intensity);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Contrast")]
        internal static extern Result IX_Contrast(IntPtr imagePointer, int ProcessorID, short intensity);

        /// <summary>
        /// gamma crosses as a 32-bit float.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Gamma")]
        internal static extern Result IX_Gamma(IntPtr imagePointer, int ProcessorID, float gamma);

        /// <summary>
        /// Target bit depth, palette mode and dither mode are passed together. PaletteType is the
        /// same enum the view's PS_SetPalette takes.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ColorDepth")]
        internal static extern Result IX_ColorDepth(IntPtr imagePointer, int ProcessorID, int bitsPerPixel, PaletteType paletteType, DitherType ditherType);

        /// <summary>
        /// The three adjustments are plain ints interpreted through AdjustType, with the same shape
        /// as IX_AdjustRGB below.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AdjustHSL")]
        internal static extern Result IX_AdjustHSL(IntPtr imagePointer, int ProcessorID, AdjustType adjustType, int hue, int saturation, int luminance);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AdjustRGB")]
        internal static extern Result IX_AdjustRGB(IntPtr imagePointer, int ProcessorID, AdjustType adjustType, int red, int green, int blue);

        /// <summary>
        /// count is ref, not out, so the caller's current value is sent in as well as read back.
        /// Initialize it, for example to 0, so the native side never starts from stale data.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ColorCount")]
        internal static extern Result IX_ColorCount(IntPtr imagePointer, int ProcessorID, int color, ref uint count);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_UniqueColors")]
        internal static extern Result IX_UniqueColors(IntPtr imagePointer, int ProcessorID, ref uint count);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ReplaceColors")]
        internal static extern Result IX_ReplaceColors(IntPtr imagePointer, int ProcessorID, int fromColor, int toColor, int replacementColor);

        /// <summary>
        /// The three channel arrays are pinned and written in place, and the signature carries no
        /// lengths. Each array must be allocated before the call, large enough for every entry the
        /// native side writes.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RGBColorCount")]
        internal static extern Result IX_RGBColorCount(IntPtr imagePointer, int ProcessorID, [In, Out] int[] redCount, [In, Out] int[] greenCount, [In, Out] int[] blueCount);

        /// <summary>
        /// Point and the ProcessorRect in IX_Crop are passed by value as plain structures, so their
        /// fields are copied onto the call stack.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoCrop")]
        internal static extern Result IX_AutoCrop(IntPtr imagePointer, int ProcessorID, float percentCrop, Point border);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_CropBorder")]
        internal static extern Result IX_CropBorder(IntPtr imagePointer, int ProcessorID, float percentToCrop, CropType cropType);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Crop")]
        internal static extern Result IX_Crop(IntPtr imagePointer, int ProcessorID, ProcessorRect cropRectangle);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Flip")]
        internal static extern Result IX_Flip(IntPtr imagePointer, int ProcessorID);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Mirror")]
        internal static extern Result IX_Mirror(IntPtr imagePointer, int ProcessorID);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Negate")]
        internal static extern Result IX_Negate(IntPtr imagePointer, int ProcessorID);

        /// <summary>
        /// The rotation angle is a double.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Rotate")]
        internal static extern Result IX_Rotate(IntPtr imagePointer, int ProcessorID, double rotationAngle);

        /// <summary>
        /// newSize is a System.Drawing.Size passed by value as two ints, width then height. The two
        /// flags are 4-byte BOOLs.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Resize")]
        internal static extern Result IX_Resize(IntPtr imagePointer, int ProcessorID, Size newSize, ResizeType resizeType, bool scaleResizeToGray, bool scaleResizePreserveBlack);

        /// <summary>
        /// blendPercent is a plain int, with no range enforced at this boundary.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Blend")]
        internal static extern Result IX_Blend(IntPtr imagePointer, int ProcessorID, int blendPercent);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Buttonize")]
        internal static extern Result IX_Buttonize(IntPtr imagePointer, int ProcessorID, ButtonStyle style, int bevelWidth, int bevelIntensity);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Blur")]
        internal static extern Result IX_Blur(IntPtr imagePointer, int ProcessorID);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Diffuse")]
        internal static extern Result IX_Diffuse(IntPtr imagePointer, int ProcessorID);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Dilate")]
        internal static extern Result IX_Dilate(IntPtr imagePointer, int ProcessorID);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Despeckle")]
        internal static extern Result IX_Despeckle(IntPtr imagePointer, int ProcessorID);

	    /// <summary>
	    /// Takes its mode as a DeskewType enum. The document-oriented IX_DocumentDeskew further
	    /// down is a separate entry point with its own parameters.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Deskew")]
        internal static extern Result IX_Deskew(IntPtr imagePointer, int ProcessorID, DeskewType deskewType);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Emboss")]
        internal static extern Result IX_Emboss(IntPtr imagePointer, int ProcessorID);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Equalize")]
        internal static extern Result IX_Equalize(IntPtr imagePointer, int ProcessorID);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Erode")]
        internal static extern Result IX_Erode(IntPtr imagePointer, int ProcessorID);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_MotionBlur")]
        internal static extern Result IX_MotionBlur(IntPtr imagePointer, int ProcessorID, int intensity, int velocityX, int velocityY);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Median")]
        internal static extern Result IX_Median(IntPtr imagePointer, int ProcessorID);

	    /// <summary>
	    /// Unlike the single-image calls, this takes two image pointers, destination before source,
	    /// with the processor id third. The transparency flag, transparent color and the two
	    /// percentages follow the size and style enums.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Merge")]
        internal static extern Result IX_Merge(IntPtr destinationImagePointer, IntPtr  sourceImagePointer, int ProcessorId, MergeSize mergeSize, MergeStyle mergeStyle,
            bool transparent, int transparentColor, int mergePercentHigh, int mergePercentLow);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Mosaic")]
        internal static extern Result IX_Mosaic(IntPtr imagePointer, int ProcessorID, int blockSize);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Noise")]
        internal static extern Result IX_Noise(IntPtr imagePointer, int ProcessorID, int frequency, int intensity);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Outline")]
        internal static extern Result IX_Outline(IntPtr imagePointer, int ProcessorID);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Parabolic")]
        internal static extern Result IX_Parabolic(IntPtr imagePointer, int ProcessorID, ParabolicType type);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Perspective")]
        internal static extern Result IX_Perspective(IntPtr imagePointer, int ProcessorID, PerspectiveType perspectiveType, int percent);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Pinch")]
        internal static extern Result IX_Pinch(IntPtr imagePointer, int ProcessorID, int intensity);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Posterize")]
        internal static extern Result IX_Posterize(IntPtr imagePointer, int ProcessorID, int numberOfLevels);

        /// <summary>
        /// The four bounding points are System.Drawing.Point values passed by value, each as an x,
        /// y pair of ints, in the order given.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_PolynomialWarp")]
        internal static extern Result IX_PolynomialWarp(IntPtr imagePointer, int ProcessorID, Point boundingPoint1, Point boundingPoint2, Point boundingPoint3, Point boundingPoint4);

	    /// <summary>
	    /// IX_RemoveDust and IX_RemoveScratches share the threshold, filter and smoothing
	    /// adjustments plus a DefectType. The scratch call adds the two end points and a line
	    /// width.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RemoveDust")]
        internal static extern Result IX_RemoveDust(IntPtr imagePointer, int ProcessorID, int defectThreshold, int defectFilterAdjustment, int defectSmoothingAdjustment, DefectType defectType);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RemoveScratches")]
        internal static extern Result IX_RemoveScratches(IntPtr imagePointer, int ProcessorID, Point scratchStartingPoint, Point scratchEndingPoint, int scratchLineWidth,
            int scratchThreshold, int scratchFilterAdjustment, int scratchSmoothingAdjustment, DefectType scratchType);

        /// <summary>
        /// Redeye rectangles are kept per image and processor and addressed by an integer recID.
        /// Add, set, get, count and delete calls all take the same image pointer and processor id.
        /// bUseRedeyeRectangles on IX_AutoRemoveRedeye switches whether that list is used.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RemoveRedeye")]
        internal static extern Result IX_RemoveRedeye(IntPtr imagePointer, int ProcessorID, RedeyePrecision precision, RedeyeShade eyeShade, RedeyeGlare eyeGlare);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoRemoveRedeye")]
        internal static extern Result IX_AutoRemoveRedeye(IntPtr imagePointer, int ProcessorID, RedeyeShade eyeShade, RedeyeGlare eyeGlare, bool bUseRedeyeRectangles);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetRedeyeRectangle")]
        internal static extern Result IX_GetRedeyeRectangle(IntPtr imagePointer, int ProcessorID, int recID, out int pX, out int pY, out int pWidth, out int pHeight, out int pConfidence);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetRedeyeRectangle")]
        internal static extern Result IX_SetRedeyeRectangle(IntPtr imagePointer, int ProcessorID, int recID, int X, int Y, int Width, int Height, int Confidence);
        
        /// <summary>
        /// Returns a count through pRecCount rather than the new rectangle's id. Ids for
        /// IX_GetRedeyeRectangle are therefore worked out by the caller within the range reported
        /// by IX_GetRedeyeTotalCount.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AddRedeyeRectangle")]
        internal static extern Result IX_AddRedeyeRectangle(IntPtr imagePointer, int ProcessorID, out int pRecCount, int X, int Y, int Width, int Height, int Confidence);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetRedeyeTotalCount")]
        internal static extern Result IX_GetRedeyeTotalCount(IntPtr imagePointer, int ProcessorID, out int pCount);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DeleteRedeyeRectangle")]
        internal static extern Result IX_DeleteRedeyeRectangle(IntPtr imagePointer, int ProcessorID, int recID);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DeleteAllRedeyeRectangles")]
        internal static extern Result IX_DeleteAllRedeyeRectangles(IntPtr imagePointer, int ProcessorID);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Ripple")]
        internal static extern Result IX_Ripple(IntPtr imagePointer, int ProcessorID, int frequency, int intensity, RippleDirection direction);

	    /// <summary>
	    /// Sharpen, soften and unsharpen take an int intensity plus a filter enum of their own
	    /// type.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Sharpen")]
        internal static extern Result IX_Sharpen(IntPtr imagePointer, int ProcessorID, int intensity, SharpenFilter filter);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Soften")]
        internal static extern Result IX_Soften(IntPtr imagePointer, int ProcessorID, int intensity, SoftenFilter filter);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Solarize")]
        internal static extern Result IX_Solarize(IntPtr imagePointer, int ProcessorID, int threshold);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Swirl")]
        internal static extern Result IX_Swirl(IntPtr imagePointer, int ProcessorID, double degrees);

	    /// <summary>
	    /// tileSize is a System.Drawing.Size passed by value.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Tile")]
        internal static extern Result IX_Tile(IntPtr imagePointer, int ProcessorID, Size tileSize);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Twist")]
        internal static extern Result IX_Twist(IntPtr imagePointer, int ProcessorID, int blockSize, TwistRotation rotation);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Unsharpen")]
        internal static extern Result IX_Unsharpen(IntPtr imagePointer, int ProcessorID, int intensity, UnsharpenFilter filter);

        /// <summary>
        /// The processor's region calls take no image pointer, so they only shape the processor's
        /// state. An image operation run later with the same processor id is what uses it.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RgnAddPoint")]
        internal static extern Result IX_RgnAddPoint(int ProcessorID, int x, int y);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RgnCreate")]
        internal static extern Result IX_RgnCreate(int ProcessorID);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RgnDelete")]
        internal static extern Result IX_RgnDelete(int ProcessorID);


        /// <summary>
        /// bIPArea toggles the rectangle, and the four ints give its position and size.
        /// IX_SetIPArea and IX_GetIPArea switch and read the toggle alone.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Area")]
        internal static extern Result IX_Area(int ProcessorID, bool bIPArea, int nIPAreaX, int nIPAreaY, int nIPAreaWidth, int nIPAreaHeight);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetIPArea")]
        internal static extern Result IX_SetIPArea(int ProcessorID, bool bIPArea);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetRgnEnabled")]
        internal static extern Result IX_SetRgnEnabled(int ProcessorID, bool bRgnEnabled);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPArea")]
        internal static extern Result IX_GetIPArea(int ProcessorID, out bool bIPArea);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetRgnEnabled")]
        internal static extern Result IX_GetRgnEnabled(int ProcessorID, out bool bRgnEnabled);

        /// <summary>
        /// Builds the region from a ProcessorRect passed by value plus a RegionType.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_RgnCreateFromRect")]
        internal static extern Result IX_RgnCreateFromRect(int ProcessorID, ProcessorRect RecRegion, RegionType RegionType);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetContrastMethod")]
        internal static extern Result IX_SetContrastMethod(int ProcessorID, ContrastMethod contrastMethod);

        /// <summary>
        /// hLogPalette is a bare handle passed by value with no wrapper.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetLogPaletteFile")]
        internal static extern Result IX_SetLogPaletteFile(int ProcessorID, System.IntPtr hLogPalette);

        /// <summary>
        /// The background color is a packed int stored on the processor, not on an image.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetBackGroundColor")]
        internal static extern Result IX_SetBackGroundColor(int ProcessorID, int clrBackGround);
        /// <summary>
        /// The [In] matrix is sent without being copied back, and its length is not passed, so the
        /// array must hold the element count the native side expects.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Matrix")]
        internal static extern Result IX_Matrix(IntPtr imagePointer, int ProcessorID, [In] short[] nIPMatrixV, short nIPMatrixD, short nIPMatrixI);

        /// <summary>
        /// Every binarization parameter is passed explicitly. IX_AutoBinarize returns the same
        /// eight values through out parameters, in the same order, so its results can be fed
        /// straight into this call.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_Binarize")]
        internal static extern Result IX_Binarize(IntPtr imagePointer, int ProcessorID, BinarizeMode eIPBinMode, int lIPBinLowThreshold, int lIPBinHighThreshold, int lIPBinGridAngle, int lIPBinGridPitch, int lIPBinEccentricity, int lIPBinLCEFactor, BinarizeBlur lIPBinBlur);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoBinarize")]
        internal static extern Result IX_AutoBinarize(IntPtr imagePointer, int ProcessorID, out BinarizeMode eIPBinMode, out int lIPBinLowThreshold, out int lIPBinHighThreshold, out int lIPBinGridAngle, out int lIPBinGridPitch, out int lIPBinEccentricity, out int lIPBinLCEFactor, out BinarizeBlur lIPBinBlur);
        
        /// <summary>
        /// Takes no parameters beyond the image and processor and returns no computed values,
        /// unlike IX_AutoBinarize.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoBinarize2")]
        internal static extern Result IX_AutoBinarize2(IntPtr imagePointer, int ProcessorID);

        /// <summary>
        /// Splits the image into up to four plane handles returned as bare IntPtrs.
        /// IX_ColorJoinHandle takes four handles back in the same order for the round trip.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ColorSeparation")]
        internal static extern Result IX_ColorSeparation(IntPtr imagePointer, int ProcessorID, SeparationType enumIPSeparationType, out IntPtr hPlane1, out IntPtr hPlane2,  out IntPtr hPlane3,  out IntPtr hPlane4);
        
        /// <summary>
        /// Joins from raw plane memory described by Width, Height and Stride, instead of the
        /// handles IX_ColorJoinHandle takes.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ColorJoin")]
        internal static extern Result IX_ColorJoin(IntPtr imagePointer, int ProcessorID, JoinType nJoinType, int Width, int Height, int Stride, IntPtr pPlane1, IntPtr pPlane2, IntPtr pPlane3, IntPtr pPlane4);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ColorJoinHandle")]
        internal static extern Result IX_ColorJoinHandle(IntPtr imagePointer, int ProcessorID, JoinType nJoinType, IntPtr hPlane1, IntPtr hPlane2, IntPtr hPlane3, IntPtr hPlane4);

        /// <summary>
        /// The document calls return only a Result. Measured outcomes such as rotation angle,
        /// confidence, variation, the modified flag, found counts and the blank-page flag are read
        /// afterwards with the IX_GetIP* getters, using the same image pointer and processor id.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentDeskew")]
        internal static extern Result IX_DocumentDeskew(IntPtr imagePointer, int ProcessorID, double MinimumAngle, short MinimumConfidence, int PadColor, bool MaintainOriginalSize, short Quality);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentDespeckle")]
        internal static extern Result IX_DocumentDespeckle(IntPtr imagePointer, int ProcessorID, short SpeckWidth, short SpeckHeight);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentLineRemoval")]
        internal static extern Result IX_DocumentLineRemoval(IntPtr imagePointer, int ProcessorID, int MinLength, short MaxThickness, double MinAspectRatio, short MaxGap, short MaxCharRepairSize);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentDilate")]
        internal static extern Result IX_DocumentDilate(IntPtr imagePointer, int ProcessorID, short Amount, EnhancementDirection Direction);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentErode")]
        internal static extern Result IX_DocumentErode(IntPtr imagePointer, int ProcessorID, short Amount, EnhancementDirection Direction);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentZoomSmooth")]
        internal static extern Result IX_DocumentZoomSmooth(IntPtr imagePointer, int ProcessorID);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentShear")]
        internal static extern Result IX_DocumentShear(IntPtr imagePointer, int ProcessorID, double ShearAngle, int PadColor, ShearType ShearType);
        /// <summary>
        /// Area is a System.Drawing.Rectangle passed by value, so X, Y, Width and Height are copied
        /// into the call.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentBlobRemoval")]
        internal static extern Result IX_DocumentBlobRemoval(IntPtr imagePointer, int ProcessorID, Rectangle Area, int MinPixelCount, int MaxPixelCount, short MinDensity);
        /// <summary>
        /// The four margins and the size and gap limits are plain ints, and IgnoreBorder is a
        /// 4-byte BOOL. The outcome is read afterwards with IX_GetIPBlankPageDetected.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentBlankPageDetect")]
        internal static extern Result IX_DocumentBlankPageDetect(IntPtr imagePointer, int ProcessorID, int LeftMargin, int TopMargin, int RightMargin, int BottomMargin, int MinObjectDimension, int GapFill, bool IgnoreBorder);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_DocumentBorderCrop")]
        internal static extern Result IX_DocumentBorderCrop(IntPtr imagePointer, int ProcessorID, bool DeskewBorder);
        /// <summary>
        /// Each IX_GetIP* getter reads one value through an out parameter. Confidence and variation
        /// are shorts, the angle a double, the counts ints and the flags 4-byte BOOLs.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPRotationAngle")]
        internal static extern Result IX_GetIPRotationAngle(IntPtr imagePointer, int ProcessorID, out double Angle);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPConfidence")]
        internal static extern Result IX_GetIPConfidence(IntPtr imagePointer, int ProcessorID, out short Confidence);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPVariation")]
        internal static extern Result IX_GetIPVariation(IntPtr imagePointer, int ProcessorID, out short Variation);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPImageWasModified")]
        internal static extern Result IX_GetIPImageWasModified(IntPtr imagePointer, int ProcessorID, out bool ImageModified);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPCountOfSpecsFound")]
        internal static extern Result IX_GetIPCountOfSpecsFound(IntPtr imagePointer, int ProcessorID, out int Count);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPCountOfLinesFound")]
        internal static extern Result IX_GetIPCountOfLinesFound(IntPtr imagePointer, int ProcessorID, out int Count);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPCountOfObjectsFound")]
        internal static extern Result IX_GetIPCountOfObjectsFound(IntPtr imagePointer, int ProcessorID, out int Count);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetIPBlankPageDetected")]
        internal static extern Result IX_GetIPBlankPageDetected(IntPtr imagePointer, int ProcessorID, out bool BlankPage);
        /// <summary>
        /// color, red, green and blue are all 16-bit shorts. The automatic variants below take no
        /// adjustment values at all.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AdjustColorBalance")]
        internal static extern Result IX_AdjustColorBalance(IntPtr imagePointer, int ProcessorID, short color, short red, short green, short blue);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AdjustLightness")]
        internal static extern Result IX_AdjustLightness(IntPtr imagePointer, int ProcessorID, short shadows, short highlights);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoColorBalance")]
        internal static extern Result IX_AutoColorBalance(IntPtr imagePointer, int ProcessorID);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AutoLightness")]
        internal static extern Result IX_AutoLightness(IntPtr imagePointer, int ProcessorID);

	    /// <summary>
	    /// IX_AlphaAddHandle takes the alpha plane as a bare handle, while IX_AlphaAdd takes raw
	    /// memory described by Width, Height and Stride. IX_AlphaBitmapReturn hands a plane and a
	    /// palette back as handles.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaAddHandle")]
        internal static extern Result IX_AlphaAddHandle(IntPtr imagePointer, int ProcessorID, IntPtr hPlane);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaAdd")]
        internal static extern Result IX_AlphaAdd(IntPtr imagePointer, int ProcessorID, int Width, int Height, int Stride, IntPtr pData);
    
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaBitmapReturn")]
        internal static extern Result IX_AlphaBitmapReturn(IntPtr imagePointer, int ProcessorID, out IntPtr hPlane, out IntPtr hPalette);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaRemove")]
        internal static extern Result IX_AlphaRemove(IntPtr imagePointer, int ProcessorID);

	    /// <summary>
	    /// Alpha values are single bytes, 0 to 255, set and read one pixel at a time by x and y.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaSet")]
        internal static extern Result IX_AlphaSet(IntPtr imagePointer, int ProcessorID, int x, int y, byte AlphaValue);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaGet")]
        internal static extern Result IX_AlphaGet(IntPtr imagePointer, int ProcessorID, int x, int y, out byte pAlphaValue);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaInvert")]
        internal static extern Result IX_AlphaInvert(IntPtr imagePointer, int ProcessorID);

	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaFill")]
        internal static extern Result IX_AlphaFill(IntPtr imagePointer, int ProcessorID, byte AlphaValue);

	    /// <summary>
	    /// clrColor is a packed int color.
	    /// </summary>
	    [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_AlphaFlatten")]
        internal static extern Result IX_AlphaFlatten(IntPtr imagePointer, int ProcessorID, int clrColor);
#endregion //DotIM Import Functions

        #region DotWRKR Import Functions
        /// <summary>
        /// The solution name crosses as UTF-16 and, like the key calls below, is keyed by the
        /// workspace pointer.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetSolutionName", CharSet = CharSet.Unicode)]
        internal static extern Result IX_SetSolutionName(IntPtr workspacePointer, string solutionName);
        /// <summary>
        /// The solution key is passed as four unsigned 32-bit values, 128 bits in total, by value
        /// in the order given.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetSolutionKey")]
        internal static extern Result IX_SetSolutionKey(IntPtr workspacePointer, uint pw0, uint pw1, uint pw2, uint pw3);
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetOEMLicenseKey", CharSet = CharSet.Unicode)]
        internal static extern Result IX_SetOEMLicenseKey(IntPtr workspacePointer, string OEMkey);

        //workerimports
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_WrkrInit", CharSet = CharSet.Unicode)]
        internal static extern Result IX_WrkrInit(out IntPtr workspacePointer, string componentDll, IxControlType controlType, DesignRunProc pfnDR, IntPtr dwUser);

        /// <summary>
        /// When passed to IX_WrkrInit, this delegate becomes a native thunk that is valid only
        /// while the delegate object lives. It must stay referenced as long as native code may call
        /// it. Its bool return crosses as a 4-byte BOOL, and dwUser travels separately as a bare
        /// IntPtr.
        /// </summary>
        internal delegate bool DesignRunProc(int dwID);

        /// <summary>
        /// Takes no workspace pointer, so it acts on native state shared by the whole process
        /// rather than on one workspace. IX_FreeWorkspace is the call that takes a workspace.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_WrkrDelete")]
        internal static extern Result IX_WrkrDelete();

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_FreeWorkspace")]
        internal static extern Result IX_FreeWorkspace(IntPtr workspacePointer);


        /// <summary>
        /// The evaluation mode is read and written per workspace as an EvaluationMode enum, with no
        /// status on either side.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetEvalMode")]
        internal static extern EvaluationMode IX_GetEvalMode(IntPtr workspacePointer);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetEvalMode")]
        internal static extern void IX_SetEvalMode(IntPtr workspacePointer, EvaluationMode mode);

        /// <summary>
        /// The feature name crosses as UTF-16, and the answer comes back as a Result.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_IPLicenseCheck", CharSet = CharSet.Unicode)]
        internal static extern Result IX_IPLicenseCheck(System.IntPtr workspacePointer, string feature);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetLicenseType")]
        internal static extern LicenseStatus IX_GetLicenseType(System.IntPtr workspacePointer);

        /// <summary>
        /// The debug switch is a boolean pair that returns a Result with the value in an out bool.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetDebug")]
        internal static extern Result IX_GetDebug(IntPtr workspacePointer, out bool bEnabled);
        
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetDebug")]
        internal static extern Result IX_SetDebug(IntPtr workspacePointer, bool bEnabled);
        
        /// <summary>
        /// The log file path comes back as a raw IntPtr, so converting and releasing it fall to the
        /// caller. IX_SetDebugLogFile takes an ordinary UTF-16 string.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetDebugLogFile", CharSet = CharSet.Unicode)]
        internal static extern Result IX_GetDebugLogFile(IntPtr workspacePointer, out IntPtr pVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetDebugLogFile", CharSet = CharSet.Unicode)]
        internal static extern Result IX_SetDebugLogFile(IntPtr workspacePointer, String newVal);

        /// <summary>
        /// The error level crosses as a DebugErrorLevel enum, through an out parameter on the
        /// getter.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_GetErrorLevel")]
        internal static extern Result IX_GetErrorLevel(IntPtr workspacePointer, out DebugErrorLevel pVal);

        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_SetErrorLevel")]
        internal static extern Result IX_SetErrorLevel(IntPtr workspacePointer, DebugErrorLevel newVal);
        #endregion //DotWRKR Import Functions

        #region DCT Domain Import Functions

#pragma warning disable 618
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ReduceJpeg")]
        internal static extern Result IX_ReduceJpeg([In] IntPtr pWorkspace,
                                               [In] byte[] pSourceData, 
                                               [In] int nSourceDataLength,
                                               [In] int nQualityFactor,
                                               ReduceCompletedDelegate onComplete,
                                               IntPtr userData,
                                               TransformMode transformMode);

        /// <summary>
        /// The reduced bytes arrive as a native pointer plus a length, so a managed copy means
        /// Marshal.Copy into a new byte array of nReducedDataLength. Nothing in this signature says
        /// the memory outlives the callback, so the copy belongs inside it. userData is whatever
        /// IntPtr was handed to the reduce call.
        /// </summary>
        internal delegate void ReduceCompletedDelegate(IntPtr pReducedData, int nReducedDataLength, IntPtr userData);
#pragma warning restore 618


#pragma warning disable 618
        /// <summary>
        /// Same callback and userData contract as IX_ReduceJpeg, without the quality factor and
        /// transform mode.
        /// </summary>
        [DllImport("Drarivan.ImagXpress13.Common.13.7.4.41.ssm", EntryPoint = "IX_ReducePng")]
        internal static extern Result IX_ReducePng([In] IntPtr pWorkspace,
                                               [In] byte[] pSourceData, 
                                               [In] int nSourceDataLength,
                                               ReduceCompletedDelegate onComplete,
                                               IntPtr userData);
#pragma warning restore 618
        #endregion //DCT Domain Import Functions

        #region DLL Extraction
        /// <summary>
        /// Gets the WRKR dll name.
        /// </summary>
        private static string GetWorkerDllName()
        {
            // Must stay identical to the library name in every DllImport above other than
            // kernel32.dll. P/Invoke looks that name up on the first call to any of those imports,
            // so this is the name the loader has to make resolvable.
            return "Drarivan.ImagXpress13.Common.13.7.4.41.ssm";
        }

        /// <summary>
        /// loads wrkr dll using Drarivan.Loader.Net
        /// </summary>
        internal static void LoadWorkerDllFromResource()
        {
            // Locking on the type object serializes load and unload calls. The counter and the
            // flag therefore change together, and two threads cannot both see the flag false and
            // run setup twice.
            lock (typeof(WorkerImports))
            {
                // Incremented before the flag check, so every load call counts, including those
                // that find the library already set up. UnloadWorkerDll decrements once per such
                // call.
                System.Threading.Interlocked.Increment(ref _Instance);

                try
                {
                    // Only the first caller, or the first after a full unload or a failed attempt,
                    // creates the loader. Later calls just add to the count.
                    if (!workerDllLoaded)
                    {
                        workerLoader = new WorkerLoader();
                        // The file name, the identifier constant and the resource name for the
                        // current process bitness are handed over in one initialization call.
                        workerLoader.WorkerLoaderInitialize(GetWorkerDllName(), WorkerImports.ImagXGuid, GetWorkerDllResourceName());
                        // Set only after initialization returns without throwing, so a failure
                        // leaves the flag false and the next call retries.
                        workerDllLoaded = true;
                    }
                }
                catch (WorkerLoaderException wle)
                {
                    // Takes back the increment from the top of this call, so a failed attempt does
                    // not leave a count that UnloadWorkerDll would never balance.
                    System.Threading.Interlocked.Decrement(ref _Instance);
                    // The extraction path decides which error the caller sees. If the extracted
                    // file exists, the loader failure is replaced by the library's own exception
                    // with a generic message; otherwise the loader exception propagates.
                    if (System.IO.File.Exists(workerLoader.GetExtractionNameAndPath()))
                    {
                        // The original WorkerLoaderException is not attached as an inner
                        // exception, so its details are not carried into this exception.
                        throw new ImagXpressException("Could not initialize ImagXpress, are all of the correct files on this PC?");
                    }
                    else
                    {
                        //rethrow the exception, any exceptions that can be handled have been handled by the time we get here
                        throw wle;
                    }
                }
                catch (Exception e)
                {
                    // Any other exception also undoes the increment before propagating.
                    System.Threading.Interlocked.Decrement(ref _Instance);
                    //rethrow the exception, any exceptions that can be handled have been handled by the time we get here
                    throw e;
                }
            }
        }

        private static string GetWorkerDllResourceName()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one. This picks the embedded
            // resource matching the running process, while the file name from GetWorkerDllName
            // stays the same for both.
            if (IntPtr.Size == 8)
            {
                return "Drarivan.ImagXpressSdk.Drarivan.ImagXpress13.Common64.13.7.4.41.ssm";
            }
            else
            {
                return "Drarivan.ImagXpressSdk.Drarivan.ImagXpress13.Common.13.7.4.41.ssm";
            }
        }
        /// <summary>
        /// unloads the wrkr dll.
        /// uses a count to see when we can unload.
        /// </summary>
        internal static void UnloadWorkerDll()
        {
            // Same lock as the load path, so an unload cannot interleave with a load's
            // check-then-initialize sequence.
            lock (typeof(WorkerImports))
            {
                // Unload calls made while nothing is loaded leave the count untouched, so extra
                // unloads cannot drive it below zero.
                if (workerDllLoaded)
                {
                    // Only the call that brings the count to zero tears the library down. Example:
                    // with a count of 3, the first two unloads give 2 and 1 and return, and the
                    // third gives 0 and terminates.
                    if (System.Threading.Interlocked.Decrement(ref _Instance) == 0)
                    {
                        // Runs while the flag is still true and before it is cleared. If
                        // termination throws, the flag stays true and the count has already
                        // reached zero.
                        workerLoader.WorkerLoaderTerminate();
                        // Clearing the flag lets the next load call create a new loader and set
                        // the library up again.
                        workerDllLoaded = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether the wrkr dll has been loaded.
        /// </summary>
        internal static bool IsWorkerDllLoaded()
        {
            // Reads the flag without taking the lock, so a load or unload running on another
            // thread can change the answer right after it is returned.
            return WorkerImports.workerDllLoaded;
        }
        #endregion //DLL Extraction
    }
}
