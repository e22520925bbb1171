using System;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
    /// <summary>
    /// This class is used to create PDF Atoms. The class has an overloaded constructor that takes a PDF Atom as an argument [input]. 
    /// This constructor is given below.
    /// </summary>
    /// <remarks>
    /// This class has an overloaded constructor that takes a user defined string as input and creates a PDF Atom from it. ImGearPDFAtom class can 
        /// only be used to create PDF Atoms. Creating Atom is just like indexing a string to a value.
    /// </remarks>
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
    /// 
    ///                 // Created an atom from given string
    ///                 ImGearPDFAtom atom = new ImGearPDFAtom("ATOM"); 
    ///                 
    ///                 string atomString;
    ///                 
    ///                 // Get atom string and set in another atom variable
    ///                 atomString = atom.String;
    /// 
    ///                 Console.WriteLine("The atom is "+atomString);
    ///                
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
    public class ImGearPDFAtom : ImGearPDFObject
    {
        /// <summary>
        /// Native export that maps an atom handle back to its text; the return value is marshalled
        /// as an ANSI C string.
        /// </summary>
        [DllImport("igPDF25nu.dll", EntryPoint = "AtomGetString")]
        [return: MarshalAs(UnmanagedType.LPStr)]
        static extern String AtomGetString_Imp(IntPtr pPDFAtom);

        /// <summary>
        /// Native export that returns the handle of the unique atom for the given ANSI string, so
        /// equal strings give the same handle.
        /// </summary>
        [DllImport("igPDF25nu.dll")]
        static extern IntPtr AtomFromString([MarshalAs(UnmanagedType.LPStr)]String pString);

        #region Constructors ImGearPDFAtom(...)
        /// <summary>
        /// ImGearPDFAtom Constructor
        /// </summary>
        internal ImGearPDFAtom(IntPtr handle)
        {
            // The handle is stored as given, with no lookup or validation.
            this.handle = handle;
        }

        /// <summary>
        /// An integer object ID is turned directly into the handle value, so it later reads back
        /// unchanged through IntHandle.
        /// </summary>
        internal ImGearPDFAtom(Int32 nObjID)
        {
            handle = new IntPtr(nObjID);
        }


        /// <summary>
        /// ImGearPDFAtom Constructor
        /// </summary>
        public ImGearPDFAtom()
        {
            // Minus one marks an atom that has not been created from any string yet.
            handle = new IntPtr(-1);
        }

        /// <summary>
        /// Add and return handle of the unique Atom whose string is value.
        /// </summary>
        /// <seealso cref="ImGearPDF.ImGearPDFAtom.ImGearPDFAtom(IntPtr)">ImGearPDFAtom(IntPtr)</seealso>
        public ImGearPDFAtom(string value)
        {
            // Equal strings map to one shared atom, so two atoms built from the same text hold the
            // same handle.
            handle = AtomFromString(value);
        }
        #endregion
        #region Properties

        /// <summary> 
        /// The string value of PDF Atom type and the function can take user values.
        /// </summary>
        /// <seealso cref="ImGearPDF.ImGearPDFAtom.ImGearPDFAtom(IntPtr)">ImGearPDFAtom(IntPtr)</seealso>
        public string String
        {
            // Returns an empty string when the native call throws and OnException returns instead
            // of rethrowing.
            get
            {
                String retval = "";
                try
                {
                    // The handle goes through the Int32 IntHandle and back to IntPtr, so only its
                    // low 32 bits reach the native call.
                    retval = AtomGetString_Imp((IntPtr)this.IntHandle);
                }
                catch (System.Exception ex)
                {
                    OnException(ex);
                }
                return retval;
            }
            set
            {
                try
                {
                    // Setting the text swaps the handle for the atom of the new string; it does
                    // not change the old atom in place.
                    handle = AtomFromString(value);
                }
                catch (System.Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        /// <summary>
        /// Casting IntPtr to int throws OverflowException in a 64-bit process when the handle does
        /// not fit in 32 bits.
        /// </summary>
        internal int IntHandle
        {
            get
            {
                return (int) handle;
            }
        }
        #endregion

        /// Ignore this member.
        internal override void OnCleanup()
        {
        }

    }
}
