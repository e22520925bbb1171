/*
 * Wraps a native text object, made either from a managed string or from an existing handle, and
 * reads its contents back as a string. GetText first asks the native side for the length and then
 * fetches the text into a buffer of that size.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using ImageGear.Formats.PDF;

namespace A
{
    internal class CASText : ImageGear.Formats.PDF.ImGearPDFObject
    {
        #region Constructors
        [DllImport("igPDF25nu.dll", EntryPoint = "CASText_Create")]
        static extern System.IntPtr CASText_Create([MarshalAs(UnmanagedType.LPStr)] String pValue, int length);

        public CASText(IntPtr handle)
        {
            this.handle = handle;
        }

        public CASText(string text)
        {
            try
            {
                // A null text throws inside the try and is sent to OnException, which leaves
                // handle unassigned.
                handle = CASText_Create(text, text.Length);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region OnCleanup()
        [DllImport("igPDF25nu.dll", EntryPoint = "CASText_Delete")]
        private static extern void CASText_Delete(IntPtr pThis);

        internal override void OnCleanup()
        {
            // This call has no try/catch, so a failure here reaches the caller.
            CASText_Delete(handle);
        }
        #endregion

        #region public GetText()
        [DllImport("igPDF25nu.dll", EntryPoint = "CASText_GetText")]
        private static extern void CASText_GetText(IntPtr pThis, 
            [MarshalAs(UnmanagedType.LPStr)]StringBuilder buffer, int bufferLen, ref int pTextLen );

        [DllImport("igPDF25nu.dll", EntryPoint = "CASText_GetText")]
        private static extern void CASText_GetText(IntPtr pThis,
            [MarshalAs(UnmanagedType.LPStr)]StringBuilder buffer, int bufferLen, IntPtr null_pTextLen);

        public string GetText()
        {
            string retval = null;

            try
            {
                StringBuilder tmpBuf = null;
                int len = 0;

                // The first call passes no buffer and only learns the text length through len.
                CASText_GetText(handle, null, 0, ref len);

                // Adds one slot of capacity for the native terminator.
                tmpBuf = new StringBuilder(len+1);

                CASText_GetText(handle, tmpBuf, len, IntPtr.Zero);

                retval = tmpBuf.ToString();

                // Cuts off anything past the reported length, so the result holds at most len
                // characters.
                if (retval.Length > len)
                {
                    retval = retval.Substring(0, len);
                }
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
