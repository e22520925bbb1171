using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using ImageGear.Formats;
using ImageGear.Core;

namespace A
{
    internal static class PicLibrary
    {
        internal const string ProductTag = "Drarivan ImageGearPro - Robin";

        private const string DllName = "igpict1.dll";

        private static EM logger = new EM(@"C:\IG\igtest_in\wrap.log", @"C:\IG\igtest_in\lib.log");

        internal static void Log(string message)
        {
            logger.D(message);
        }

        [DllImport(DllName, EntryPoint = "ReadPngHeader")]
        private static extern Status NativeReadPngHeader([In] ref StreamCallbacks callbacks, out BitmapInfoHeader header, IntPtr list,
            [In, Out] RgbQuad[] palette, out PngInfo info);

        internal static BitmapInfoHeader ReadPngHeader(ZN stream, RgbQuad[] palette, PicList list, out PngInfo info)
        {
            StreamCallbacks callbacks = new StreamCallbacks(stream);
            BitmapInfoHeader result;
            Status status = NativeReadPngHeader(ref callbacks, out result, list.Handle, palette, out info);
            if (status != Status.Ok)
                ImGearException.ThrowError(ImGearErrorCodes.PngCorruptData,
                    "PngCorruptData, status is: " + status
                );
            return result;
        }

        [DllImport(DllName, EntryPoint = "ReadPngPixels")]
        private static extern Status NativeReadPngPixels([In] ref StreamCallbacks callbacks, [In] ref RasterCallbacks rasterCallbacks,
            [In] ref PngInfo info);

        [DllImport(DllName, EntryPoint = "TerminatePng")]
        internal static extern void TerminatePng([In] ref PngInfo info);

        internal static void ReadPngPixels(ZN stream, ImGearDIB dib, ref PngInfo info)
        {
            StreamCallbacks callbacks = new StreamCallbacks(stream);
            RasterCallbacks rasterCallbacks = new RasterCallbacks(dib, info.BufferSize,
                ((dib.Width * dib.BitDepth) + 31 & -32) >> 3, null);
            Status status = NativeReadPngPixels(ref callbacks, ref rasterCallbacks, ref info);
            switch (status)
            {
                case Status.Ok:
                    break;
                case Status.UnexpectedEnd:
                    ImGearWarning.D(ImGearErrorCodes.PngUnexpectedPixelsEnd,
                        "Some image data is missing"
                    );
                    break;
                default:
                    ImGearException.ThrowError(ImGearErrorCodes.PngUnexpectedPixelsEnd,
                        "PngUnexpectedTrunc, status is: " + status
                    );
                    break;
            }
        }

        [DllImport(DllName, EntryPoint = "WritePng")]
        private static extern Status NativeWritePng(ref StreamCallbacks callbacks, ref BitmapInfoHeader header, ref PngWriteInfo settings, IntPtr list,
            RgbQuad[] palette, MulticastDelegate callback, IntPtr data);

        [DllImport(DllName, EntryPoint = "WritePng")]
        private static extern Status NativeWritePng(ref StreamCallbacks callbacks, ref BitmapInfoHeader header, ref PngWriteInfo settings, IntPtr list,
            IntPtr palette, MulticastDelegate callback, IntPtr data);

        internal static void WritePng(ZN stream, ref BitmapInfoHeader header, ref PngWriteInfo settings, PicList list,
            RgbQuad[] palette, MulticastDelegate callback, IntPtr data)
        {
            StreamCallbacks callbacks = new StreamCallbacks(stream);
            Status status;
            if (palette != null)
                status = NativeWritePng(ref callbacks, ref header, ref settings, list.Handle, palette, callback, data);
            else
                status = NativeWritePng(ref callbacks, ref header, ref settings, list.Handle, IntPtr.Zero, callback, data);
            if (status != Status.Ok)
                ImGearException.ThrowError(ImGearErrorCodes.PngError,
                    "PngError, status is: " + status
                );
        }

        [DllImport(DllName, EntryPoint = "ReadJpgHeader")]
        private static extern Status NativeReadJpgHeader([In] ref StreamCallbacks callbacks, [In, Out] IntPtr list,
            [In, Out] ref JpegInfo info);

        internal static void ReadJpgHeader(ZN stream, PicList list, ref JpegInfo info)
        {
            StreamCallbacks callbacks = new StreamCallbacks(stream);
            Status status = NativeReadJpgHeader(ref callbacks, list.Handle, ref info);
            if (status != Status.Ok)
                ImGearException.ThrowError(ImGearErrorCodes.JpegCorruptData,
                    "JpegCorruptData, status is: " + status
                );
        }

        [DllImport(DllName, EntryPoint = "TerminateJpg")]
        internal static extern void TerminateJpg([In] ref JpegInfo info);

