using System;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF.Signatures
{
    /// <summary>
    /// Represents a base class for the specific signature handle object
    /// </summary>
    public abstract class SignatureHandler : ImGearPDFObject
    {
        /// <summary>
        /// Deletes the native handler. The returned pointer is not used.
        /// </summary>
        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignatureHandler_Delete")]
        private static extern IntPtr CPDFSignatureHandler_Delete(IntPtr hHandler);

        /// <summary>
        /// The type code comes back pointer-sized, and NewInstance narrows it to int before
        /// casting.
        /// </summary>
        [DllImport("igPDF25nu.dll", EntryPoint="CPDFSignatureHandler_GetHandlerType")]
        private static extern IntPtr CPDFSignatureHandler_GetHandlerType(IntPtr hHandler);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignatureHandler_UnlinkFromParent")]
        private static extern void CPDFSignatureHandler_UnlinkFromParent(IntPtr hHandler);
        
        /// <summary>
        /// SignatureHandler constructor.
        /// </summary>
        internal SignatureHandler()
            : base()
        { }

        /// <summary>
        /// SignatureHandler constructor.
        /// </summary>
        internal SignatureHandler(IntPtr ptr) :
            base()
        {
            _hObject = ptr;
        }

        /// <summary>
        /// Subclasses pass the bytes to be signed to the native handler, and FinalizeSignature
        /// returns the resulting signature bytes.
        /// </summary>
        internal abstract void AppendData(byte[] data);

        internal abstract byte[] FinalizeSignature();

        /// <summary>
        /// Releases all data allocated for the handler 
        /// </summary>
        ~SignatureHandler()
        {
            // When the handler is collected, native memory is released through Dispose.
            Dispose();
        }

        #region Internal methods

        /// <summary>
        /// Prepares for signing
        /// </summary>
        /// <param name="doc">Document</param>
        /// <param name="dict">Dictionary</param>
        internal virtual void Prepare(ImGearPDFDocument doc, ImGearPDFBasDict dict)
        {
        }


        /// <summary>
        /// Implements ImGearObject.
        /// </summary>
        internal override void FreeObject()
        {
            // The handler is unlinked first, so the parent signature no longer refers to the
            // handler being deleted.
            UnlikFromParentSignature();
            IntPtr freedhandle = CPDFSignatureHandler_Delete(_hObject);
        }

        /// <summary>
        /// Creates the handler of the type specified in native Object parametr.
        /// </summary>
        /// <param name="hObject">Pointer to the Native Handler object</param>
        /// <returns>Handler object</returns>
        internal static SignatureHandler NewInstance(IntPtr hObject)
        {
            // Only the PPKLite type is wrapped. Any other type throws, with the type code appended
            // to the message.
            A.ATC typ = (A.ATC)(int)CPDFSignatureHandler_GetHandlerType(hObject);
            switch (typ)
            {
                case A.ATC.Adobe_PPKLite:
                    return new PKCS7SignatureHandler(hObject);

                default:
                    throw new Exception(A.BVC.B(26668) + typ);
            }
        }
        #endregion
        
        #region Private methods

        /// <summary>
        /// Errors are posted rather than rethrown. The Signature finalizer and FreeObject both call
        /// this.
        /// </summary>
        internal void UnlikFromParentSignature()
        {
            try
            {
                CPDFSignatureHandler_UnlinkFromParent(_hObject);
            }
            catch (System.Exception exp)
            {
                PostException(exp);
            }

        }
        #endregion
    }
}
