/*
 * Wraps a native certification signature, built from an existing handle or created for a document.
 * It adds a read of the changes permitted after certification, cast from the native integer to
 * CertificationSignaturePermissions.
 */
using System;
using System.Runtime.InteropServices;


namespace ImageGear.Formats.PDF.Signatures
{
    /// <summary>
    /// Represents a digital signature certification object 
    /// </summary>
    public class CertificationSignature : Signature
    {
        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_CreateCertificationSignature")]
        private static extern IntPtr CPDFSignature_CreateCertificationSignature(IntPtr hPDFDoc);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFCertificationSignature_GetPermittedChanges")]
        private static extern int CPDFCertificationSignature_GetPermittedChanges(IntPtr hSignature);
        
        #region External methods

        /// <summary>
        /// CertificationSignature constructor.
        /// </summary>
        internal CertificationSignature(IntPtr ptr) :
            base(ptr)
        { }

        /// <summary>
        /// CertificationSignature constructor.
        /// </summary>
        internal CertificationSignature(ImGearPDFDocument doc)
            : base()
        {
            try
            {
                // A.TAB.R.X runs first; if it or the native create throws, the document's
                // PostException receives the exception and the assignment to _hObject is skipped.
                var dummy = A.TAB.R.X(Core.ImGearLicenseFeature.ImageGearPDFFeature, A.BVC.B(26544));
                _hObject = CPDFSignature_CreateCertificationSignature(doc.PDFDoc._hObject);
            }
            catch (System.Exception exp)
            {
                doc.PDFDoc.PostException(exp);
            }
        }

        /// <summary>
        /// Gets the permitted changes after certification
        /// </summary>
        public CertificationSignaturePermissions PermittedChanges
        {
            get
            {
                // FORM_FILL is what the getter returns when the native call throws.
                CertificationSignaturePermissions val = CertificationSignaturePermissions.FORM_FILL;
                try
                {
                    // The native integer is cast without a range check, so a value with no named
                    // member still yields an enum value.
                    val = (CertificationSignaturePermissions)CPDFCertificationSignature_GetPermittedChanges(_hObject);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                }
                return val;
            }
        }

        #endregion
    }
}