        [DllImport(DllName, EntryPoint = "ReadJpgPixels")]
        private static extern Status NativeReadJpgPixels([In] ref StreamCallbacks callbacks, [In] ref RasterCallbacks rasterCallbacks,
            [In] ref JpegInfo info);

        internal static void ReadJpgPixels(ZN stream, ImGearDIB dib, ref JpegInfo info)
        {
            StreamCallbacks callbacks = new StreamCallbacks(stream);
            int depth = dib.BitDepth > 8 && dib.BitDepth <= 16 ? 16 : dib.BitDepth;
            RasterCallbacks rasterCallbacks = new RasterCallbacks(dib, info.BufferSize,
                ((dib.Width * depth + 31) & -32) >> 3, null);
            Status status = NativeReadJpgPixels(ref callbacks, ref rasterCallbacks, ref info);
            switch (status)
            {
                case Status.Ok:
                    break;
                case Status.UnexpectedEnd:
                    ImGearWarning.D(ImGearErrorCodes.JpegUnexpectedPixelsEnd,
                        "Some image data is missing"
                    );
                    break;
                default:
                    ImGearException.ThrowError(ImGearErrorCodes.JpegUnexpectedPixelsEnd,
                        "JpegUnexpectedTrunc, status is: " + status
                    );
                    break;
            }
        }

        [DllImport(DllName, EntryPoint = "WriteJpg")]
        private static extern Status NativeWriteJpg([In] ref StreamCallbacks callbacks, [In] ref RasterCallbacks rasterCallbacks,
            IntPtr list, [In] ref JpegWriteInfo settings);

        internal static void WriteJpg(ZN stream, ImGearDIB dib, HO rasters, PicList list, ref JpegWriteInfo settings)
        {
            StreamCallbacks callbacks = new StreamCallbacks(stream);
            int depth = settings.BitDepth > 8 && settings.BitDepth < 16 ? 16 : settings.BitDepth;
            int rowSize = settings.Width * depth + 31 >> 3 & -4;
            RasterCallbacks rasterCallbacks = new RasterCallbacks(dib, 0, rowSize, rasters);
            Status status = NativeWriteJpg(ref callbacks, ref rasterCallbacks, list.Handle, ref settings);
            if (status != Status.Ok)
                ImGearException.ThrowError(ImGearErrorCodes.JpegWriteFileErr,
                    "JpegWriteFileErr, status is: " + status);
        }

        [DllImport(DllName, EntryPoint = "PicListAlloc")]
        private static extern IntPtr PicListAlloc(int size);

        [DllImport(DllName, EntryPoint = "PicListFree")]
        private static extern void PicListFree(IntPtr list);

        [DllImport(DllName, EntryPoint = "PicListInsert")]
        private static extern IntPtr PicListInsert(IntPtr list, IntPtr position, byte kind, uint size, IntPtr data);

        [DllImport(DllName, EntryPoint = "PicListAdd")]
        private static extern IntPtr PicListAdd(IntPtr list, byte kind, uint size, IntPtr data);

        [DllImport(DllName, EntryPoint = "PicListDelete")]
        private static extern bool PicListDelete(IntPtr list, IntPtr item);

        [DllImport(DllName, EntryPoint = "PicListFirst")]
        private static extern IntPtr PicListFirst(IntPtr list);

        [DllImport(DllName, EntryPoint = "PicListNext")]
        private static extern IntPtr PicListNext(IntPtr list, IntPtr item);

        [DllImport(DllName, EntryPoint = "PicListFind")]
        private static extern IntPtr PicListFind(IntPtr list, byte kind);

        [DllImport(DllName, EntryPoint = "PicListFindNext")]
        private static extern IntPtr PicListFindNext(IntPtr list, IntPtr item);

        [DllImport(DllName, EntryPoint = "PicListAddText")]
        private static extern IntPtr PicListAddText(IntPtr list, byte[] keyword, uint size, byte[] text);

        [DllImport("kernel32.dll", EntryPoint = "RtlZeroMemory")]
        private static extern void ZeroMemory(IntPtr destination, int length);

