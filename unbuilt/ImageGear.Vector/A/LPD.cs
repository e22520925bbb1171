/*
 * Declares the native entry points behind the DWF codec: detection on a header buffer, a reader
 * handle that yields page counts and raster or vector pages, and a writer handle whose output is
 * pulled out in chunks. Errors go to a list that is not tied to any handle, so callers clear it
 * before an operation and inspect it afterwards. Each handle returned by a Create call is released
 * by the matching Destroy call.
 */
using System;
using System.Runtime.InteropServices;

namespace A
{
    internal class LPD
    {
        [DllImport(DllName)]
        internal static extern int DWFDetect(
            [MarshalAs(UnmanagedType.LPArray)] byte[] pDwfHdr,
            int infoSize);

        [DllImport(DllName)]
        internal static extern System.IntPtr DWFCreateReader(
            [MarshalAs(UnmanagedType.LPArray)] byte[] DWFInputData,
            int DWFInputDataSize,
            int dwfSinkInterface);

        [DllImport(DllName)]
        internal static extern void DWFDestroyReader(IntPtr dwfReader);

        [DllImport(DllName)]
        internal static extern int DWFGetPageCount(IntPtr dwfReader);

        /// <summary>
        /// The native side fills in pageType and pageSize. Callers treat a pageType of 0 as raster
        /// data whose byte length is pageSize.
        /// </summary>
        [DllImport(DllName)]
        internal static extern void DWFGetPageType(
            IntPtr dwfReader, int pageNum, ref int pageType, ref int pageSize);

        [DllImport(DllName)]
        internal static extern void DWFReadRasterPage(
            IntPtr dwfReader,
            int pageNum,
            [MarshalAs(UnmanagedType.LPArray)] byte[] DIBmem,
            int DIBmemSize);

        /// <summary>
        /// DWFVectorData receives a native pointer that the caller takes over, together with the
        /// page extent in width and height.
        /// </summary>
        [DllImport(DllName)]
        internal static extern void DWFReadVectorPage(
            IntPtr dwfReader,
            int pageNum,
            ref IntPtr DWFVectorData,
            ref int width,
            ref int height);

        [DllImport(DllName)]
        internal static extern System.IntPtr DWFCreateWriter(
            IntPtr pData,
            int dwfWidth,
            int dwfHeight,
            int formatType,
            [MarshalAs(UnmanagedType.LPArray)] byte[] DIBmem,
            int DIBsize);

        [DllImport(DllName)]
        internal static extern System.IntPtr DWFDestroyWriter(System.IntPtr pDwfWriter);

        /// <summary>
        /// Returns the total byte count, which DWFFlushInternalBuffer then copies out in pieces.
        /// </summary>
        [DllImport(DllName)]
        internal static extern int DWFWriteContent(IntPtr pDwfWriter);

        [DllImport(DllName)]
        internal static extern void DWFFlushInternalBuffer(
            IntPtr pDwfWriter,
            [MarshalAs(UnmanagedType.LPArray)] byte[] buffer,
            int bufferStart,
            int bytesToWrite);

        [DllImport(DllName)]
        internal static extern int DWFGetErrorCount();

        [DllImport(DllName)]
        internal static extern int DWFGetError(
            int indexError, ref int errorCode, [MarshalAs(UnmanagedType.LPArray)] byte[] message, int length);

        [DllImport(DllName)]
        internal static extern void DWFClearErrors();

        internal const string DllName = "igdwf24nu.dll";
        internal static UBB Library = new UBB(JSD.B(32161), JSD.B(32137));
    }
}
