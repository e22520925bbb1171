using System;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class is derived from ImGearPDFBasObj class to store basic boolean type of ImageGear basic type; and is used in the ImGearPDFBasDict and 
    /// ImGearPDFBasArray classes. A basic boolean object (CCosBool) inherits most of its behavior from the abstract base class CCosObj Class. The class 
    /// has a constructor that takes ImageGear PDF document and boolean value in to account [input]. This constructor is given below.
    /// </summary>
    /// <example>
    /// <code>&lt;<![CDATA[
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
    ///                 // Open a PDF document to read and another to write.
    ///                 ImGearPDFDocument inputDocument = new ImGearPDFDocument();
    ///                 ImGearPDFDocument _outputDocument = new ImGearPDFDocument();
    ///                 // Create a boolean value with user input
    ///                 ImGearPDFBasBool _boolean = new ImGearPDFBasBool(_outputDocument, false, true);
    /// 
    ///                 bool _value;
    /// 
    ///                 // get the boolean value from the BasBool and set in another bool variable
    ///                 _value = _boolean.Value;
    /// 
    ///                 Console.WriteLine("The value received from the output document is " + _value);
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
    public sealed class ImGearPDFBasBool : ImGearPDFBasObj
    {
        #region getter/setter Value
        /// <summary>
        /// The native result is marshalled to a managed bool using the default bool marshalling.
        /// </summary>
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosBool_GetVal")]
        private static extern bool CCosBool_GetVal(IntPtr pThis);

        /// <summary>
        /// ImGearPDFBasBool.Value
        /// This function provides access to the boolean value associated with a basic boolean object.
        /// </summary>
        /// <remarks>
        /// This function returns a boolean value that is associated with this basic boolean object.
        /// </remarks>
        /// <example> 
        /// The following code fragment demonstrates how to use this function to get the
        /// boolean value associated with a basic boolean object:
        /// 
        /// ImGearPDFBasBool pBasBool = new ImGearPDFBasBool(document, false, true);
        ///	// pBasBool was either returned from a function or created by the API
        /// boolean value = pBasBool.Value;
        /// 
        /// This makes it easy to access the boolean value of a basic boolean object.
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public bool Value
        {
            get
            {
                bool retval = false;
                try
                {
                    // False is returned when the native call throws and OnException returns.
                    retval = CCosBool_GetVal(handle);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                return retval;
            }
        }

        #endregion
        #region Constructors

        [DllImport("igPDF25nu.dll", EntryPoint = "CCosBool_Create")]
        private static extern IntPtr CCosBool_Create(IntPtr pDoc, UInt16 nWaysReference, UInt16 bValue);

        /// <summary>
        /// ImGearPDFBasBool Constructor 
        /// This constructor wraps the handle of an existing basic boolean object.
        /// </summary>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        internal ImGearPDFBasBool(IntPtr handle)
        {
            // The existing handle is wrapped without changing its reference count here; OnCleanup
            // later calls CCosObj_Delete on it.
            this.handle = handle;
        }

        /// <summary>
        /// ImGearPDFBasBool Constructor 
        /// This constructor creates a basic boolean object in the given document.
        /// </summary>
        /// <param name="document"> PDF Document class object.</param>
        /// <param name="isIndirect">This argument is bool type, it determines whether the object needs to be referenced or not</param>
        /// <param name="value">This argument is bool type, user input value</param>
        /// <example> ImGearPDFBasBool pObj = new ImGearPDFBasBool(doc, false, true);</example>
        /// <see cref="ImGearPDF.ImGearPDFBasBool.ImGearPDFBasBool(ImGearPDF.ImGearPDFDocument, boolean, boolean)">ImGearPDFBasBool Constructor </see>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public ImGearPDFBasBool(ImGearPDFDocument document, bool isIndirect, bool value)
        {
            try
            {
                // EB turns each bool into the UInt16 that native code expects, and the handle
                // comes from the document's PDFDoc.
                handle = CCosBool_Create(document.PDFDoc.handle, ImGearPDF.EB(isIndirect), ImGearPDF.EB(value));
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        #endregion
    }
}
