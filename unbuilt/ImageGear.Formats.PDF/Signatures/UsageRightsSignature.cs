/*
 * Wraps a native usage-rights signature, either from an existing handle or created for a document
 * through the native library.
 */
using System;
using System.Runtime.InteropServices;


namespace ImageGear.Formats.PDF.Signatures
{
    /// <summary>
    /// Represents a digital signature usage rights object 
    /// </summary>
    public class UsageRightsSignature : Signature
    {
        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_CreateUsageRightsSignature")]
        private static extern IntPtr CPDFSignature_CreateUsageRightsSignature(IntPtr hPDFDoc);

        #region External methods

        /// <summary>
        /// UsageRightsSignature constructor.
        /// </summary>
        internal UsageRightsSignature(IntPtr ptr)
            : base(ptr)
        { }

        /// <summary>
        /// UsageRightsSignature constructor.
        /// </summary>
        internal UsageRightsSignature(ImGearPDFDocument doc)
            : base()
        {
            try
            {
                // Unlike the approval and certification constructors, no A.TAB.R.X call precedes
                // creation; a failure is posted to the document's PostException and the assignment
                // to _hObject is skipped.
                _hObject = CPDFSignature_CreateUsageRightsSignature(doc.PDFDoc._hObject);
            }
            catch (System.Exception exp)
            {
                doc.PDFDoc.PostException(exp);
            }
        }

        #endregion
    }
}
