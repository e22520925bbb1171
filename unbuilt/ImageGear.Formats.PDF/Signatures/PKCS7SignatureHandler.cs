/*
 * Wraps a native PKCS#7 signature handler. Each public constructor first chains to the
 * parameterless one, which creates the native handler, and then loads a PKCS#12 store into it from
 * a byte buffer or a file path, with an optional password. The signing members pass straight
 * through to the native handler: Prepare hands over the document and signature dictionary,
 * AppendData feeds bytes, and FinalizeSignature returns the signature bytes. Exceptions from these
 * calls are caught and passed to PostException.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace ImageGear.Formats.PDF.Signatures
{
    /// <summary>
    /// Represents a PKCS#7 signature handler
    /// </summary>
    public sealed class PKCS7SignatureHandler : SignatureHandler
    {
        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignatureHandler_AppendData", CharSet = CharSet.Ansi)]
        private static extern IntPtr CPDFSignatureHandler_AppendData(IntPtr hHandler, [MarshalAs(UnmanagedType.LPArray)] byte[] pData, int iDataSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignatureHandler_PrepareSignature", CharSet = CharSet.Ansi)]
        private static extern IntPtr CPDFSignatureHandler_PrepareSignature(IntPtr hHandler, IntPtr hDocument, IntPtr hDictionary);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignatureHandler_FinalizeSignature", CharSet = CharSet.Ansi)]
        private static extern int CPDFSignatureHandler_FinalizeSignature(IntPtr hHandler, [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer, int iBufSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFPKCS7SignatureHandler_Create")]
        private static extern IntPtr CPDFPKCS7SignatureHandler_Create();

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFPKCS7SignatureHandler_ReadPKCS12StoreFromFile", CharSet = CharSet.Unicode)]
        private static extern void CPDFPKCS7SignatureHandler_ReadPKCS12StoreFromFile(IntPtr hHandler, 
                            [MarshalAs(UnmanagedType.LPWStr)]string pFileName, 
                            [MarshalAs(UnmanagedType.LPWStr)]string pPassword);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFPKCS7SignatureHandler_ReadPKCS12StoreFromBuffer", CharSet = CharSet.Ansi)]
        private static extern void CPDFPKCS7SignatureHandler_ReadPKCS12StoreFromBuffer(IntPtr hHandler, [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer, 
                               int iBufSize, 
                               [MarshalAs(UnmanagedType.LPWStr)]string pPassword);

        #region External methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pkcs12Data">Buffer data</param>
        public PKCS7SignatureHandler(byte[] pkcs12Data)
            : this(pkcs12Data, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pkcs12Data">Buffer data</param>
        /// <param name="password">Password</param>
        public PKCS7SignatureHandler(byte[] pkcs12Data, string password):this()
        {
            try
            {
                // A null buffer raises here and reaches the catch below, so it is reported through
                // PostException like a native failure.
                if (pkcs12Data == null)
                    throw new NullReferenceException(A.BVC.B(26711));
                
                // The password may be null, as the one-argument constructor passes; the buffer
                // length is sent alongside because the marshalled array carries no length of its
                // own.
                CPDFPKCS7SignatureHandler_ReadPKCS12StoreFromBuffer(_hObject, pkcs12Data, pkcs12Data.Length, password);
            }
            catch (System.Exception exp)
            {
                PostException(exp);
            }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p12Path">File path</param>
        public PKCS7SignatureHandler(string p12Path)
            : this(p12Path,null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p12Path">File path</param>
        /// <param name="password">Password</param>
        public PKCS7SignatureHandler(string p12Path, string password)
            : this()
        {
            try
            {
                // Path and password go to the native side as UTF-16 strings; nothing is checked
                // here before the call.
                CPDFPKCS7SignatureHandler_ReadPKCS12StoreFromFile(_hObject, p12Path, password);
            }
            catch (System.Exception exp)
            {
                PostException(exp);
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Constructor
        /// </summary>
        internal PKCS7SignatureHandler()
            : base()
        {
            // Every public constructor runs this first, so _hObject is set before any PKCS#12 data
            // is loaded into it.
            _hObject = CPDFPKCS7SignatureHandler_Create();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ptr">Pointer to native handler</param>
        internal PKCS7SignatureHandler(IntPtr ptr) :
            base(ptr)
        { }

        /// <summary>
        /// Appends data
        /// </summary>
        /// <param name="data">Byte array</param>
        internal override void AppendData(byte[] data)
        {
            try
            {
                // A null data array throws NullReferenceException on Length, which is caught and
                // posted.
                CPDFSignatureHandler_AppendData(_hObject, data, data.Length);
            }
            catch (System.Exception exp)
            {
                PostException(exp);
            }
        }

        /// <summary>
        /// Gets data
        /// </summary>
        /// <returns>Data</returns>
        internal override byte[] FinalizeSignature()
        {
            byte[] val = null;
            try
            {
                // Two-call pattern: the first call with a null buffer and size 0 reports the
                // needed size, and the second fills a buffer of exactly that size. If the first
                // call reports 256, a 256-byte array is returned; if the first call throws, val
                // stays null.
                val = new byte[CPDFSignatureHandler_FinalizeSignature(_hObject, null, 0)];
                CPDFSignatureHandler_FinalizeSignature(_hObject, val, val.Length);
            }
            catch (System.Exception exp)
            {
                PostException(exp);
            }
            return val;
        }

        /// <summary>
        /// Prepares
        /// </summary>
        /// <param name="doc">Document</param>
        /// <param name="dict">Dictionary</param>
        internal override void Prepare(ImGearPDFDocument doc, ImGearPDFBasDict dict)
        {
            try
            {
                // Only the native handles of the document and dictionary are passed; the base
                // class's Prepare does nothing, so this override is where preparation reaches the
                // native handler.
                CPDFSignatureHandler_PrepareSignature(_hObject, doc.PDFDoc._hObject, dict._hObject);
            }
            catch (System.Exception exp)
            {
                PostException(exp);
            }
        }

        #endregion

    }
}