        private enum Status
        {
            Ok = 0,
            Error1 = 1,
            Error2 = 2,
            Error3 = 3,
            Error4 = 4,
            Error500 = 500,
            Error501 = 501,
            Error502 = 502,
            Error503 = 503,
            Error504 = 504,
            Error505 = 505,
            Error506 = 506,
            Error507 = 507,
            Error508 = 508,
            Error509 = 509,
            Error510 = 510,
            Error511 = 511,
            Error512 = 512,
            Error513 = 513,
            Error514 = 514,
            Error515 = 515,
            Error516 = 516,
            Error517 = 517,
            Error518 = 518,
            Error519 = 519,
            Error520 = 520,
            Error521 = 521,
            Error522 = 522,
            Error523 = 523,
            Error524 = 524,
            Error1000 = 1000,
            Error1001 = 1001,
            Error1002 = 1002,
            Error1003 = 1003,
            Error1004 = 1004,
            Error1005 = 1005,
            Error1006 = 1006,
            Error1007 = 1007,
            Error1008 = 1008,
            Error1009 = 1009,
            Error1010 = 1010,
            Error1011 = 1011,
            Error1012 = 1012,
            UnexpectedEnd = 1013,
            Error1014 = 1014,
            Error1015 = 1015,
            Unknown = -1
        }

        private delegate int StreamIoCallback(ref StreamCallbacks pThis, IntPtr pBuffer, int size);

        private delegate int StreamSeekCallback(ref StreamCallbacks pThis, int offset, VN origin);

        private delegate int RasterSeekCallback(ref RasterCallbacks pThis, int offset, VN origin);

        private struct StreamCallbacks
        {
            [MarshalAs(UnmanagedType.FunctionPtr)]
            private StreamIoCallback read;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            private StreamIoCallback write;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            private StreamSeekCallback seek;
            private ZN stream;

            public StreamCallbacks(ZN stream)
            {
                this.read = new StreamIoCallback(Read);
                write = new StreamIoCallback(Write);
                this.seek = new StreamSeekCallback(Seek);
                this.stream = stream;
            }

            private static int Read(ref StreamCallbacks callbacks, IntPtr buffer, int size)
            {
                int num = 0;
                try
                {
                    ZN stream = callbacks.stream;
                    size = (int)Math.Min((long)size, stream.HB - stream.GB);
                    byte[] array = stream.GC(size);
                    Marshal.Copy(array, 0, buffer, size);
                    num = size;
                }
                catch (Exception)
                {
                }
                return num;
            }

            private static int Write(ref StreamCallbacks callbacks, IntPtr buffer, int size)
            {
                int num = 0;
                try
                {
                    byte[] array = new byte[size];
                    Marshal.Copy(buffer, array, 0, size);
                    callbacks.stream.OB(array);
                    num = size;
                }
                catch (Exception)
                {
                }
                return num;
            }

            private static int Seek(ref StreamCallbacks callbacks, int offset, VN origin)
            {
                return (int)callbacks.stream.JB((long)offset, origin);
            }
        }

        private struct RasterCallbacks
        {
            [MarshalAs(UnmanagedType.FunctionPtr)]
            private RasterIoCallback fetch;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            private RasterIoCallback store;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            private RasterSeekCallback seek;
            private ImGearDIB dib;
            private byte[] buffer;
            private int row;
            private int rowSize;
            private HO rasters;

            public RasterCallbacks(ImGearDIB dib, int bufferSize, int rowSize, HO rasters)
            {
                this.fetch = new RasterIoCallback(FetchRows);
                this.store = new RasterIoCallback(StoreRows);
                this.seek = new RasterSeekCallback(Seek);
                this.dib = dib;
                this.rasters = rasters;
                this.row = 0;
                if (bufferSize != 0)
                    this.buffer = new byte[bufferSize];
                else
                    this.buffer = null;
                this.rowSize = rowSize;
            }

            private static int Seek(ref RasterCallbacks self, int offset, VN origin)
            {
                ImGearDIB imGearDIB = self.dib;
                int rows = offset / self.rowSize;
                switch (origin)
                {
                    case VN.HBC:
                        self.row = rows;
                        break;
                    case VN.IBC:
                        self.row += rows;
                        break;
                    case VN.JBC:
                        self.row = imGearDIB.Height - rows - 1;
                        break;
                }
                return self.row * self.rowSize;
            }

            private static int FetchRows(ref RasterCallbacks self, IntPtr target, int size)
            {
                ImGearDIB imGearDIB = self.dib;
                HO ho = self.rasters;
                if (self.row < 0 || self.row >= imGearDIB.Height)
                    return 0;
                if (self.buffer == null || self.buffer.Length < size)
                    self.buffer = new byte[size];
                int rows = size / self.rowSize;
                int position = 0;
                if (rows > imGearDIB.Height - self.row)
                    rows = imGearDIB.Height - self.row;
                int sizeOfEl = 0;
                for (int i = 0; i < rows; i++)
                {
                    ImGearArrayRef raster = ho.K(imGearDIB, self.row, ho);
                    if (sizeOfEl == 0)
                        sizeOfEl = Marshal.SizeOf(raster.Content.GetType().GetElementType());
                    Buffer.BlockCopy(raster.Content, raster.Offset * sizeOfEl, self.buffer, position, self.rowSize);
                    position += self.rowSize;
                    self.row++;
                }
                Marshal.Copy(self.buffer, 0, target, size);
                return rows * self.rowSize;
            }

