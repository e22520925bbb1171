/*
 * Connects the U3D format to a native library and implements U3D and DXF format handlers on the HY
 * base. U3DNative declares the native entry points and four callback delegate types. U3DFormat
 * binds its own methods to those delegates and registers them when constructed. It reads a page by
 * passing the whole stream to ReadMemory and writes a vector page by copying out the buffer that
 * Write returns. The texture callbacks share per-instance state: SetBufferSize allocates
 * textureData, AddTextureData fills it, and ParseTexture and EncodeTexture consume it. DxfFormat
 * hands detection, loading and stored-content writing to NQD.
 */
using A;
using ImageGear.Core;
using ImageGear.Formats;
using ImageGear.Formats.U3D;
using ImageGear.Vector;
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace A
{
    /// <summary>
    /// Static P/Invoke surface for the native U3D library: every extern here binds to the DLL named
    /// by U3D_DLL, and the delegate types describe callbacks handed to that library as function
    /// pointers.
    /// </summary>
    internal class U3DNative
    {
        #region Fields

        internal const String U3D_DLL = "igu3d24nu.dll";

        // Define the delegate method signatures
        internal delegate void SetBufSizeProc(UInt32 nSize);

        /// <summary>
        /// Receives one texture byte per call; U3DFormat.AddTextureData appends it to the buffer
        /// that the SetBufSizeProc callback sized.
        /// </summary>
        internal delegate void AddTexDataProc(byte nDataItem);

        /// <summary>
        /// The implementation must assign a new managed array to the ref parameter;
        /// U3DFormat.ParseTexture also returns the padded width in the high 16 bits and the height
        /// in the low 16 bits.
        /// </summary>
        internal delegate UInt32 ParseTexProc([MarshalAs(UnmanagedType.LPArray)] ref byte[] lpOutBuffer);

        /// <summary>
        /// Given dimensions and a format code, U3DFormat.EncodeTexture assigns an encoded image to
        /// the ref buffer and returns its byte length.
        /// </summary>
        internal delegate UInt32 EncodeTexProc(
            UInt32 width,
            UInt32 height,
            UInt32 format,
            [MarshalAs(UnmanagedType.LPArray)] ref byte[] lpOutBuffer);

        #endregion Fields

        //-----------------------------------
        //format level functions
        #region External functions

        internal static UBB Library = new UBB(JSD.B(36702), JSD.B(32137));

        /// <summary>
        /// ImGearU3D calls Init before constructing a U3DFormat, so callback registration in the
        /// constructor comes after initialization.
        /// </summary>
        [DllImport(U3D_DLL, EntryPoint = "U3D_init")]
        internal static extern void Init();

        [DllImport(U3D_DLL, EntryPoint = "U3D_deinit")]
        internal static extern void Deinit();

        /// <summary>
        /// The four Register calls are made together from U3DFormat.RegisterCallbacks; only a
        /// function pointer crosses to native code, so the delegate must stay referenced on the
        /// managed side, which U3DFormat does by holding each one in a field.
        /// </summary>
        [DllImport(U3D_DLL, EntryPoint = "U3D_register_setbufsize_proc")]
        internal static extern void RegisterSetBufSizeProc([MarshalAs(UnmanagedType.FunctionPtr)] SetBufSizeProc proc);

        [DllImport(U3D_DLL, EntryPoint = "U3D_register_addtexdata_proc")]
        internal static extern void RegisterAddTexDataProc([MarshalAs(UnmanagedType.FunctionPtr)] AddTexDataProc proc);

        [DllImport(U3D_DLL, EntryPoint = "U3D_register_parsetex_proc")]
        internal static extern void RegisterParseTexProc([MarshalAs(UnmanagedType.FunctionPtr)] ParseTexProc proc);

        [DllImport(U3D_DLL, EntryPoint = "U3D_register_encodetex_proc")]
        internal static extern void RegisterEncodeTexProc([MarshalAs(UnmanagedType.FunctionPtr)] EncodeTexProc proc);

        //-----------------------------------
        //bridging helpers

        [DllImport(U3D_DLL, EntryPoint = "U3D_read_memory_dotnet")]
        internal static extern int ReadMemory(
            [MarshalAs(UnmanagedType.LPArray)] byte[] data,
            int size,
            int resolution,
            int mode,
            float scale,
            ref CPD result);

        /// <summary>
        /// Returns nonzero on failure; on success WritePageInternal treats outBuffer as a native
        /// buffer handle and outBufferSize as its byte length, copying it with BufferCopyTo and
        /// then passing it to BufferDestroy.
        /// </summary>
        [DllImport(U3D_DLL, EntryPoint = "U3D_write_dotnet")]
        internal static extern int Write(IntPtr vectorData, int resolution, ref IntPtr outBuffer, ref int outBufferSize);

        [DllImport(U3D_DLL, EntryPoint = "U3DBUF_copyto")]
        internal static extern void BufferCopyTo(IntPtr buffer, byte[] destination, int size);

        [DllImport(U3D_DLL, EntryPoint = "U3DBUF_destroy")]
        internal static extern void BufferDestroy(IntPtr buffer);

        //-----------------------------------

        [DllImport(U3D_DLL, EntryPoint = "U3D_detect")]
        internal static extern int Detect(IntPtr context, [MarshalAs(UnmanagedType.LPArray)] byte[] data, UInt32 size);

        //-----------------------------------

        [DllImport(U3D_DLL, EntryPoint = "U3D_set_license_info")]
        internal static extern int SetLicenseInfo([MarshalAs(UnmanagedType.LPStr)] String licenseInfo);

        /// <summary>
        /// GetErrorCount and GetError are read together after a failed ReadMemory or Write; both
        /// callers ask for the last index, count minus one.
        /// </summary>
        [DllImport(U3D_DLL, EntryPoint = "U3D_get_error_count")]
        internal static extern int GetErrorCount();

        /// <summary>
        /// message is a caller-owned array whose length is passed as messageSize; both callers pass
        /// a 1024-byte array and convert it with DPD.B.
        /// </summary>
        [DllImport(U3D_DLL, EntryPoint = "U3D_get_error")]
        internal static extern int GetError(int index, ref int errorCode, byte[] message, int messageSize);

        #endregion External functions
    }

    /// <summary>
    /// U3D format handler: the detect, read and write overrides wrap their internal method in
    /// lock(SyncRoot) and turn non-ImGear exceptions into warnings. Options passed in are cast to
    /// the nested U3DOptions that PP builds.
    /// </summary>
    [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
    internal class U3DFormat : HY
    {
        #region Fields

        /// <summary>
        /// Texture bytes received through native callbacks; null until SetBufferSize runs, and
        /// replaced by a new array on each SetBufferSize call.
        /// </summary>
        private byte[] textureData;
        /// <summary>
        /// Next write index into textureData; reset to 0 by SetBufferSize and advanced only by
        /// AddTextureData.
        /// </summary>
        private UInt32 textureDataPos;

        /// <summary>
        /// The delegates live in instance fields so they stay reachable for as long as this object
        /// does; the native library only holds function pointers made from them.
        /// </summary>
        internal U3DNative.SetBufSizeProc setBufSizeCallback;

        internal U3DNative.AddTexDataProc addTexDataCallback;
        internal U3DNative.ParseTexProc parseTexCallback;
        internal U3DNative.EncodeTexProc encodeTexCallback;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// InitInfo and InitParameters run first, then the four delegate fields are bound, and only
        /// then registered, so registration never passes a null delegate.
        /// </summary>
        public U3DFormat()
        {
            InitInfo();
            InitParameters();

            setBufSizeCallback = SetBufferSize;
            addTexDataCallback = AddTextureData;
            parseTexCallback = ParseTexture;
            encodeTexCallback = EncodeTexture;

            // Registration takes the same static lock as the detect, read and write paths, so it
            // cannot interleave with a native call running for another instance.
            lock (SyncRoot)
            {
                RegisterCallbacks();
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Any exception from the registration calls, such as a DllNotFoundException when the DLL
        /// cannot be loaded, is discarded so the constructor still completes. A failure partway
        /// leaves the later callbacks unregistered.
        /// </summary>
        internal void RegisterCallbacks()
        {
            try
            {
                U3DNative.RegisterSetBufSizeProc(setBufSizeCallback);
                U3DNative.RegisterAddTexDataProc(addTexDataCallback);
                U3DNative.RegisterParseTexProc(parseTexCallback);
                U3DNative.RegisterEncodeTexProc(encodeTexCallback);
            }
            catch (Exception)
            {
            }
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// Static and public so ImGearU3D can hold it while creating formats; this one lock object
        /// serializes the U3D native calls made here across all instances.
        /// </summary>
        static public Object SyncRoot = new Object();

        #endregion Fields

        #region Methods

        /// <summary>
        /// A gets the U3D format ID; B, C, D and F are strings fetched from JSD.B by key.
        /// </summary>
        private void InitInfo()
        {
            A = ImGearFormats.U3D;
            B = JSD.B(36695);
            C = JSD.B(36729);
            D = JSD.B(36754);
            F = JSD.B(36765);
        }

        /// <summary>
        /// Registers the reading parameters by name: two integers defaulting to 0 and 512 through
        /// G.B, and a float defaulting to 1.0 through H.B. PP later reads the same three names
        /// back.
        /// </summary>
        private void InitParameters()
        {
            G.B(new ImGearControlParameter(JSD.B(36796), 0));
            G.B(new ImGearControlParameter(JSD.B(32234), 512));

            H.B(new ImGearControlParameter(JSD.B(36815), 1.0f));
        }

        /// <summary>
        /// Builds a fresh U3DOptions from the current parameter values, with Mode and Resolution
        /// taken from G and Scale from H. The unboxing casts require the stored values to still be
        /// an int, an int and a float.
        /// </summary>
        public override BY PP()
        {
            return new U3DOptions
            {
                Mode = (int)G.GetByName(JSD.B(36796)).Value,
                Resolution = (int)G.GetByName(JSD.B(32234)).Value,
                Scale = (float)H.GetByName(JSD.B(36815)).Value
            };
        }

        /// <summary>
        /// EndOfStreamException propagates to the caller; any other exception is reported as an
        /// ERRFLE_NOT_A_VALID_FILE warning and the stream is treated as not U3D.
        /// </summary>
        public override bool JP(WDB stream)
        {
            try
            {
                lock (SyncRoot)
                {
                    return DetectInternal(stream);
                }
            }
            catch (EndOfStreamException)
            {
                throw;
            }
            catch (Exception e)
            {
                ImGearWarning.D(ImGearErrorCodes.ERRFLE_NOT_A_VALID_FILE, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns 1 for every stream without reading from it.
        /// </summary>
        public override int WO(WDB stream, BY options)
        {
            return 1; //CONTAINERFORMAT;
        }

        public override ImGearRasterPage LP(WDB stream, int pageIndex, MY settings, BY options)
        {
            //this is not a raster format

            return null;
        }

        /// <summary>
        /// ImGearException passes through unchanged; any other exception, including a failed
        /// options cast, becomes an ERR_PAGEFORMAT warning and a null page.
        /// </summary>
        public override ImGearPage KP(WDB stream, int pageIndex, MY settings, BY options)
        {
            try
            {
                lock (SyncRoot)
                {
                    return ReadPageInternal(stream, pageIndex, settings, options);
                }
            }
            catch (ImGearException)
            {
                throw;
            }
            catch (Exception e)
            {
                ImGearWarning.D(ImGearErrorCodes.ERR_PAGEFORMAT, e.Message);

                return null;
            }
        }

        /// <summary>
        /// Same pattern as KP without a result: a non-ImGear failure is reported as an
        /// ERR_PAGEFORMAT warning and the call returns normally.
        /// </summary>
        public override void NP(ImGearPage page, WDB stream, int pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions saveOptions, BY options)
        {
            try
            {
                lock (SyncRoot)
                {
                    WritePageInternal(page, stream, pageIndex, compression, savingMode, saveOptions, options);
                }
            }
            catch (ImGearException)
            {
                throw;
            }
            catch (Exception e)
            {
                ImGearWarning.D(ImGearErrorCodes.ERR_PAGEFORMAT, e.Message);
            }
        }

        /// <summary>
        /// Always loads page 0 through KP, ignores firstPage and pageCount, and adds whatever KP
        /// returns.
        /// </summary>
        public override ImGearDocument MP(WDB stream, int firstPage, int pageCount, MY settings, BY options)
        {
            ImGearDocument myDoc = new ImGearDocument();

            // just add the single page
            myDoc.Pages.Add(KP(stream, 0, settings, options));

            return myDoc;
        }

        /// <summary>
        /// Writes only when pageIndex is inside the page list. For example, with 1 page, pageIndex
        /// 0 writes and pageIndex 1 does nothing.
        /// </summary>
        public override void OP(ImGearDocument document, WDB stream, int pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions saveOptions, BY options)
        {
            if (document.Pages.Count > pageIndex)
            {
                NP(document.Pages[pageIndex], stream, 1,// U3D is a single page format!
                    compression, savingMode, saveOptions, options);
            }
        }

        /// <summary>
        /// Every page is reported as savable; a page that is not an ImGearVectPage is only rejected
        /// inside WritePageInternal with ERR_NOT_IMPLEMENTED.
        /// </summary>
        public override bool CP(ImGearPage page, ImGearCompressions compression, ImGearSaveOptions saveOptions)
        {
            return true;
        }

        //-----------------------------------
        //format level functions

        private bool DetectInternal(WDB stream)
        {
            // A fixed 256-byte header goes through stream.MB and then to Detect, where a nonzero
            // return means the header was recognized. OB(0, SDB.Begin) is called only after Detect
            // returns, so an exception from MB or Detect skips it.
            Byte[] header = new byte[256];

            stream.MB(header, 0, 256);
            bool retVal = U3DNative.Detect(IntPtr.Zero, header, 256) != 0 ? true : false;

            stream.OB(0, SDB.Begin);
            return retVal;
        }

        private void WritePageInternal(ImGearPage page, WDB stream, int pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions saveOptions, BY options)
        {
            ImGearLicense.G(true);

            // Only ImGearVectPage pages are written; any other page type ends in
            // ERR_NOT_IMPLEMENTED.
            if (page is ImGearVectPage)
            {
                ImGearVectPage vectPage = (ImGearVectPage)page;
                IntPtr vectData = vectPage.VectorData.A;
                // A vector page whose VectorData.A is IntPtr.Zero writes nothing and raises no
                // error.
                if (vectData != IntPtr.Zero)
                {
                    // custom parameters
                    U3DOptions myParams = (U3DOptions)options;

                    // buffer written by U3D_write_dotnet
                    IntPtr lpOutBuffer = IntPtr.Zero;
                    int ulOutBufferSize = 0;

                    // A nonzero Write result is an error: the message of the last recorded native
                    // error is read into a 1024-byte buffer and raised as ERR_PAGEFORMAT.
                    if (U3DNative.Write(vectData, myParams.Resolution, ref lpOutBuffer, ref ulOutBufferSize) != 0)
                    {
                        int errCode = 0;
                        byte[] errMsg = new byte[1024];
                        U3DNative.GetError((U3DNative.GetErrorCount() - 1), ref errCode, errMsg, errMsg.Length);
                        ImGearException.ThrowError(ImGearErrorCodes.ERR_PAGEFORMAT, DPD.B(errMsg));
                        return;
                    }
                    // The managed array is sized exactly to the reported length and copied from
                    // lpOutBuffer before BufferDestroy is called on that handle, so the copy has
                    // to come first. The array is then handed to stream.IB in one call.
                    byte[] dataArray = new byte[ulOutBufferSize];

                    // copy buffer content
                    U3DNative.BufferCopyTo(lpOutBuffer, dataArray, ulOutBufferSize);

                    // destroy buffer
                    U3DNative.BufferDestroy(lpOutBuffer);

                    stream.IB(dataArray, 0, dataArray.Length);
                }
            }
            else
            {
                ImGearException.ThrowError(ImGearErrorCodes.ERR_NOT_IMPLEMENTED, JSD.B(36838));
            }
        }

        private ImGearPage ReadPageInternal(WDB stream, int pageIndex, MY settings, BY options)
        {
            // Stays null unless ReadMemory leaves a nonzero input.F, so a successful call that
            // sets no F yields a null page.
            ImGearVectPage retVal = null;

            CPD input = new CPD();
            U3DOptions usrParams = (U3DOptions)options;

            // Both pointer fields start as IntPtr.Zero, since new IntPtr() is zero; input.F is the
            // one checked afterwards.
            input.F = new IntPtr();
            input.G = new IntPtr();

            // The array is sized to stream.FB.Length and passed to a single Read call before the
            // bytes go to ReadMemory.
            byte[] resData = new byte[stream.FB.Length];
            stream.FB.Read(resData, 0, resData.Length);

            // Resolution, Mode and Scale come from the U3DOptions cast above; a nonzero result
            // raises the last native error as ERR_PAGEFORMAT, the same way as on write.
            if (U3DNative.ReadMemory(resData, resData.Length, usrParams.Resolution, usrParams.Mode, usrParams.Scale, ref input) != 0)
            {
                int errCode = 0;
                byte[] errMsg = new byte[1024];
                U3DNative.GetError((U3DNative.GetErrorCount() - 1), ref errCode, errMsg, errMsg.Length);
                ImGearException.ThrowError(ImGearErrorCodes.ERR_PAGEFORMAT, DPD.B(errMsg));
            }

            // The page takes input.A and input.B as its first two arguments, input.C cast to a
            // color space ID and three 8-bit channel depths; input.F is then stored in the page's
            // HB.A.
            if (input.F != IntPtr.Zero)
            {
                int[] bitDepth = new Int32[3];
                for (var i = 0; i < bitDepth.Length; i++)
                {
                    bitDepth[i] = 8;
                }
                retVal = new ImGearVectPage(
                    input.A,
                    input.B,
                    new ImGearColorSpace((ImGearColorSpaceIDs)input.C),
                    bitDepth);
                retVal.HB.A = input.F;
            }
            return retVal;
        }

        //-----------------------------------
        //utils

        static private UInt32 NextPowerOfTwo(UInt32 value)
        {
            // Doubles result until it reaches value, at most 31 times. For example, 300 gives 512,
            // 512 stays 512, 0 and 1 give 1, and anything above 2^31 stops at 2^31.
            UInt32 result = 1;
            for (UInt32 i = 0; i < 31; result <<= 1, i++)
            {
                if (result >= value) break;
            }
            return result;
        }

        //-----------------------------------
        //callbacks

        public void SetBufferSize(UInt32 size)
        {
            // Each call drops any earlier texture bytes and starts a zero-filled buffer of the
            // given size; a size of 0 gives an empty buffer that accepts nothing.
            textureData = new Byte[size];
            textureDataPos = 0;
        }

        private void AddTextureData(Byte dataItem)
        {
            // Bytes arriving before SetBufferSize, or beyond the buffer's length, are dropped, so
            // writes never run past the end of textureData.
            if (textureData != null && textureDataPos < textureData.Length)
            {
                textureData[textureDataPos++] = dataItem;
            }
        }

        /// <summary>
        /// Produces a BGRA copy of the collected textureData padded to power-of-two dimensions and
        /// returns those dimensions packed. textureData must be set first, since a null array makes
        /// the MemoryStream constructor throw.
        /// </summary>
        private UInt32 ParseTexture([MarshalAs(UnmanagedType.LPArray)] ref Byte[] outBuffer)
        {
            // Convert the U3D texture data into Compressed TGA data

            // Set up a memory streams to read the raw byte data
            MemoryStream textureStream = new MemoryStream(textureData);

            // texturePage comes from ImGearFileFormats.D over a stream on textureData; its DIB
            // width and height bound the copy loop below.
            ImGearPage texturePage = ImGearFileFormats.D(textureStream, 0);

            // Make sure the texture dimensions are powers of 2
            Int32 nTexWidth = texturePage.DIB.Width;
            Int32 nTexHeight = texturePage.DIB.Height;
            // For example, a 300 x 200 texture pads to 512 x 256, so outBuffer gets 4 * 512 * 256
            // = 524288 bytes.
            Int32 nPow2Width = (Int32)NextPowerOfTwo((UInt32)nTexWidth);
            Int32 nPow2Height = (Int32)NextPowerOfTwo((UInt32)nTexHeight);

            UInt32 bufferSize = (UInt32)(4 * nPow2Width * nPow2Height);

            // A new array is zero-filled, so the columns and rows added by padding stay zero.
            outBuffer = new Byte[bufferSize];

            // The conversion settings list one pixel type, BGRA at 8 bits, matching the 4 bytes
            // per pixel that the copy loop reads from each converted row.
            ArrayList pixelTypes = new ArrayList();
            pixelTypes.Add(new EZ(ImGearColorSpaceIDs.BGRA, 8, 0, null));

            XY.WY settings = new XY.WY
            {
                A = true,
                B = ImGearRasterConversionModes.CALCULATE,
                C = pixelTypes,
                D = true
            };

            XY converter = GZ.U(texturePage, settings);

            for (int row = 0; row < nTexHeight; row++)
            {
                ImGearArrayRef rowRef = converter.K(texturePage.DIB, row, converter);
                Byte[] rowData = ((Byte[])(rowRef.Content));
                int srcIndex = rowRef.Offset;
                // Destination rows sit nPow2Width pixels apart. For 300 x 200, row 1 starts at
                // byte 2048, and bytes 1200 to 2047 of row 0 stay as padding.
                int dstIndex = 4 * row * nPow2Width; // width offset in buffer

                for (int col = 0; col < (4 * nTexWidth); col++)
                {
                    outBuffer[dstIndex++] = rowData[srcIndex++];
                }
            }

            // Width goes in the high 16 bits and height in the low 16, so 512 x 256 returns
            // 0x02000100.
            return (UInt32)((nPow2Width << 16) | (nPow2Height));
        }

        // U3D Texture Functions
        private UInt32 EncodeTexture(UInt32 width, UInt32 height, UInt32 format, [MarshalAs(UnmanagedType.LPArray)] ref Byte[] outBuffer)
        {
            // Rebuilds a width x height BGRA raster from textureData and encodes it, returning the
            // encoded length. Bytes are taken in order until textureData runs out, so a short
            // buffer leaves the remaining pixels untouched.
            int[] bitDepths = new int[4];
            for (var i = 0; i < bitDepths.Length; i++)
            {
                bitDepths[i] = 8;
            }

            ImGearRasterPage texturePage = new ImGearRasterPage((int)width, (int)height, new ImGearColorSpace(ImGearColorSpaceIDs.BGRA), bitDepths, true);

            int dataIndex = 0;
            // A null textureData counts as length 0, so nothing is copied instead of throwing.
            int dataLength = textureData != null ? textureData.Length : 0;

            for (int row = 0; row < height; row++)
            {
                ImGearArrayRef rowRef = texturePage.DIB.GetRaster(row);
                Byte[] rowData = (Byte[])rowRef.Content;
                int rowOffset = rowRef.Offset;

                // Each row takes 4 * width bytes, and the long counter keeps that product from
                // wrapping. For example, width 2 and height 2 with 10 bytes fills row 0 (8 bytes)
                // and the first 2 bytes of row 1.
                for (long col = 0; col < (4L * width) && dataIndex < dataLength; col++)
                {
                    rowData[rowOffset++] = textureData[dataIndex++];
                }
            }

            // Format code 21 selects JPG, 40 selects TARGA_RLE, and any other code stays TARGA.
            ImGearSavingFormats savingFormat = ImGearSavingFormats.TARGA;

            // Change format code enums to ImGear saving format codes
            if (format == 21)
            {
                savingFormat = ImGearSavingFormats.JPG;
            }
            else if (format == 40)
            {
                savingFormat = ImGearSavingFormats.TARGA_RLE;
            }

            // The page is saved into a memory stream, which is rewound and read whole into a new
            // outBuffer; the returned size equals outBuffer's length.
            MemoryStream encodedStream = new MemoryStream();
            ImGearFileFormats.I(texturePage, encodedStream, 0, ImGearSavingModes.SINGLE, savingFormat);

            UInt32 encodedSize = (UInt32)encodedStream.Length;
            outBuffer = new Byte[encodedSize];
            encodedStream.Seek(0, SeekOrigin.Begin);
            encodedStream.Read(outBuffer, 0, (int)encodedSize);

            return encodedSize;
        }

        #endregion Methods

        /// <summary>
        /// Built by PP; the read and write paths cast options to this type, so options of another
        /// type throw InvalidCastException, which KP and NP report as warnings.
        /// </summary>
        private class U3DOptions : BY
        {
            public int Resolution;
            public int Mode;
            internal float Scale;
        }
    }

    /// <summary>
    /// DXF handler that hands detection, loading and writing of stored content to NQD; unlike
    /// U3DFormat it takes no lock and catches no exceptions.
    /// </summary>
    internal class DxfFormat : HY
    {
        #region Constructors

        public DxfFormat()
        {
            InitInfo();
            // One boolean control parameter, default false, is registered by name.
            G.B(new ImGearControlParameter(JSD.B(37005), false));
        }

        #endregion Constructors

        #region Methods

        public override BY PP()
        {
            return new DxfOptions();
        }

        /// <summary>
        /// Mirrors JP as an integer: 1 when JP accepts the stream, otherwise 0.
        /// </summary>
        public override int WO(WDB stream, BY options)
        {
            // detect if the stream contains valid DXF file
            return JP(stream) ? 1 : 0;
        }

        public override bool JP(WDB stream)
        {
            return NQD.MF(stream);
        }

        public override ImGearPage KP(WDB stream, int pageIndex, MY settings, BY options)
        {
            return NQD.NF(stream);
        }

        public override ImGearRasterPage LP(WDB stream, int pageIndex, MY settings, BY options)
        {
            //DXF is vetcor format, no raster pages
            return null;
        }

        /// <summary>
        /// Returns null instead of an empty document when NQD.NF yields no page.
        /// </summary>
        public override ImGearDocument MP(WDB stream, int firstPage, int pageCount, MY settings, BY options)
        {
            NQD myPage = NQD.NF(stream);

            if (myPage == null)
            {
                return null;
            }

            ImGearDocument myDoc = new ImGearDocument();

            //add the single page
            //DXF is single page format only
            //we ignore input ranges
            myDoc.Pages.Add(myPage);

            return myDoc;
        }

        /// <summary>
        /// Savable only when the page is an ImGearVectorPage and either OC accepts DXF or its NC is
        /// an NQD whose Content is non-null; every other case returns false.
        /// </summary>
        public override bool CP(ImGearPage page, ImGearCompressions compression, ImGearSaveOptions saveOptions)
        {
            ImGearVectorPage myPage = page as ImGearVectorPage;
            if (myPage == null)
            {
                return false;
            }

            if (myPage.OC(ImGearSavingFormats.DXF))
            {
                return true;
            }

            //Only pages loaded from actual files are valid
            NQD dxfPage = myPage.NC as NQD;
            if (dxfPage != null)
            {
                //content is already loaded in memory - valid
                return dxfPage.Content != null;
            }

            return false;
        }

        /// <summary>
        /// A non-vector page returns without writing. An NQD-backed page writes through its OF, and
        /// any other vector page falls back to AC with DXF as the target format.
        /// </summary>
        public override void NP(ImGearPage page, WDB stream, int pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions saveOptions, BY options)
        {
            ImGearVectorPage myPage = page as ImGearVectorPage;

            if (myPage == null)
            {
                return;
            }

            NQD dxfPage = myPage.NC as NQD;
            if (dxfPage != null)
            {
                //content is already loaded, just write it to stream
                dxfPage.OF(stream);
                return;
            }

            myPage.AC(stream, pageIndex, (int)savingMode, ImGearSavingFormats.DXF);
        }

        /// <summary>
        /// Unlike NP, only page 0 is considered and only an NQD-backed page is written; there is no
        /// AC fallback, so other vector pages produce no output.
        /// </summary>
        public override void OP(ImGearDocument document, WDB stream, int pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions saveOptions, BY options)
        {
            //DXF is single page format only
            //DXF is vector format, pages do not have DIB
            //we ignore input ranges
            if (document.Pages.Count != 0)
            {
                //use the "first" page
                ImGearVectorPage myPage = document.Pages[0] as ImGearVectorPage;

                if (myPage == null)
                {
                    return;
                }

                NQD dxfPage = myPage.NC as NQD;
                if (dxfPage != null)
                {
                    //content is already loaded, just write it to stream
                    dxfPage.OF(stream);
                }
            }
        }

        /// <summary>
        /// A gets the DXF format ID; B, C, D and F are strings fetched from JSD.B by key.
        /// </summary>
        private void InitInfo()
        {
            A = ImGearFormats.DXF;
            B = JSD.B(36938);
            C = JSD.B(36945);
            D = JSD.B(36994);
            F = JSD.B(11967);
        }

        private class DxfOptions : BY
        {
        }

        #endregion Methods
    }
}
