using System;
using System.Runtime.InteropServices;
using A;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class is derived from ImGearPDFBasObj class to store a basic name type of ImageGear basic type. The name type is what a
    /// PDF element are refereed as. 
    /// <para>A basic name object (CCosName) inherits most of its behavior from the abstract base class CCosObj Class. The public 
    /// constructor takes ImageGear PDF document and Name atom in to account [input]. This constructor 
    /// is given below.</para>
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
    ///                 // Open the PDF document to read 
    ///                 ImGearPDFDocument inputDocument = new ImGearPDFDocument();
    /// 
    ///                 // Open another PDF document to write
    ///                 ImGearPDFDocument outputDocument = new ImGearPDFDocument();
    /// 
    ///                 ImGearPDFAtom _atom=new ImGearPDFAtom("atom");
    ///                 ImGearPDFBasName _name=new ImGearPDFBasName(outputDocument, false, _atom);
    ///                 ImGearPDFAtom impAtomObj=_name.Value;
    /// 
    ///                 Console.WriteLine("The values is " + impAtomObj.String);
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
    public sealed class ImGearPDFBasName : ImGearPDFBasObj
    {
        #region Value
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosName_GetVal")]
        private static extern IntPtr CCosName_GetVal(IntPtr pThis);

        /// <summary>
        /// ImGearPDFBasName.Value
        /// This function provides access to the name value associated with a basic name object.
        /// </summary>
        /// <remarks>
        /// This method returns atom handle that is associated with this basic name.
        /// </remarks>
        /// <example> 
        /// The following code fragment demonstrates how to use this function to get the
        /// name value associated with a basic name object:
        /// 
        ///	// name was either returned from a function or created by the API
        /// ImGearPDFAtom atom = name.Value;
        /// string val = atom.String;
        /// 
        /// This makes it easy to access the name value of a basic name object.
        /// </example>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public ImGearPDFAtom Value
        {
            get
            {
                ImGearPDFAtom retval = null;
                try
                {
                    // The atom wraps the handle returned by native code, so equal names give equal
                    // handles.
                    retval = new ImGearPDFAtom(CCosName_GetVal(handle));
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

        [DllImport("igPDF25nu.dll", EntryPoint = "CCosName_Create")]
        private static extern IntPtr CCosName_Create(IntPtr pDoc, UInt16 nWaysReference, IntPtr pValue);

        /// <summary>
        /// ImGearPDFBasName Constructor 
        /// This constructor wraps the handle of an existing basic name object.
        /// </summary>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        internal ImGearPDFBasName(IntPtr handle)
        {
            this.handle = handle;
        }

        internal ImGearPDFBasName(EPC document, bool isIndirect, ImGearPDFAtom name)
        {
            try
            {
                // name must not be null; its handle is read before the call.
                handle = CCosName_Create(document.handle, ImGearPDF.EB(isIndirect), name.handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// ImGearPDFBasName Constructor 
        /// This constructor creates a basic name object in the given document.
        /// </summary>
        /// <param name="document"> PDF Document class object.</param>
        /// <param name="isIndirect">This argument is bool type, it determines whether the object needs to be referenced or not</param>
        /// <param name="name">It is Atom type, user input fo the value</param>
        /// <example> ImGearPDFBasName pObj = new ImGearPDFBasName(doc, false, new ImGearPDFAtom("atom"));
        /// </example>
        /// <see cref="ImGearPDF.ImGearPDFBasName.ImGearPDFBasName(ImGearPDF.ImGearPDFDocument, boolean, ImGearPDF.ImGearPDFAtom)">ImGearPDFBasName Constructor </see>
        /// <seealso cref="ImageGear.Formats.PDF.ImGearPDFObject">ImGearPDFObject Class</seealso>
        public ImGearPDFBasName(ImGearPDFDocument document, bool isIndirect, ImGearPDFAtom name)
        {
            try
            {
                // The atom's handle is passed as is; an atom made with the parameterless
                // constructor holds -1.
                handle = CCosName_Create(document.PDFDoc.handle, ImGearPDF.EB(isIndirect), name.handle);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion
    }
}