            private static int StoreRows(ref RasterCallbacks self, IntPtr source, int size)
            {
                if (size > self.buffer.Length)
                    ImGearException.ThrowError(ImGearErrorCodes.UnexpectedBehavior,
                        "Unexpected behavior, we have some internal error");
                if (self.row < self.dib.Height)
                {
                    Marshal.Copy(source, self.buffer, 0, size);
#if !LITE
                    if (self.dib.ChannelCount == 1 && self.dib.BitDepth == 1
                        && (self.dib is QU))
                    {
                        QU bitonal = (QU)self.dib;
                        for (int i = 0; i < size; i += self.rowSize)
                        {
                            int[] array = MBB.O(bitonal.Width);
                            MBB.R(self.buffer, i, array, bitonal.Width);
                            bitonal.D[self.row++] = array;
                        }
                    }
                    else
#endif //LITE
                        if (self.dib.ChannelCount == 1)
                        {
                            if (self.dib.BitDepth == 1)
                            {
                                for (int i = 0; i < size; i += self.rowSize)
                                {
                                    ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                    Array.Copy(self.buffer, i, raster.Content, 0, self.rowSize);
                                }
                            }
                            else
                                if (self.dib.BitDepth == 2)
                                    ImGearException.ThrowError(ImGearErrorCodes.UnsupportedFeature,
                                            "2 bits per pixel images isn't supported for PNG");
                            else
                                if (self.dib.BitDepth == 4)
                                {
                                    for (int i = 0; i < size; i += self.rowSize)
                                    {
                                        ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                        byte[] bytes = (byte[])raster.Content;
                                        for (int j = 0; j < self.rowSize; j++)
                                        {
                                            if (raster.Offset + (j << 1) >= bytes.Length)
                                                break;
                                            bytes[raster.Offset + (j << 1)] = (byte)(self.buffer[i + j] >> 4);
                                            bytes[raster.Offset + (j << 1) + 1] = (byte)(self.buffer[i + j] & 0xf);
                                        }
                                    }
                                }
                                else
                                    if (self.dib.BitDepth == 8)
                                    {
                                        for (int i = 0; i < size; i += self.rowSize)
                                        {
                                            ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                            byte[] bytes = (byte[])raster.Content;
                                            Array.Copy(self.buffer, i, bytes, raster.Offset, self.rowSize);
                                        }
                                    }
                                    else
                                        if (self.dib.BitDepth == 16)
                                        {
                                            for (int i = 0; i < size; i += self.rowSize)
                                            {
                                                ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                                ushort[] words = (ushort[])raster.Content;
                                                for (int j = 0; j < self.rowSize >> 1; j++)
                                                    words[raster.Offset + j] =
                                                        (ushort)((self.buffer[i + (j << 1)]) << 8 | self.buffer[i + (j << 1) + 1]);
                                            }
                                        }
                                        else
                                        {
                                            for (int i = 0; i < size; i += self.rowSize)
                                            {
                                                ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                                ushort[] words = (ushort[])raster.Content;
                                                for (int j = 0; j < self.rowSize >> 1; j++)
                                                    words[raster.Offset + j] =
                                                        (ushort)((self.buffer[i + (j << 1) + 1]) << 8 | self.buffer[i + (j << 1)]);
                                            }
                                        }
                        }
                        else if (self.dib.ChannelCount == 2)
                        {
                            if (self.dib.ColorSpace.Value == ImGearColorSpace.GrayAlpha)
                            {
                                if (self.dib.BitDepth == 16)
                                {
                                    int step = self.rowSize << 1;
                                    for (int i = 0; i < size; i += step)
                                    {
                                        ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                        byte[] bytes = (byte[])raster.Content;
                                        for (int j = 0; j < self.rowSize; j += 2)
                                        {
                                            int index = j << 1;
                                            bytes[raster.Offset + j] = self.buffer[i + index];
                                            bytes[raster.Offset + j + 1] = self.buffer[i + index + 3];
                                        }
                                    }
                                }
                                else
                                    if (self.dib.BitDepth == 32)
                                    {
                                        int step = self.rowSize << 1;
                                        for (int j = 0; j < size; j += step)
                                        {
                                            ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                            short[] values = (short[])raster.Content;
                                            for (int k = 0, l = 0; k < step; k += 8, l += 2)
                                            {
                                                values[raster.Offset + l] = (short)((self.buffer[j + k] << 8) + self.buffer[j + k + 1]);
                                                values[raster.Offset + l + 1] = (short)((self.buffer[j + k + 6] << 8) + self.buffer[j + k + 7]); // Alpha
                                            }
                                        }
                                    }
                                    else
                                        ImGearException.ThrowError(ImGearErrorCodes.UnsupportedFeature,
                                                "Only 8 or 16 bits per channel images is supported for PNG");
                            }
                            else
                            {
                                ImGearException.ThrowError(ImGearErrorCodes.UnsupportedImageFormat,
                                    "Wrong color space. Only GrayAlpha supported for 2 channels images for PNG.");
                            }
                        }
                        else
                            if (self.dib.ChannelCount == 3)
                            {
                                if (self.dib.BitDepth == 24)
                                {
                                    for (int i = 0; i < size; i += self.rowSize)
                                    {
                                        ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                        Array.Copy(self.buffer, i, raster.Content, raster.Offset, self.rowSize);
                                    }
                                }
                                else
                                    if (self.dib.BitDepth == 48)
                                    {
                                        for (int i = 0; i < size; i += self.rowSize)
                                        {
                                            ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                            short[] values = (short[])raster.Content;
                                            for (int j = 0; j < self.rowSize >> 1; j++)
                                            {
                                                values[raster.Offset + j] =
                                                                    (short)((self.buffer[i + (j << 1)] << 8) + self.buffer[i + (j << 1) + 1]);
                                            }
                                        }
                                    }
                                    else
                                        ImGearException.ThrowError(ImGearErrorCodes.UnsupportedFeature,
                                                "Only 8 or 16 bits per channel images is supported for PNG");
                            }
                            else
                                if (self.dib.ChannelCount == 4)
                                {
                                    if (self.dib.ColorSpace.Value == ImGearColorSpace.RgbAlpha)
                                    {
                                        if (self.dib.BitDepth == 32)
                                        {
                                            for (int i = 0; i < size; i += self.rowSize)
                                            {
                                                ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                                byte[] bytes = (byte[])raster.Content;
                                                for (int j = 0; j < self.rowSize; j += 4)
                                                {
                                                    bytes[raster.Offset + j] = self.buffer[i + j + 2];
                                                    bytes[raster.Offset + j + 1] = self.buffer[i + j + 1];
                                                    bytes[raster.Offset + j + 2] = self.buffer[i + j];
                                                    bytes[raster.Offset + j + 3] = self.buffer[i + j + 3];
                                                }
                                            }
                                        }
                                        else
                                            if (self.dib.BitDepth == 64)
                                            {
                                                for (int i = 0; i < size; i += self.rowSize)
                                                {
                                                    ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                                    short[] values = (short[])raster.Content;
                                                    for (int j = 0, k = 0; j < self.rowSize; j += 8, k += 4)
                                                    {
                                                        values[raster.Offset + k + 2] = (short)((self.buffer[i + j] << 8) + self.buffer[i + j + 1]);
                                                        values[raster.Offset + k + 1] = (short)((self.buffer[i + j + 2] << 8) + self.buffer[i + j + 3]);
                                                        values[raster.Offset + k] = (short)((self.buffer[i + j + 4] << 8) + self.buffer[i + j + 5]);
                                                        values[raster.Offset + k + 3] = (short)((self.buffer[i + j + 6] << 8) + self.buffer[i + j + 7]);
                                                    }
                                                }
                                            }
                                            else
                                                ImGearException.ThrowError(ImGearErrorCodes.UnsupportedFeature,
                                                        "Only 8 or 16 bits per channel images is supported for PNG");
                                    }
                                    else if (self.dib.BitDepth == 32)
                                    {
                                        for (int i = 0; i < size; i += self.rowSize)
                                        {
                                            ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                            byte[] bytes = (byte[])raster.Content;
                                            Array.Copy(self.buffer, i, raster.Content, raster.Offset, self.rowSize);
                                        }
                                    }
                                    else
                                        if (self.dib.BitDepth == 64)
                                        {
                                            for (int i = 0; i < size; i += self.rowSize)
                                            {
                                                ImGearArrayRef raster = self.dib.GetRaster(self.row++);
                                                short[] values = (short[])raster.Content;
                                                for (int j = 0, k = 0; j < self.rowSize; j += 8, k += 4)
                                                {
                                                    values[raster.Offset + k + 0] = (short)((self.buffer[i + j + 0] << 8) + self.buffer[i + j + 1]);
                                                    values[raster.Offset + k + 1] = (short)((self.buffer[i + j + 2] << 8) + self.buffer[i + j + 3]);
                                                    values[raster.Offset + k + 2] = (short)((self.buffer[i + j + 4] << 8) + self.buffer[i + j + 5]);
                                                    values[raster.Offset + k + 3] = (short)((self.buffer[i + j + 6] << 8) + self.buffer[i + j + 7]);
                                                }
                                            }
                                        }
                                        else
                                            ImGearException.ThrowError(ImGearErrorCodes.UnsupportedFeature,
                                                    "Only 8 or 16 bits per channel images is supported for PNG");
                                }
                                else
                                    ImGearException.ThrowError(ImGearErrorCodes.UnsupportedImageFormat,
                                        "Non supported number of channels");
                    return 1;
                }
                else
                    return 0;
            }

