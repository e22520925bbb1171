/*
 * Holds a native path-name handle that came as a pointer from another native call. OnCleanup frees
 * it with CASPathName_Delete and sends any exception to OnException.
 */
using System;
using System.Runtime.InteropServices;

namespace A
{
    internal class CASPathName : ImageGear.Formats.PDF.ImGearPDFObject
    {
        #region Constructors
        public CASPathName(IntPtr handle)
        {
            this.handle = handle;
        }
        #endregion
        #region OnCleanup()
        [DllImport("igPDF25nu.dll", EntryPoint = "CASPathName_Delete")]
        static extern void CASPathName_Delete(IntPtr pPath);

        internal override void OnCleanup()
        {
            try
            {
                CASPathName_Delete(handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion
    }
}
