/*
 * Wraps a native file handle from igPDF25nu.dll and moves bytes between that file and a CDevice.
 * Each member forwards to one native entry point with the held handle, and any exception goes to
 * OnException, so callers get a default value such as null or 0 instead of a throw. ReadData
 * copies native bytes into the device in chunks and then rewinds the device. WriteFile copies the
 * device's bytes, from its current position to its end, into the native file and then restores
 * that position. OnCleanup releases the native file through CASFile_Delete.
 */
using System;
using System.Runtime.InteropServices;
using ImageGear.Formats.PDF;

namespace A
{
    internal class CASFile : ImageGear.Formats.PDF.ImGearPDFObject
    {
        #region Constructors

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_Create")]
        static extern IntPtr CASFile_Create(IntPtr pCASFileSys, IntPtr pCASPathName, RQC nOpenType);

        /// <summary>
        /// Adopts a handle that already exists and creates no native object, yet OnCleanup would
        /// still pass this handle to CASFile_Delete.
        /// </summary>
        public CASFile(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>
        /// Opens a native file from the file-system and path handles; if the native call throws,
        /// handle is not assigned here.
        /// </summary>
        public CASFile(CASFileSys pFileSys, CASPathName pPathName, RQC nOpenType)
        {
            try
            {
                handle = CASFile_Create(pFileSys.handle, pPathName.handle, nOpenType);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region OnCleanup()

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_Delete")]
        static extern void CASFile_Delete(IntPtr pFile);

        internal override void OnCleanup()
        {
            try
            {
                CASFile_Delete(handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region public GetFileSys()

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_GetFileSys")]
        static extern IntPtr CASFile_GetFileSys(IntPtr pFile);

        /// <summary>
        /// Returns null when the native side gives a zero pointer or the call throws; otherwise it
        /// wraps the pointer in a new CASFileSys that has its own OnCleanup.
        /// </summary>
        internal CASFileSys GetFileSys()
        {
            CASFileSys retval = null;
            try
            {
                IntPtr ptr = CASFile_GetFileSys(handle);
                if (ptr != IntPtr.Zero)
                {
                    retval = new CASFileSys(ptr);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return retval;
        }
        #endregion

        #region public GetPathName()

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_GetPathName")]
        static extern IntPtr CASFile_GetPathName(IntPtr pFile);

        /// <summary>
        /// Follows the same null-on-zero pattern as GetFileSys and wraps the native path pointer.
        /// </summary>
        internal CASPathName GetPathName()
        {
            CASPathName int_subst = null;

            try
            {
                IntPtr ptr = CASFile_GetPathName(handle);

                if (ptr != IntPtr.Zero)
                {
                    int_subst = new CASPathName(ptr);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return int_subst;
        }
        #endregion

        #region public GetEOF()

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_GetEOF")]
        static extern Int32 CASFile_GetEOF(IntPtr pFile);

        /// <summary>
        /// Returns 0 if the native call throws, which looks the same as an empty file to the
        /// caller.
        /// </summary>
        public Int32 GetEOF()
        {
            Int32 retval = 0;
            try
            {
                retval = CASFile_GetEOF(handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return retval;
        }
        #endregion

        #region public SetPos()

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_SetPos")]
        static extern void CASFile_SetPos(IntPtr pFile, Int32 nPos);

        /// <summary>
        /// Moves the native file position; ReadData reads from wherever this call leaves it.
        /// </summary>
        public void SetPos(Int32 nStart)
        {
            try
            {
                CASFile_SetPos(handle, nStart);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region public ReadData(Int32 pcLen, CASDevice pDevice)

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_Read")]
        static extern Int32 CASFile_Read(IntPtr pFile, [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer, Int32 nCount);

        /// <summary>
        /// Copies up to pcLen bytes into pDevice in chunks of at most 32768 bytes (4096 * 8). For
        /// example, with pcLen 40000 it reads 32768 bytes and then shrinks SEGMENT to 7232 for the
        /// last read. The loop ends early when a read returns 0 or less, including after an
        /// exception, so the device may receive fewer bytes than asked for.
        /// </summary>
        public void ReadData(Int32 pcLen, CDevice pDevice)
        {
            int SEGMENT = 4096 * 8;
            byte[] buf = new byte[SEGMENT];
            while (pcLen > 0)
            {
                // SEGMENT only ever shrinks, so once the tail is reached every later read asks for
                // at most that many bytes.
                if (pcLen < SEGMENT)
                    SEGMENT = pcLen;

                int nRetVal = 0;

                try
                {
                    nRetVal = CASFile_Read(handle, buf, SEGMENT);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }

                // Zero or a negative count means no more data or a failure. Writing nRetVal bytes
                // instead of SEGMENT keeps a short read from copying stale bytes left in the
                // buffer.
                if (nRetVal <= 0)
                    break;

                pDevice.WriteData(buf, 0, nRetVal);
                pcLen -= nRetVal;
            }
            // Rewinds the device so the caller can read the copied data from its start.
            long nPos = pDevice.SetPos(0, SeekOrigin.Begin);
        }
        #endregion

        #region public Int32 WriteFile(CASDevice pDevice)

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFile_Write")]
        static extern Int32 CASFile_Write(IntPtr pFile, [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer, Int32 nBuffLen);

        /// <summary>
        /// Measures the length by seeking the device to its end, so dwLen is the end position minus
        /// the saved start. The data is then copied in chunks of up to 65536 bytes. For example, a
        /// start of 100 and an end of 70100 give dwLen 70000, written as 65536 and then 4464. The
        /// method returns the total that the native writes reported, and the finally block puts the
        /// device back at its start position even if a device call throws.
        /// </summary>
        public Int32 WriteFile(CDevice pDevice)
        {
            long _pos = 0;
            Int32 dwLen = 0;
            Int32 nWrite = 0;

            try
            {
                _pos = pDevice.StreamPosition;
                long nEOF = pDevice.SetPos(0, SeekOrigin.End);
                // Counts the bytes from the saved position to the device end.
                dwLen = (Int32)(pDevice.StreamPosition - _pos);

                Int32 SEGMENT = 4096 * 16;

                byte[] pReadBuf = new byte[SEGMENT];
                while (dwLen > 0)
                {
                    if (dwLen < SEGMENT)
                        SEGMENT = (int)dwLen;

                    // Before each chunk the device is sought to the start plus the bytes already
                    // reported written, so the read offset follows nWrite.
                    long lRead = pDevice.SetPos(_pos + nWrite, SeekOrigin.Begin);

                    pDevice.ReadData(pReadBuf, 0, SEGMENT);

                    try
                    {
                        nWrite += CASFile_Write(handle, pReadBuf, SEGMENT);
                        // dwLen drops by the whole chunk, not by the count written, so the loop
                        // ends once every chunk has been sent.
                        dwLen -= SEGMENT;

                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                        // A native failure ends the loop, and the bytes counted so far are still
                        // returned.
                        dwLen = 0;
                    }
                }
            }
            finally
            {
                pDevice.SetPos(_pos, SeekOrigin.Begin);
            }
            return nWrite;
        }
        #endregion

        #region public Int32 WriteFile(Byte[] pbuf)

        /// <summary>
        /// Writes the whole array in one native call and returns the count it reports, or 0 if the
        /// call throws.
        /// </summary>
        public Int32 WriteFile(byte[] pbuf)
        {
            Int32 val = 0;

            try
            {
                val = CASFile_Write(handle, pbuf, pbuf.Length);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            return val;
        }
        #endregion

    }
}