            private delegate int RasterIoCallback(ref RasterCallbacks picConverter, IntPtr pBuffer, int size);
        }

        internal class PicList : IEnumerable<PicList.PicItem>, IDisposable
        {
            internal enum PicItemKind : byte
            {
                DefaultRaw = 22,
                DefaultApplication = 23,
                Mif = 35,
                KeywordText = 41,
            }

            private IntPtr handle;

            public PicList()
            {
                this.handle = PicListAlloc(1024);
                if (this.handle == IntPtr.Zero)
                    throw new InsufficientMemoryException();
                ZeroMemory(
                     ((ListHeader)(Marshal.PtrToStructure(this.handle, typeof(ListHeader)))).Buffer,
                     1024
                );

            }

            ~PicList()
            {
                ((IDisposable)(this)).Dispose();
            }

            internal IntPtr Handle
            {
                get
                {
                    return this.handle;
                }
            }

            public IEnumerator<PicItem> GetEnumerator()
            {
                return new PicListEnumerator(this);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<PicItem>)this).GetEnumerator();
            }

            public void Add(byte kind, byte[] data)
            {
                IntPtr ptr = Marshal.AllocHGlobal(data.Length);
                Marshal.Copy(data, 0, ptr, data.Length);
                IntPtr item = PicListAdd(this.handle, kind, (uint)data.Length, ptr);
                Marshal.FreeHGlobal(ptr);
            }

