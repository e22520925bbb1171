using System;
using System.Runtime.InteropServices;
using A;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class is derived from ImGearPDFBasObj class to reserve memory for the basic stream type of ImageGear basic type. If no bytes are 
    /// available, the size of the returned buffer will be 0 [zero].
    /// <para>The parameter pdoc, may be NULL or any valid CASpdfDocPtr supplied by the application with a (pxref CASOpenDocument) other than the
    /// handle given (i.e it must be from a different document or ImageGear could not setup the reference count correctly). Since any stream or
    /// string data that exists can not otherwise be referenced, this is not an issue when passed pdoc = NULL. The user should make a 
    /// copy of any stream or string data into their own heap since the native memory or file used to store such information will 
    /// be deleted when the source document is closed. If for some reason the user does not like that model they could get and copy 
    /// the actual streams by using CCosStreamOpen/CASClose or CCosStringGetVal/CCosStreamDict functions.</para>
    /// <para>A basic stream object (CCosStream) inherits most of its behavior from the abstract base class CCosObj Class.</para>
    /// </summary>
    /// <example>
    /// <code>&lt;![CDATA[
    /// using System;
    /// 
    /// using ImageGear.Core;
    /// using ImageGear.Core.Enums;
    /// using ImageGear.Formats.PDF;
    /// 
    /// namespace Sample.Formats
    /// {
    ///     class Formats_Usage_Examples
    ///     {
    ///         public void PDFExample() 
    ///         {
    ///             PDF_ReadWrite();
    ///         }
    /// 
    ///         void PDF_ReadWrite()
    ///         {
    ///             try
    ///             {
    ///                 // Open a PDF document to read
    ///                 ImGearPDFDocument inputDocument = new ImGearPDFDocument();
    /// 
    ///                 // Open a PDF document to write
    ///                 ImGearPDFDocument outputDocument = new ImGearPDFDocument();
    /// 
    ///                 ImGearPDFPage _newPage = new ImGearPDFPage();
    ///                 ImGearPDFBasStream _stream=_newPage.GetContents();
    ///                 byte[] _streamByte=_stream.Value;
    /// 
    ///                 Console.WriteLine("The values are " + _streamByte);
    ///                 Console.ReadKey();
    ///             }
    ///             //Catch ImGearArtExceptions.
    ///             catch (ImGearArtException e)
    ///             {
    ///                 // Display the exception information.
    ///                 Console.WriteLine("ImGearArtException Caught. Message = " + e.Message);
    ///             }
    ///             //Catch ImGearExceptions.
    ///             catch (ImGearException e)
    ///             {
    ///                 // Display the exception information.
    ///                 Console.WriteLine("ImGearException Caught. Message = " + e.Message);
    ///             }
    ///             //Catch all other exceptions.
    ///             catch (Exception e)
    ///             {
    ///                 // Display exception information before exiting.
    ///                 Console.WriteLine("Exception Caught. Message = " + e.Message);
    ///             }
    ///             finally 
    ///             {
    ///                 // Close and dispose of the ImGearFile and destroy ImGearArt.
    ///                 ImGearPDF.TerminatePDF();
    ///                 ImGearArt.Terminate();
    ///             }
    ///         }
    ///     }
    /// }
    /// ]]></code></example>
    /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
    public sealed class ImGearPDFBasStream : ImGearPDFBasObj
    {
        #region Value
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosStream_GetVal")]
        private static extern Int32 CCosStream_GetVal(IntPtr pThis,
            [MarshalAs(UnmanagedType.LPArray)]byte[] pBuffer, Int32 nBuffLen, ref Int32 pValLen);

        /// <summary>
        /// ImGearPDFBasStream.Value
        /// This function provides access to the stream value associated with a basic stream object.
        /// </summary>
        /// <remarks>
        /// This function returns a buffer that contains the bytes associated with the 
        /// basic stream object.
        /// </remarks>
        /// <example> 
        /// The following code fragment demonstrates how to use this function to get the
        /// stream value associated with a basic stream object:
        /// 
        ///	// stream_subst was either returned from a function or created by the API
        /// byte[] buffer = stream_subst.Value;
        /// 
        /// This makes it easy to access the stream value of a basic stream object.
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public byte[] Value
        {
            get
            {
                byte[] retval = null;
                try
                {
                    Int32 length = 0;
                    bool bMutiply = false;
                    // The first call only asks for the stream length.
                    int _retLength = CCosStream_GetVal(this.handle, null, 0, ref length);
                    // When the reported length equals 200 times the buffer size read from the
                    // dictionary, the buffer is made 20 times larger and later trimmed to the
                    // length the second call reports.
                    if (length == (200 * _streamBufferSize))
                    {
                        length *= 20;
                        bMutiply = true;
                    }
                    retval = new byte[length];
                    // The second call fills the buffer and updates length to the bytes actually
                    // written.
                    int _ret = CCosStream_GetVal(this.handle, retval, retval.Length, ref length);
                    if (bMutiply)
                    {
                        byte[] _buf = new byte[length];
                        Array.Copy(retval, 0, _buf, 0, length);
                        retval = _buf;
                    }
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                return retval;
            }

        }
        #endregion
        #region getter Dict

        [DllImport("igPDF25nu.dll", EntryPoint = "CCosStream_GetDict")]
        private static extern IntPtr CCosStream_GetDict(IntPtr pThis);

        /// <summary>
        /// ImGearPDFBasStream.Dict
        /// This function returns the basic dictionary object handle used to create its Stream basic object.
        /// </summary>
        /// <remarks>
        /// The CCosStream object has an associated ImGearPDFBasDict object.  Usually the information inside the dictionary
        /// associated with a basic stream is used to decompress or process the bytes read from the CCosStream_GetVal
        /// function in some way.  This function allows an application to get to the dictionary associated with a
        /// basic stream.
        /// </remarks>
        /// <example> 
        /// The following code fragment demonstrates how to use this function to get the
        /// stream dictionary associated with a basic stream object:
        /// 
        ///	// stream_subst was either returned from a function or created by the API
        /// ImGearPDFBasDict dictionary = stream_subst.Dict;
        /// 
        /// This makes it easy to access the dictionary of a basic stream object.
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public ImGearPDFBasDict Dict
        {
            get
            {
                ImGearPDFBasDict m_oDict = null;
                try
                {
                    IntPtr nObj = CCosStream_GetDict(this.handle);
                    // A zero handle from native code is still wrapped, so the dictionary is never
                    // null here unless an exception is caught.
                    m_oDict = new ImGearPDFBasDict(nObj);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                return m_oDict;
            }
        }
        #endregion
        #region Constructors
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosStream_Create")]
        private static extern IntPtr CCosStream_Create(IntPtr pDoc, IntPtr Stream);

        internal ImGearPDFBasStream(IntPtr pObj)
        {
            handle = pObj;
        }

        internal ImGearPDFBasStream(EPC document, ImGearPDFStream stream)
        {
            try
            {
                // The stream must already hold a native handle; it is passed unchanged.
                handle = CCosStream_Create(document.handle, stream.handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region GetStreamDataBufferSize
        /// <summary>
        /// The key atom is shared by all instances and created lazily on first use.
        /// </summary>
        static volatile ImGearPDFAtom _keyLength;

        /// <summary>
        /// Returns the integer stored in the stream dictionary under the shared key, or -1 when the
        /// key is missing or the value is not an integer.
        /// </summary>
        internal Int32 _streamBufferSize
        {
            get
            {
                Int32 retval = -1;
                if (_keyLength == null)
                    _keyLength = new ImGearPDFAtom(ResourceStrings.StringResourceString(1));
                // The dictionary wrapper is disposed after use, which lowers its native reference
                // count.
                using (ImGearPDFBasDict pStreamDict = this.Dict)
                {
                    if (pStreamDict != null && pStreamDict.Known(_keyLength))
                    {
                        using (ImGearPDFBasObj pBasIntObj = pStreamDict.Get(_keyLength))
                        {
                            if (pBasIntObj.Type == ImGearPDFBasicType.INTEGER)
                            {
                                retval = (Int32)((ImGearPDFBasInt)pBasIntObj).Value;
                            }
                        }
                    }
                }

                return retval;
            }
        }
        #endregion
    }
}
