using System;
using System.Runtime.InteropServices;
using A;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class derived from ImGearPDFBasObj class and is used to get a basic integer object from the ImageGear  
    /// basic type; and is used in the ImGearPDFBasDict and ImGearPDFBasArray classes. A basic integer object (CCosInt) inherits 
    /// most of its behavior from the abstract base class CCosObj Class. The public constructor takes 
    /// ImageGear PDF document and integer value in to account [input]. This constructor is given below.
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
    ///                 // create a basic integer value
    ///                 ImGearPDFBasInt _integer=new ImGearPDFBasInt(outputDocument, false, 20);    
    /// 
    ///                 Int32 _value;
    /// 
    ///                 // receive the integer value and set in another integer variable
    ///                  _value = _integer.Value;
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
    /// ]]></code>
    /// </example>
    /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
    public sealed class ImGearPDFBasInt : ImGearPDFBasObj
    {
        #region getter/setter Value
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosInt_GetVal")]
        private static extern Int32 CCosInt_GetVal(IntPtr pThis);

        /// <summary>
        /// ImGearPDFBasInt.Value
        /// This function provides access to the integer value associated with a basic integer object.
        /// </summary>
        /// <remarks>
        /// This function returns a integer value that is associated with this basic integer object.
        /// </remarks>
        /// <example> 
        /// The following code fragment demonstrates how to use this function to get the integer value
        /// associated with a basic integer object:
        /// 
        ///	// int_subst was either returned from a function or created by the API
        /// Int32 value = int_subst.Value;
        /// 
        /// This makes it easy to access the integer value of a basic integer object.
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public Int32 Value
        {
            get
            {
                Int32 retval = 0;
                try
                {
                    // Zero is returned when the native call throws and OnException returns.
                    retval = CCosInt_GetVal(handle);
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
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosInt_Create")]
        private static extern IntPtr CCosInt_Create(IntPtr pDoc, UInt16 nWaysReference, Int32 nValue);

        /// <summary>
        /// ImGearPDFBasInt Constructor 
        /// This constructor wraps the handle of an existing basic integer object.
        /// </summary>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        internal ImGearPDFBasInt(IntPtr pObj)
        {
            handle = pObj;
        }

        /// <summary>
        /// Internal overload that takes the native document wrapper directly rather than an
        /// ImGearPDFDocument.
        /// </summary>
        internal ImGearPDFBasInt(EPC document, bool isIndirect, Int32 value)
        {
            try
            {
                handle = CCosInt_Create(document.handle, ImGearPDF.EB(isIndirect), value);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// ImGearPDFBasInt Constructor 
        /// This constructor creates a basic integer object in the given document.
        /// </summary>
        /// <param name="document"> PDF Document class object.</param>
        /// <param name="isIndirect">This argument is bool type, it determines whether the object needs to be referenced or not</param>
        /// <param name="value">This argument is int type, user input value</param>
        /// <example> ImGearPDFBasInt pObj = new ImGearPDFBasInt(doc, false, 20);</example>
        /// <see cref="ImGearPDF.ImGearPDFBasInt.ImGearPDFBasInt(ImGearPDF.ImGearPDFDocument, boolean, int)">ImGearPDFBasInt Constructor </see>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public ImGearPDFBasInt(ImGearPDFDocument document, bool isIndirect, int value)
        {
            try
            {
                // A null document throws when PDFDoc is read, and the exception is passed to
                // OnException.
                handle = CCosInt_Create(document.PDFDoc.handle, ImGearPDF.EB(isIndirect), value);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion
    }
}