            public void AddText(byte[] keyword, byte[] text)
            {
                byte[] array = new byte[keyword.Length + 1];
                Array.Copy(keyword, 0, array, 0, keyword.Length);
                array[array.Length - 1] = 0;
                PicListAddText(this.handle, array, (uint)text.Length, text);
            }

            public void Dispose()
            {
                if (this.handle != IntPtr.Zero)
                {
                    PicListFree(this.handle);
                    this.handle = IntPtr.Zero;
                }
            }

            internal class PicItem
            {
                private readonly IntPtr pointer;

                public PicItem(IntPtr pointer)
                {
                    this.pointer = pointer;
                }

                protected static readonly Encoding TextEncoding = Encoding.GetEncoding(1251);

                public PicItemKind Kind
                {
                    get
                    {
                        return PicItem.ReadKind(pointer);
                    }
                }

                public int Size
                {
                    get
                    {
                        int size = Marshal.ReadInt32(pointer, 1);
                        return size;
                    }
                }

                public byte[] Data
                {
                    get
                    {
                        int size = Size;

                        byte[] data = new byte[size + 5];
                        Marshal.Copy(pointer, data, 0, data.Length);

                        byte[] ret = new byte[size];
                        Array.Copy(data, 5, ret, 0, size);

                        return ret;
                    }
                }

                public static PicItemKind ReadKind(IntPtr pointer)
                {
                    byte type = Marshal.ReadByte(pointer, 0);
                    return (PicItemKind)type;
                }
            }

            internal class TagTextItem : PicItem
            {
                public enum TextKind : byte
                {
                    Unnamed,
                    Artist,
                    Creator,
                    Comment,
                    DocDateTime,
                    CopyRight,
                }

                public TagTextItem(IntPtr pointer)
                    : base(pointer)
                {
                }

                public TextKind TextType
                {
                    get
                    {
                        return (TextKind)Data[0];
                    }
                }

                public ImageGear.Formats.ImGearTIFTagIDs TagId
                {
                    get
                    {
                        return (ImGearTIFTagIDs)BitConverter.ToUInt16(Data, 1);
                    }
                }

                public EVB.KUB TagType
                {
                    get
                    {
                        return (EVB.KUB)BitConverter.ToUInt16(Data, 3);
                    }
                }

                public uint TextLength
                {
                    get
                    {
                        return BitConverter.ToUInt32(Data, 5);
                    }
                }

                public string GetText()
                {
                    return TextEncoding.GetString(Data, 9, (int)TextLength).TrimEnd('\0');
                }
            }

            internal class TextItem : PicItem
            {
                public TextItem(IntPtr pointer)
                    : base(pointer)
                {
                }

                public string Text
                {
                    get
                    {
                        return TextEncoding.GetString(Data).TrimEnd('\0');
                    }
                }
            }

            internal class ApplicationItem : PicItem
            {
                public readonly object Content;

