/*
 * Exposes a native approval signature through the Signature base class, either wrapping an
 * existing native handle or asking the native library to create one for a document.
 */
using System;
using System.Runtime.InteropServices;


namespace ImageGear.Formats.PDF.Signatures
{
    /// <summary>
    /// Represents a digital signature approval object
    /// </summary>
    public class ApprovalSignature : Signature
    {
        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_CreateApprovalSignature")]
        private static extern IntPtr CPDFSignature_CreateApprovalSignature(IntPtr hPDFDoc);

        
        #region External methods

        /// <summary>
        /// ApprovalSignature constructor.
        /// </summary>
        internal ApprovalSignature(IntPtr ptr) :
            base(ptr)
        { }

        /// <summary>
        /// ApprovalSignature constructor.
        /// </summary>
        public ApprovalSignature(ImGearPDFDocument document)
        {
            try
            {
               // A.TAB.R.X runs before the native create; if either throws, the document's
               // PostException receives the exception and the assignment to _hObject is skipped.
               var dummy = A.TAB.R.X(Core.ImGearLicenseFeature.ImageGearPDFFeature, A.BVC.B(26611));
                _hObject = CPDFSignature_CreateApprovalSignature(document.PDFDoc._hObject);
            }
            catch (System.Exception exp)
            {
                document.PDFDoc.PostException(exp);
            }
        }

        #endregion
        
    }
}
