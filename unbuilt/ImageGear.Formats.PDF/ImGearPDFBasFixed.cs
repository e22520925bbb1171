using System;
using System.Runtime.InteropServices;
using A;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class is derived from ImGearPDFBasObj class to store a basic fixed type of ImageGear basic type. The fixed point format has
    /// the following form: +nnnnn.nnnnn - where the first 16 bits is for the integral part, and the last 16 bits is for the fractional part.
    /// <para>A basic fixed object (CCosFixed) inherits most of its behavior from the abstract base class CCosObj Class. The public 
    /// constructor takes ImageGear PDF document and fixed value in to account [input]. This constructor 
    /// is given below.</para>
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
    ///                 // Open a PDF document to read
    ///                 ImGearPDFDocument inputDocument = new ImGearPDFDocument();
    /// 
    ///                 // Open a PDF document to write
    ///                 ImGearPDFDocument outputDocument = new ImGearPDFDocument();
    ///                 // create a basic fixed value
    ///                 ImGearPDFBasFixed _fixed = new ImGearPDFBasFixed(outputDocument, false, 200);
    /// 
    ///                 Int32 _value;
    ///                 // receive the fixed value and set in another fixed variable
    ///                  _value = _fixed.Value;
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
    public sealed class ImGearPDFBasFixed : ImGearPDFBasObj
    {
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosFixed_GetVal")]
        private static extern Int32 CCosFixed_GetVal(IntPtr pThis);

        /// <summary>
        /// ImGearPDFBasFixed.Value
        /// This function provides access to the fixed value associated with a basic fixed object.
        /// </summary>
        /// <remarks>
        /// This function returns a fixed number that is associated with this basic fixed number object.
        /// </remarks>
        /// <example> 
        /// The following code fragment demonstrates how to use this function to get the fixed number value
        /// associated with a basic fixed number object:
        /// 
        ///	// fixed_subst was either returned from a function or created by the API
        /// Int32 value = fixed_subst.Value;
        /// 
        /// This makes it easy to access the fixed number value of a basic fixed object.
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public Int32 Value
        {
            get
            {
                Int32 retval = 0;
                try
                {
                    // The raw 32-bit value is returned; per the class summary, the high 16 bits
                    // are the integer part and the low 16 bits the fraction. For example,
                    // 0x00018000 is 1.5.
                    retval = CCosFixed_GetVal(handle);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                return retval;
            }
        }
        #region Constructors

        [DllImport("igPDF25nu.dll", EntryPoint = "CCosFixed_Create")]
        private static extern IntPtr CCosFixed_Create(IntPtr pDoc, UInt16 nWaysReference, Int32 lVal);

        /// <summary>
        /// ImGearPDFBasFixed Constructor 
        /// This constructor wraps the handle of an existing basic fixed object.
        /// </summary>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        internal ImGearPDFBasFixed(IntPtr pObj)
        {
            handle = pObj;
        }

        internal ImGearPDFBasFixed(EPC document, bool isIndirect, Int32 value)
        {
            try
            {
                handle = CCosFixed_Create(document.handle, ImGearPDF.EB(isIndirect), value);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// ImGearPDFBasFixed Constructor 
        /// This constructor creates a basic fixed object in the given document.
        /// </summary>
        /// <param name="document"> PDF Document class object.</param>
        /// <param name="isIndirect">This argument is bool type, it determines whether the object needs to be referenced or not</param>
        /// <param name="value">This argument is int type, user input value</param>
        /// <example> ImGearPDFBasFixed pObj = new ImGearPDFBasFixed(doc, false, 200);</example>
        /// <see cref="ImGearPDF.ImGearPDFBasFixed.ImGearPDFBasFixed(ImGearPDF.ImGearPDFDocument, bool, int)">ImGearPDFBasFixed Constructor </see>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public ImGearPDFBasFixed(ImGearPDFDocument document, bool isIndirect, int value)
        {
            try
            {
                // The value is passed on unchanged, so callers must supply it already in 16.16
                // form.
                handle = CCosFixed_Create(document.PDFDoc.handle, ImGearPDF.EB(isIndirect), value);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion
    }
}