                public ApplicationItem(IntPtr pointer)
                    : base(pointer)
                {
                    if ("ICC_PROFILE".Equals(Name))
                        this.Content = new ProfileData(Payload);
                    else
                        this.Content = null;
                }
                public string Name
                {
                    get
                    {
                        return TextEncoding.GetString(Data, 0, 4);
                    }
                }

                private byte[] Payload
                {
                    get 
                    {
                        byte[] data = Data;

                        uint size = BitConverter.ToUInt32(data, 4);
                        if (size > data.Length - 8)
                            size = (uint)(data.Length - 8);
                        byte[] ret = new byte[size];
                        Array.Copy(data, 8, ret, 0, size);

                        return ret;
                    }
                }

                internal class ProfileData
                {
                    public readonly string Signature;

                    public readonly ushort Version;

                    public readonly byte Flags;

                    public readonly ushort Width;

                    public readonly ushort Height;

                    public readonly byte Columns;

                    public readonly byte Rows;

                    public readonly ImGearRGBQuad[] Colors;

                    public ProfileData(byte[] data)
                    {
                        if (data.Length >= 4)
                            this.Signature = ApplicationItem.TextEncoding.GetString(data, 0, 4);
                        else
                            this.Signature = "(null)";
                        if (data.Length >= 7)
                            Version = RY.F(data, 5, PY.HW);
                        else
                            Version = 0;
                        if (data.Length >= 8)
                            Flags = data[7];
                        else
                            Flags = 0;
                        if (data.Length >= 10)
                            Width = RY.F(data, 8, PY.HW);
                        else
                            Width = 0;
                        if (data.Length >= 12)
                            Height = RY.F(data, 10, PY.HW);
                        else
                            Height = 0;
                        if (data.Length >= 14)
                        {
                            Columns = data[12];
                            Rows = data[13];
                        }
                        else
                        {
                            Columns = 0;
                            Rows = 0;
                        }
                        if (data.Length >= 14 + Columns * Rows * 3)
                        {
                            Colors = new ImGearRGBQuad[Columns * Rows];
                        }
                        else
                        {
                            Colors = new ImGearRGBQuad[0];
                        }
                    }
                }
            }

            internal class KeywordTextItem : PicItem
            {
                public KeywordTextItem(IntPtr pointer)
                    : base(pointer)
                {
                }

                private static string ReadString(byte[] data, int start, int count)
                {
                    int num = Array.IndexOf<byte>(data, 0, start, count);
                    if (num >= 0)
                        return PicItem.TextEncoding.GetString(data, start, num - start);
                    else
                        return PicItem.TextEncoding.GetString(data, start, count);
                }

                public string Keyword
                {
                    get
                    {
                        return KeywordTextItem.ReadString(this.Data, 0, 80);
                    }
                }

                public string Text
                {
                    get
                    {
                        return KeywordTextItem.ReadString(this.Data, 80, (int)this.Size - 80);
                    }
                }
            }

            private class PicListEnumerator : IEnumerator<PicItem>
            {
                private PicList list;

                private IntPtr current;

                public PicListEnumerator(PicList list)
                {
                    this.list = list;
                    current = new IntPtr(-1);
                }

                ~PicListEnumerator()
                {
                    ((IDisposable)(this)).Dispose();
                }

                public PicItem Current
                {
                    get
                    {
                        PicItemKind kind = PicItem.ReadKind(current);
                        switch (kind)
                        {
                            case PicItemKind.DefaultRaw:
                                return new PicList.TextItem(current);
                            case PicItemKind.DefaultApplication:
                                return new PicList.ApplicationItem(current);
                            case PicItemKind.Mif:
                                return new PicList.TagTextItem(current);
                            case PicItemKind.KeywordText:
                                return new PicList.KeywordTextItem(current);
                        }
                        return new PicList.PicItem(current);
                    }
                }

                public void Dispose()
                {
                    this.list = null;
                    this.current = IntPtr.Zero;
                }

                object System.Collections.IEnumerator.Current
                {
                    get
                    {
                        return ((IEnumerator<PicItem>)(this)).Current;
                    }
                }

                public bool MoveNext()
                {
                    if (this.current.ToInt64() == -1L)
                    {
                        this.current = PicListFirst(this.list.handle);
                    }
                    else
                    {
                        if (this.current != IntPtr.Zero)
                        {
                            this.current = PicListNext(this.list.handle, this.current);
                        }
                    }
                    return this.current != IntPtr.Zero;
                }

