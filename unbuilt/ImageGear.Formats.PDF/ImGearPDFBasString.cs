using System;
using System.Text;
using System.Runtime.InteropServices;
using A;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class is derived from ImGearPDFBasObj class to store a basic string type of ImageGear basic type; and it is used in the ImGearPDFBasDict and 
    /// ImGearPDFBasArray classes. A basic string object (CCosString) inherits most of its behavior from the abstract base class CCosObj Class. The public 
    /// constructor takes ImageGear PDF document and string value in to account [input]. This constructor 
    /// is given below.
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
    ///                 // create a basic string value
    ///                 ImGearPDFBasString _String = new ImGearPDFBasString(outputDocument, false, "String");
    ///                                
    ///                 // receive the string value and set in another string variable
    ///                String _value = _String.Value;
    ///                
    ///                 Console.WriteLine("The value is " + _value);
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
    public sealed class ImGearPDFBasString : ImGearPDFBasObj
    {
        #region Value
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosString_GetVal")]
        private static extern Int32 CCosString_GetVal(IntPtr pThis,
            [MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder buffer, Int32 bufferLen, ref Int32 pValLen);

        /// <summary>
        /// ImGearPDFBasString.Value
        /// This function provides access to the string value associated with a basic string object.
        /// </summary>
        /// <remarks>
        /// This function returns a copy of the string associated with the basic string object.  
        /// You do not need to free the returned value explicitly.
        /// </remarks>
        /// <example> 
        /// The following code fragment demonstrates how to use this function to get the
        /// string value associated with a basic string object:
        /// 
        /// ImGearPDFBasString string_subst = new ImGearPDFBasString(document, false, "String");
        ///	// string_subst was either returned from a function or created by the API
        /// String value = string_subst.Value;
        /// 
        /// This makes it easy to access the string value of a basic string object.
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public String Value
        {
            get
            {
                StringBuilder _strB = null;
                try
                {
                    Int32 _length = 0;
                    // The first call passes no buffer and only reads the length.
                    CCosString_GetVal(this.handle, null, 0, ref _length);
                    // The capacity is the reported length plus room for the terminator.
                    _strB = new StringBuilder(_length + 1);
                    CCosString_GetVal(this.handle, _strB, _strB.Capacity, ref _length);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                // If the native call threw, _strB is still null and this line throws
                // NullReferenceException.
                return _strB.ToString();
            }
        }
        #endregion

        #region Constructors

        [DllImport("igPDF25nu.dll", EntryPoint = "CCosString_Create")]
        private static extern IntPtr CCosString_Create(IntPtr pDoc, UInt16 nWaysReference, [MarshalAs(UnmanagedType.LPStr)]String pValue, Int32 nValue);

        /// <summary>
        /// ImGearPDFBasString Constructor 
        /// This constructor wraps the handle of an existing basic string object.
        /// </summary>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        internal ImGearPDFBasString(IntPtr pObj)
        {
            handle = pObj;
        }

        internal ImGearPDFBasString(EPC document, bool isIndirect, String value)
        {
            try
            {
                // The length passed is the UTF-16 character count of the value.
                handle = CCosString_Create(document.handle, ImGearPDF.EB(isIndirect), value, value.Length);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// ImGearPDFBasString Constructor 
        /// This constructor creates a basic string object in the given document.
        /// </summary>
        /// <param name="document"> PDF Document class object.</param>
        /// <param name="isIndirect">This argument is bool type, it determines whether the object needs to be referenced or not</param>
        /// <param name="value">This argument is string type, user input value</param>
        /// <example> ImGearPDFBasString pObj = new ImGearPDFBasString(doc, false, "string");
        /// </example>
        /// <see cref="ImGearPDF.ImGearPDFBasString.ImGearPDFBasString(ImGearPDF.ImGearPDFDocument, boolean, String)">ImGearPDFBasString Constructor </see>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public ImGearPDFBasString(ImGearPDFDocument document, bool isIndirect, string value)
        {
            try
            {
                // A null value throws on value.Length, and the exception goes to OnException.
                handle = CCosString_Create(document.PDFDoc.handle, ImGearPDF.EB(isIndirect), value, value.Length);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion
    }
}
