/*
 * Base for managed wrappers around a native signature handle held in _hObject. Getters that return
 * text or arrays use a two-call pattern: they ask the native side for the size with a null buffer,
 * allocate, then call again to fill. The string getters, ByteRange and the setters catch
 * exceptions and hand them to PostException, returning a fallback such as string.Empty or null,
 * while SigningTime, Contents and CoversWholeDocument call native code without a catch.
 * NewInstance picks the concrete subclass from the native signature type, and the attached
 * SignatureHandler is kept in _myHandler so the finalizer can unlink it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ImageGear.Formats.PDF.Signatures
{
    /// <summary>
    /// Represents a digital signature object
    /// </summary>
    public abstract class Signature : ImGearPDFObject
    {
        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetSignerName", CharSet = CharSet.Unicode)]
        private static extern int CPDFSignature_GetSignerName(IntPtr hSignature, StringBuilder pSignerName, int iBufCharSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetSigningTime")]
        private static extern long CPDFSignature_GetSigningTime(IntPtr hSignature, out bool noSigningTime);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetCoversWholeDocument")]
        private static extern bool CPDFSignature_GetCoversWholeDocument(IntPtr hSignature);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_DeleteSignature")]
        private static extern void CPDFSignature_DeleteSignature(IntPtr hSignature);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetSigningReason", CharSet = CharSet.Unicode)]
        private static extern int CPDFSignature_GetSigningReason(IntPtr hSignature, StringBuilder pReason, int iBufCharSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetContents", CharSet = CharSet.Ansi)]
        private static extern int CPDFSignature_GetContents(IntPtr hSignature, [MarshalAs(UnmanagedType.LPArray)] byte[] pContents, int iBufSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetSigningLocation", CharSet = CharSet.Unicode)]
        private static extern int CPDFSignature_GetSigningLocation(IntPtr hSignature, StringBuilder pSigningLocation, int iBufCharSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetSignerContactInfo", CharSet = CharSet.Unicode)]
        private static extern int CPDFSignature_GetSignerContactInfo(IntPtr hSignature, StringBuilder pSignerContactInfo, int iBufCharSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_SetSignerName", CharSet = CharSet.Unicode)]
        private static extern void CPDFSignature_SetSignerName(IntPtr hSignature, [MarshalAs(UnmanagedType.LPWStr)] string pSignerName);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_SetSigningLocation", CharSet = CharSet.Unicode)]
        private static extern void CPDFSignature_SetSigningLocation(IntPtr hSignature, [MarshalAs(UnmanagedType.LPWStr)] string pSigningLocation);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_SetSigningReason", CharSet = CharSet.Unicode)]
        private static extern void CPDFSignature_SetSigningReason(IntPtr hSignature, [MarshalAs(UnmanagedType.LPWStr)] string pReason);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_SetSignerContactInfo", CharSet = CharSet.Unicode)]
        private static extern void CPDFSignature_SetSignerContactInfo(IntPtr hSignature, [MarshalAs(UnmanagedType.LPWStr)] string pSignerContactInfo);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetSignatureType")]
        private static extern int CPDFSignature_GetSignatureType(IntPtr hSignature);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_Verify")]
        private static extern int CPDFSignature_Verify(IntPtr hSignature);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_AddTrustedCertificate", CharSet = CharSet.Ansi)]
        private static extern void CPDFSignature_AddTrustedCertificate(IntPtr hSignature, [MarshalAs(UnmanagedType.LPArray)] byte[] pCertificateData, int iDataSize);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_ClearTrustedCertificates")]
        private static extern void CPDFSignature_ClearTrustedCertificates(IntPtr hSignature);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_SetHandler")]
        private static extern void CPDFSignature_SetHandler(IntPtr hSignature, IntPtr hHandler);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetHandler")]
        private static extern IntPtr CPDFSignature_GetHandler(IntPtr hSignature);

        [DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignature_GetByteRange", CharSet = CharSet.Ansi)]
        private static extern int CPDFSignature_GetByteRange(IntPtr hSignature, [MarshalAs(UnmanagedType.LPArray)] long[] pbyteRange, int iBufSize);

        /// <summary>
        /// Set by the Handler setter only after the native SetHandler call succeeds; the finalizer
        /// reads it to unlink the handler.
        /// </summary>
        private SignatureHandler _myHandler;

        #region External methods

        /// <summary>
        /// Signature  constructor.
        /// </summary>
        internal Signature()
            : base()
        { }

        /// <summary>
        /// Signature  constructor.
        /// </summary>
        internal Signature(IntPtr ptr) :
            base()
        {
            // Wraps an existing native signature without creating one; NewInstance and the
            // subclasses' handle constructors go through here.
            _hObject = ptr;
        }

        /// <summary>
        /// Gets or sets the name of the person who signed the signature
        /// </summary>
        public string SignerName
        {
            get
            {
                try
                {
                    // The first call with a null buffer gives the name's length in chars; the
                    // builder is sized to it and the second call gets Capacity + 1 to leave room
                    // for a terminator. Example: a length of 5 gives capacity 5 and a buffer size
                    // of 6. A negative length makes the StringBuilder constructor throw, which
                    // ends in the catch and string.Empty.
                    StringBuilder b = new StringBuilder(CPDFSignature_GetSignerName(_hObject, null, 0));
                    CPDFSignature_GetSignerName(_hObject, b, b.Capacity + 1);
                    return b.ToString();
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                    return string.Empty;
                }

            }
            set
            {
                try
                {
                    // A null value reaches the native side as a null string pointer.
                    CPDFSignature_SetSignerName(_hObject, value);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                }
            }
        }

        /// <summary>
        /// Gets the signing time, if specified
        /// </summary>
        public DateTime? SigningTime
        {
            get
            {
                DateTime? dt = null;
                bool noSigningTime;
                // No try/catch here, so an exception from the native call reaches the caller.
                long time = CPDFSignature_GetSigningTime(_hObject, out noSigningTime);
                if (!noSigningTime)
                {
                    // The native value counts seconds from the Unix epoch in UTC: 86400 gives a
                    // DateTime one day after it, with Kind Utc. When noSigningTime is true the
                    // result stays null.
                    dt = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(time);
                }
                return dt;
            }
        }

        /// <summary>
        /// Gets or sets the location where the signing took place 
        /// </summary>
        public string SigningLocation
        {
            get
            {
                try
                {
                    Func<IntPtr, StringBuilder, int, int> func = CPDFSignature_GetSigningLocation;
                    // GetStringValue performs the two-call read; it returns null rather than
                    // string.Empty when the reported length is negative.
                    return GetStringValue(func);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                    return string.Empty;
                }

            }
            set
            {
                try
                {
                    CPDFSignature_SetSigningLocation(_hObject, value);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                }
            }
        }

        /// <summary>
        /// Gets the cypher block of signed data that represents the signed message digest.
        /// </summary>
        public byte[] Contents
        {
            get
            {
                byte[] val = null;
                // A negative size yields null and zero yields an empty array; unlike the string
                // getters there is no catch here.
                int len = CPDFSignature_GetContents(_hObject, null, 0);
                if (len >= 0)
                {
                    val = new byte[len];
                    CPDFSignature_GetContents(_hObject, val, len);
                }
                return val;
            }
        }

        /// <summary>
        /// Gets or sets the reason for signing  
        /// </summary>
        public string SigningReason
        {
            get
            {
                try
                {
                    Func<IntPtr, StringBuilder, int, int> func = CPDFSignature_GetSigningReason;
                    // Same two-call read as SigningLocation, through GetStringValue.
                    return GetStringValue(func);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                    return string.Empty;
                }

            }
            set
            {
                try
                {
                    CPDFSignature_SetSigningReason(_hObject, value);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                }
            }
        }

        /// <summary>
        /// Gets or sets information provided by the signer to enable a recipient to contact the signer to verify the signature
        /// </summary>
        public string SignerContactInfo
        {
            get
            {
                try
                {
                    Func<IntPtr, StringBuilder, int, int> func = CPDFSignature_GetSignerContactInfo;
                    // Same two-call read through GetStringValue, with the same null and
                    // string.Empty fallbacks.
                    return GetStringValue(func);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                    return string.Empty;
                }

            }
            set
            {
                try
                {
                    CPDFSignature_SetSignerContactInfo(_hObject, value);
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                }
            }
        }

        /// <summary>
        /// Determines whether signature covers whole document or not.
        /// </summary>
        public bool CoversWholeDocument
        {
            get
            {
                // The native answer is returned directly, with no exception handling.
                return CPDFSignature_GetCoversWholeDocument(_hObject);
            }
        }

        /// <summary>
        /// Gets the array of byte range.
        /// </summary>
        public long[] ByteRange
        {
            get
            {
                long[] val = null;
                try
                {
                    // The first call gives the count of long entries; a negative count makes the
                    // array allocation throw OverflowException, which is posted and leaves null as
                    // the result.
                    val = new long[CPDFSignature_GetByteRange(_hObject, null, 0)];
                    CPDFSignature_GetByteRange(_hObject, val, val.Length);
                }
                catch (System.Exception ex)
                {
                    PostException(ex);
                }
                return val;
            }
        }

        /// <summary>
        /// Gets or sets the signature handler
        /// </summary>
        public SignatureHandler Handler
        {
            get
            {
                return _myHandler;
            }
            set
            {
                try
                {
                    // A null value throws NullReferenceException here, before anything changes;
                    // _myHandler is replaced only once the native handler is attached, and the
                    // reference keeps the managed handler reachable for as long as this signature
                    // is.
                    CPDFSignature_SetHandler(_hObject,value._hObject);
                    _myHandler = value;
                }
                catch (System.Exception exp)
                {
                    PostException(exp);
                }
            }
        }


        ~Signature()
        {
            // On finalization, a handler whose native handle is non-zero is asked to unlink itself
            // from its parent signature; a handler with a zero handle is skipped.
            if (this._myHandler != null)
                if (_myHandler._hObject != IntPtr.Zero)
                    _myHandler.UnlikFromParentSignature();
        }

        /// <summary>
        /// Implements ImGearPDFObject.
        /// </summary>
        internal override void FreeObject()
        {
            CPDFSignature_DeleteSignature(_hObject);
            // Zeroing the handle after deletion means the object no longer holds the freed
            // pointer.
            _hObject = IntPtr.Zero;
        }

        #endregion
        #region internal methods

        /// <summary>
        /// Creates the Signature of the type specified in native Object parametr.
        /// </summary>
        /// <param name="hObject">Pointer to the Native Signature object</param>
        /// <returns>Signature object</returns>
        internal static Signature NewInstance(IntPtr hObject)
        {
            // The native type code chooses the subclass; each case wraps the same handle instead
            // of creating a new native signature. An unrecognised type returns null, so callers
            // must check.
            SignatureType type = (SignatureType)CPDFSignature_GetSignatureType(hObject);
            switch (type)
            {
                case SignatureType.CERTIFICATION:
                    return new CertificationSignature(hObject);

                case SignatureType.APPROVAL:
                    return new ApprovalSignature(hObject);

                case SignatureType.USAGE_RIGHTS:
                    return new UsageRightsSignature(hObject);

                default:
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Verifies signature
        /// </summary>
        /// <returns>Signature verification result</returns> 
        public SignatureVerificationResult Verify()
        {
            // This default is returned if the A.TAB.R.X call or native verification throws.
            SignatureVerificationResult result = SignatureVerificationResult.CERTIFICATE_PROBLEM;
            try
            {
                A.TAB.R.X(Core.ImGearLicenseFeature.ImageGearPDFFeature, A.BVC.B(26501));
                // The native integer is cast directly to SignatureVerificationResult.
                result = (SignatureVerificationResult)CPDFSignature_Verify(_hObject);
            }
            catch (System.Exception exp)
            {
                PostException(exp);
            }
            return result;

        }

        #region Private methods

        /// <summary>
        /// Shared two-call read for the location, reason and contact-info getters: a size query
        /// with a null builder, then a fill call given Capacity + 1 for the terminator. A negative
        /// size skips the second call and returns null.
        /// </summary>
        private string GetStringValue(Func<IntPtr, StringBuilder, int, int> func)
        {
            string val = null;
            int len = func(_hObject, null, 0);
            if (len >= 0)
            {
                StringBuilder b = new StringBuilder(len);
                func(_hObject, b, b.Capacity + 1);
                val = b.ToString();
            }
            return val;
        }

        #endregion
    }
}