                public void Reset()
                {
                    this.current = new IntPtr(-1);
                }
            }

        }

        [Flags]
        internal enum PngFlags : byte
        {
            Flag1 = 1,
            Flag2 = 2,
            Flag4 = 4,
            Flag8 = 8,
            Flag16 = 16,
            Flag32 = 32,
            Flag64 = 64
        }

        [StructLayout(LayoutKind.Explicit)]
        internal struct PngInfo
        {
            [FieldOffset(0)]
            public int ColorType;
            [FieldOffset(4)]
            public int BufferSize;
            [FieldOffset(8)]
            public byte BitDepth;
            [FieldOffset(9)]
            public byte Interlace;
            [FieldOffset(10)]
            public int ResolutionX;
            [FieldOffset(14)]
            public int ResolutionY;
            [FieldOffset(18)]
            public PngColor Background;
            [FieldOffset(26)]
            public int HasBackground;
            [FieldOffset(30)]
            public PngColor Transparent;
            [FieldOffset(38)]
            public int HasTransparent;
            [FieldOffset(42)]
            public ushort TransparentCount;
            [FieldOffset(44)]
            public uint Gamma;
            [FieldOffset(48), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
            public string Text;
            [FieldOffset(88)]
            public uint ErrorCode;
            [FieldOffset(92)]
            private IntPtr state;
        }

        internal struct PngWriteInfo
        {
            public int Interlace;
            public int CompressionLevel;
            public int Filter;
            public int Flags;
            public PngColor Background;
            public PngColor Transparent;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Text;
            public uint Gamma;
        }

        public delegate int RasterCallback(int rasterNum, IntPtr bufer, 
            int bufferSize, IntPtr data);

        internal enum JpegColorSpace
        {
            Unknown = 0,
            Grayscale = 1,
            YCbCr = 3,
            Cmyk = 4,
            Ycck = 5
        }

        internal enum DensityUnit
        {
            None = 0,
            Inch = 1,
            Centimeter = 2
        }

        internal enum SamplingMode
        {
            Mode1 = 1,
            Mode2,
            Mode3,
            Mode4,
            Mode5,
            Mode6,
            Mode7
        }

        internal enum CodingMode
        {
            Mode10 = 10,
            Mode12 = 12,
            Mode15 = 15,
            Mode60 = 60,
            Mode62 = 62,
            Mode64 = 64
        }

        [StructLayout(LayoutKind.Explicit)]
        internal struct JpegInfo
        {
            [FieldOffset(0)]
            public uint Width;
            [FieldOffset(4)]
            public uint Height;
            [FieldOffset(8)]
            public uint BitsPerComponent;
            [FieldOffset(12)]
            public uint ColorSpace;
            [FieldOffset(16)]
            public ushort DensityX;
            [FieldOffset(18)]
            public ushort DensityY;
            [FieldOffset(20)]
            public uint DensityUnit;
            [FieldOffset(24)]
            public uint Flags;
            [FieldOffset(28)]
            public int BufferSize;
            [FieldOffset(32), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
            public string Text;
            [FieldOffset(72)]
            public uint ErrorCode;
            [FieldOffset(76)]
            public ushort Quality;
            [FieldOffset(78)]
            private IntPtr state;
        }

        internal struct JpegWriteInfo
        {
            public int Width;
            public int Height;
            public int BitDepth;
            public int Channels;
            public int ColorSpace;
            public int Quality;
            public int Progressive;
            public int Smoothing;
            public int Sampling;
            public int DensityX;
            public int DensityY;
            public int DensityUnit;
            public int Coding;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public byte[] Data;
            public int DataLength;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
            public string Text;
            public uint ErrorCode;
            public int Reserved;
        }

        internal struct ListHeader
        {
            public IntPtr Buffer;
            public int Count;
            public int Capacity;
        }

        internal struct BitmapInfoHeader
        {
            public int Size;
            public int Width;
            public int Height;
            public short Planes;
            public short BitCount;
            public int Compression;
            public int SizeImage;
            public int XPelsPerMeter;
            public int YPelsPerMeter;
            public int ClrUsed;
            public int ClrImportant;
        }

        internal struct RgbQuad
        {
            public byte Blue;
            public byte Green;
            public byte Red;
            public byte Reserved;
            public void CopyTo(ref ImGearRGBQuad quad)
            {
                quad.Red = this.Red;
                quad.Green = this.Green;
                quad.Blue = this.Blue;
                quad.Reserved = Reserved;
            }
            public override int GetHashCode()
            {
                return this.Blue.GetHashCode() + this.Green.GetHashCode() + this.Red.GetHashCode() + this.Reserved.GetHashCode();
            }
        }

        internal struct PngColor
        {
            public ushort Red;
            public ushort Green;
            public ushort Blue;
            public ushort Gray;
        }

        internal class ImageInfo
        {
            public int Width;
            public int Height;
            public ImGearColorSpace ColorSpace;
            public int BitDepth;
            public int[] ChannelDepths;
            public ImGearRGBQuad[] Palette;
            public ImGearResolution Resolution;
            public ImGearTransparency Transparency;
        }
    }
}
