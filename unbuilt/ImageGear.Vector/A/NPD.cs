/*
 * Reads and writes DWF content through the native functions in LPD, and every public entry point
 * that reaches them runs under one static lock. Each read fills a byte array from the stream,
 * opens a native reader on it, fetches a page count or a page, and destroys the reader in a
 * finally block. Raster pages are decoded from the bytes the reader returns, while vector pages
 * wrap the native pointer in an ImGearVectPage. Writing turns the page into either a vector-data
 * pointer or an uncompressed BMP byte array, creates a native writer and copies its output to the
 * stream in chunks. Native errors are cleared at the start of each operation and raised as
 * ImGearException afterwards.
 */
using ImageGear.Core;
using ImageGear.Vector;
using System;
using System.IO;
using System.Security.Permissions;
using ImageGear.Formats;

namespace A
{
    internal class NPD : HY
    {
        /// <summary>
        /// The lock is static, so native calls are serialized across all NPD instances, not just
        /// within one.
        /// </summary>
        public static object DwfLock = new Object();

        internal NPD()
        {
            _InitProperties();
            _InitParams();
        }

        private void _InitProperties()
        {
            base.A = ImGearFormats.DWF;
            base.B = JSD.B(32154);
            base.C = JSD.B(32188);
            base.D = JSD.B(32223);
        }
        /// <summary>
        /// Supplies the defaults 512 and JPEGNTT (stored as int) under two keys. PP reads the same
        /// keys back and casts the values to int and ImGearFormats, so a value of another type
        /// stored there would make PP throw.
        /// </summary>
        private void _InitParams()
        {
            G.B(new ImGearControlParameter(JSD.B(32234),
                                             (object) 512));
            G.B(new ImGearControlParameter(JSD.B(32245),
                                             (object) (int) ImGearFormats.JPEGNTT));
        }
        /// <summary>
        /// ReadPage, ReadPageCount and WritePage cast their parameters to MPD, so the object passed
        /// to them has to come from here. Any other type fails the cast, and those methods report
        /// the failure as UnknownError.
        /// </summary>
        public override BY PP()
        {
            return new MPD
            {
                SinkInterface = (int) G.GetByName(JSD.B(32234)).Value,
                CompressionFormat = (ImGearFormats) G.GetByName(JSD.B(32245)).Value
            };
        }
        
        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
public override int WO(WDB stream, BY parameters)
        {
            // The DWF library is not thread safe; the lock serializes the calls into it.
            lock (DwfLock)
            {
                return ReadPageCount(stream, parameters);
            }
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
public override bool JP(WDB stream)
        {
            lock (DwfLock)
            {
                return DetectFormat(stream);
            }
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
public override ImGearPage KP(WDB stream, Int32 pageIndex, MY options, BY parameters)
        {
            lock (DwfLock)
            {
                return ReadPage(stream, pageIndex, options, parameters, null);
            }
        }

        /// <summary>
        /// Always returns null; raster-only loading is not offered for this format.
        /// </summary>
        public override ImGearRasterPage LP(WDB stream, Int32 pageIndex, MY options, BY parameters)
        {
            return null;
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
public override ImGearDocument MP(WDB stream, Int32 firstPage, Int32 pageCount, MY options, BY parameters)
        {
            lock (DwfLock)
            {
                return ReadDocument(stream, firstPage, pageCount, options, parameters);
            }
        }

        /// <summary>
        /// Accepts every page and compression without checking them.
        /// </summary>
        public override bool CP(ImGearPage page, ImGearCompressions compression, ImGearSaveOptions options)
        {
            return true;
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
public override void NP(ImGearPage page, WDB output, Int32 pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions options, BY parameters)
        {
            lock (DwfLock)
            {
                WritePage(page, output, pageIndex, compression, savingMode, options, parameters);
            }
        }

        /// <summary>
        /// Saving a whole document always fails with NotSupportedFormat; pages are written one at a
        /// time through NP.
        /// </summary>
        public override void OP(ImGearDocument document, WDB output, Int32 pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions options, BY parameters)
        {
            ImGearException.ThrowError(ImGearErrorCodes.NotSupportedFormat);
        }

        /// <summary>
        /// Only the most recent error (index count - 1) is read and raised. The length passed is
        /// one less than the zero-filled 1024-byte buffer, so its final byte is never offered to
        /// the native side.
        /// </summary>
        private void _CheckDWFApiError()
        {
            int count = LPD.DWFGetErrorCount();
            if (count > 0)
            {
                int errCode = 0;
                byte[] buf = new byte[1024];
                LPD.DWFGetError(count - 1, ref errCode, buf, (buf.Length - 1));
                ImGearException.ThrowError(ImGearErrorCodes.UnknownError, DPD.B(buf));
            }
        }
        /// <summary>
        /// A buffer sized by stream.JB is filled once with stream.MB, and that same array is handed
        /// to every ReadPage call. A negative pageCount becomes base.WO(stream) minus firstPage:
        /// with 5 and firstPage 2, the loop reads pages 2, 3 and 4. Null pages are skipped, so the
        /// document can hold fewer pages than were requested.
        /// </summary>
        private ImGearDocument ReadDocument(WDB stream, Int32 firstPage, Int32 pageCount, MY options, BY parameters)
        {
            ImGearDocument retValue = new ImGearDocument();
            if (pageCount < 0)
            {
                pageCount = base.WO(stream) - firstPage;
            }

            byte[] buffer = new byte[stream.JB];
            stream.MB(buffer, 0, buffer.Length);

            for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                ImGearPage imgPage = ReadPage(stream, pageIndex + firstPage, options, parameters, buffer);
                if (imgPage != null)
                {
                    retValue.Pages.Add(imgPage);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Opens a fresh native reader on the bytes for this page and destroys it in the finally
        /// block, so no reader outlives the call. A null buffer is filled here; ReadDocument passes
        /// its own buffer so this does not happen once per page.
        /// </summary>
        private ImGearPage ReadPage(WDB stream, Int32 pageIndex, MY options, BY parameters, byte[] buffer)
        {
            ImGearPage imgPage = null;
            IntPtr dwfReader = IntPtr.Zero;
            IntPtr vectFromFile = IntPtr.Zero;

            try
            {
                // Clearing first means _CheckDWFApiError below sees only errors raised during this
                // call.
                LPD.DWFClearErrors();
                MPD dwfParams = (MPD)parameters;

                if (buffer == null)
                {
                    buffer = new byte[stream.JB];
                    stream.MB(buffer, 0, buffer.Length);
                }

                dwfReader = LPD.DWFCreateReader(buffer, buffer.Length,
                                                  dwfParams.SinkInterface);
                int pageType = 0;
                int pageSize = 0;
                LPD.DWFGetPageType(dwfReader, pageIndex, ref pageType, ref pageSize);
                // Type 0 pages come back as pageSize bytes that the regular file loader decodes;
                // any other type is read as vector data.
                if (pageType == 0)
                {
                    // Raster data
                    byte[] tempData = new byte[pageSize];
                    LPD.DWFReadRasterPage(dwfReader, pageIndex, tempData,
                                            pageSize);
                    imgPage =
                        ImGearFileFormats.Load(new MemoryStream(tempData), 0);
                    _CheckDWFApiError();
                }
                else
                {
                    // Vector data
                    int[] channelDepths = new int[]{8, 8, 8};
                    int width = 0;
                    int height = 0;
                    LPD.DWFReadVectorPage(dwfReader, pageIndex,
                                            ref vectFromFile, ref width,
                                            ref height);
                    _CheckDWFApiError();
                    // Vector pages get an 8-8-8 RGB DIB sized by the extents the reader reported.
                    // The page's vector data then holds the native pointer from DWFReadVectorPage.
                    imgPage =
                        new ImGearVectPage(width, height,
                                             new
                                                 ImGearColorSpace(
                                                 ImGearColorSpaceIDs.RGB),
                                             channelDepths);
                    ((ImGearVectPage) imgPage).
                        m_VectorData.
                        m_VectorData =
                        vectFromFile;
                }
            }
            catch (Exception ex)
            {
                // A vector pointer that was already received is deleted here so a failed read does
                // not leave it allocated, for example when _CheckDWFApiError throws right after
                // DWFReadVectorPage.
                if (vectFromFile != IntPtr.Zero)
                {
                    LibXImgDIMPINVOKE.ImGearVectorData_Delete(vectFromFile);
                }
                // ImGearException, including those raised by _CheckDWFApiError, passes through
                // unchanged; anything else becomes UnknownError.
                if (ex is ImGearException)
                {
                    throw ex;
                }
                ImGearException.ThrowError(ImGearErrorCodes.UnknownError,
                                           JSD.B(32268));
            }
            finally
            {
                if (dwfReader != IntPtr.Zero)
                {
                    LPD.DWFDestroyReader(dwfReader);
                }
            }

            return imgPage;
        }

        /// <summary>
        /// Vector pages pass their native data pointer and no image bytes. Raster pages pass a
        /// BMP_UNCOMP encoding of the page and a zero pointer. A page of neither type reaches the
        /// writer with a zero pointer and no bytes.
        /// </summary>
        private void WritePage(ImGearPage page, WDB output, Int32 pageIndex, ImGearCompressions compression, ImGearSavingModes savingMode, ImGearSaveOptions options, BY parameters)
        {
            ImGearLicense.G(true);
            IntPtr pData = IntPtr.Zero;
            byte[] imgBuffer = null;
            int imgBufferSize = 0;
            IntPtr dwfWriter = IntPtr.Zero;

            try
            {
                LPD.DWFClearErrors();
                if (page is ImGearVectPage)
                {
                    pData = ((ImGearVectPage) page).VectorData.m_VectorData;
                    if (pData == IntPtr.Zero)
                    {
                        ImGearException.ThrowError(
                            ImGearErrorCodes.InvalidDataSource, JSD.B(32299));
                    }
                }
                else if (page is ImGearRasterPage)
                {
                    ImGearRasterPage p = (ImGearRasterPage) ImGearLicense.H(page);
                    MemoryStream stream = new MemoryStream();
                    ImGearFileFormats.Save(p, stream, 0, ImGearSavingModes.OVERWRITE, ImGearSavingFormats.BMP_UNCOMP);
                    imgBuffer = stream.ToArray();
                    if ((imgBuffer == null) || (imgBuffer.Length == 0))
                    {
                        ImGearException.ThrowError(ImGearErrorCodes.InvalidDataSource, JSD.B(32342));
                    }
                    imgBufferSize = imgBuffer.Length;
                }

                // Unlisted formats fall back to 33, the same code as JPEGNTT, which is also the
                // default set in _InitParams.
                int formatType;
                switch (((MPD) parameters).CompressionFormat)
                {
                        case ImGearFormats.BMP:
                        formatType = 2;
                        break;
                        case ImGearFormats.TIFF:
                        formatType = 4;
                        break;
                        case ImGearFormats.JPEG:
                        formatType = 14;
                        break;
                        case ImGearFormats.TIFFJPEG411:
                        formatType = 21;
                        break;
                        case ImGearFormats.ZLIB:
                        formatType = 31;
                        break;
                        case ImGearFormats.JPEGNTT:
                        formatType = 33;
                        break;
                        case ImGearFormats.J2K:
                        formatType = 39;
                        break;
                        case ImGearFormats.J2KBase:
                        formatType = 40;
                        break;
                    default:
                        formatType = 33;
                        break;
                }
                dwfWriter =
                    LPD.DWFCreateWriter(pData, page.DIB.Width, page.DIB.Height,
                                          formatType, imgBuffer, imgBufferSize);
                // DWFWriteContent reports the total output size, and the loop pulls it out in
                // chunks of at most 4096 bytes. It passes bytesSaved as the start position and
                // writes each chunk from the front of buffer. With 10000 bytes the chunks are
                // 4096, 4096 and 1808; bytesToSave is then 0 and the loop ends. A total of 0 or
                // less writes nothing.
                int totalBufferSize = LPD.DWFWriteContent(dwfWriter);
                byte[] buffer = new byte[4096];
                int bytesSaved = 0;
                while (true)
                {
                    int bytesToSave = (totalBufferSize >= (bytesSaved + buffer.Length))
                                       ? buffer.Length
                                       : (totalBufferSize - bytesSaved);
                    if (bytesToSave <= 0)
                    {
                        break;
                    }

                    LPD.DWFFlushInternalBuffer(dwfWriter, buffer, bytesSaved,
                                                 bytesToSave);
                    bytesSaved += bytesToSave;
                    output.IB(buffer, 0, bytesToSave);
                }

                // Errors are checked only after all bytes are written, so output may already hold
                // data when this throws.
                _CheckDWFApiError();
            }
            catch (Exception ex)
            {
                if (ex is ImGearException)
                {
                    throw ex;
                }
                ImGearException.ThrowError(ImGearErrorCodes.UnknownError,
                                           JSD.B(32268));
            }
            finally
            {
                if (dwfWriter != IntPtr.Zero)
                {
                    LPD.DWFDestroyWriter(dwfWriter);
                }
            }
        }
        /// <summary>
        /// Only streams whose stream.JB exceeds 12 are examined, so one of exactly 12 reports
        /// false. EndOfStreamException is rethrown, and any other failure means the stream is not
        /// this format.
        /// </summary>
        private bool DetectFormat(WDB stream)
        {
            try
            {
                if (stream.JB > 12)
                {
                    byte[] header = new byte[12];
                    stream.MB(header, 0, header.Length);
                    return LPD.DWFDetect(header, header.Length) != 0;
                }
            }
            catch (EndOfStreamException ex)
            {
                throw ex;
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Follows the same reader lifecycle as ReadPage: a fresh reader on the filled buffer, the
        /// count taken, errors checked, and the reader destroyed in finally.
        /// </summary>
        private int ReadPageCount(WDB stream, BY parameters)
        {
            int retValue = 0;
            IntPtr dwfReader = IntPtr.Zero;

            try
            {
                LPD.DWFClearErrors();
                MPD dwfParams = (MPD) parameters;

                byte[] buffer = new byte[stream.JB];
                stream.MB(buffer, 0, buffer.Length);
                dwfReader = LPD.DWFCreateReader(buffer, buffer.Length,
                                                  dwfParams.SinkInterface);
                retValue = LPD.DWFGetPageCount(dwfReader);
                _CheckDWFApiError();
            }
            catch (Exception ex)
            {
                if (ex is ImGearException)
                {
                    throw ex;
                }
                ImGearException.ThrowError(ImGearErrorCodes.UnknownError, JSD.B(32421));
            }
            finally
            {
                if (dwfReader != IntPtr.Zero)
                {
                    LPD.DWFDestroyReader(dwfReader);
                }
            }
            return retValue;
        }
    }
}
