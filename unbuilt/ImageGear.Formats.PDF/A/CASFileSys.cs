/*
 * Wraps a native file-system handle that makes temporary path names, releases paths and removes
 * files. Paths go in and out as CASPathName wrappers, and their handles are passed straight to the
 * native calls. Most members send a native exception to OnException and return a default value.
 */
using System;
using System.Runtime.InteropServices;

namespace A
{
    internal class CASFileSys : ImageGear.Formats.PDF.ImGearPDFObject
    {
        #region Constructors
        [DllImport("igPDF25nu.dll", EntryPoint = "CASFileSys_Create")]
        static extern IntPtr CASFileSys_Create();

        // Create a file handle for stand file system
        public CASFileSys()
        {
            // This call has no try/catch, so a failure here reaches the caller instead of
            // OnException.
            handle = CASFileSys_Create();
        }

        internal CASFileSys(IntPtr handle)
        {
            this.handle = handle;
        }
        #endregion
        #region OnCleanup()

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFileSys_Delete")]
        static extern IntPtr CASFileSys_Delete(IntPtr pFileSys);

        internal override void OnCleanup()
        {
            try
            {
                CASFileSys_Delete(handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region public CAS_PathName GetTempPathName(CAS_PathName pTemplate)

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFileSys_GetTempPathName")]
        static extern IntPtr CASFileSys_GetTempPathName(IntPtr pFileSys, IntPtr pTemplate);

        /// <summary>
        /// A null template passes a zero pointer to the native call. The result is always wrapped
        /// in a new CASPathName, even when the call throws or returns zero, so the caller gets a
        /// wrapper that may hold a zero handle and never gets null.
        /// </summary>
        public CASPathName GetTempPathName(CASPathName pTemplate)
        {
            IntPtr retval = IntPtr.Zero;

            IntPtr _pTemplate = IntPtr.Zero;

            if (pTemplate != null)
            {
                _pTemplate = pTemplate.handle;
            }

            try
            {
                retval = CASFileSys_GetTempPathName(handle, _pTemplate);

            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            return new CASPathName(retval);
        }
        #endregion

        #region public ReleasePath(CAS_PathName pPath)

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFileSys_ReleasePath")]
        static extern void CASFileSys_ReleasePath(IntPtr pFileSys, IntPtr pPath);

        /// <summary>
        /// pPath must not be null, because its handle is read directly.
        /// </summary>
        public void ReleasePath(CASPathName pPath)
        {
            try
            {
                CASFileSys_ReleasePath(handle, pPath.handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region public Int32 RemoveFile(CAS_PathName pPath)

        [DllImport("igPDF25nu.dll", EntryPoint = "CASFileSys_RemoveFile")]
        static extern Int32 CASFileSys_RemoveFile(IntPtr pFileSys, IntPtr pPath);

        /// <summary>
        /// Returns the native result code, or 0 when the call throws.
        /// </summary>
        public Int32 RemoveFile(CASPathName pPath)
        {
            Int32 retval = 0;
            try
            {
                retval = CASFileSys_RemoveFile(handle, pPath.handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return retval;
        }
        #endregion
    }
}
