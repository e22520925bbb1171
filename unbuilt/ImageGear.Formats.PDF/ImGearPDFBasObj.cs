using System;
using ImageGear.Core;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
    /// <summary>
          /// This is the abstract base class of all basic objects.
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
    ///                  // create a basic object and make sure that it is null type. Clean up the object after use
    ///                  using (ImGearPDFBasNull nullObj = new ImGearPDFBasNull(document))
    ///                  {
    ///                      if (nullObj.Type == ImGearPDFBasicType.NULL)
    ///                          Console.WriteLine("The Object type is NULL " + ImGearPDFBasicType.NULL);
    ///                  }
    ///                  Console.ReadKey();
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
    public abstract class ImGearPDFBasObj : ImGearPDFObject
    {
        /// <summary>
        /// Only classes in this assembly can derive from this base.
        /// </summary>
        internal ImGearPDFBasObj()
        {
        }

        #region public Type()
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosObj_GetType")]
        private static extern ImGearPDFBasicType CCosObj_GetType(IntPtr pObj);

        /// <summary>
        /// This function is used to determine the "Type" or "Kind" of a basic object, that is not obtainable by type casting.
        /// </summary>
        /// <remarks>
        /// In ImageGear, an ImGearPDFBasObj is a generic, reference basic object, that may be an ImGearPDFBasArray, ImGearPDFBasBool, 
        /// ImGearPDFBasDict, ImGearPDFBasFixed, ImGearPDFBasInt, ImGearPDFBasName, ImGearPDFBasNull, 
        /// ImGearPDFBasString, or ImGearPDFBasStream.
        /// </remarks>
        public ImGearPDFBasicType Type
        {
            get
            {
                // NULL is returned when the native call throws and OnException returns.
                ImGearPDFBasicType retval = ImGearPDFBasicType.NULL;

                try
                {
                    retval = CCosObj_GetType(handle);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }

                return retval;
            }
        }
        #endregion

        #region public ID()
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosObj_GetID")]
        private static extern Int32 CCosObj_GetID(IntPtr pObj);

        /// <summary>
        /// This function provides easy access to the object ID of basic objects.
        /// </summary>
        /// <remarks>
        /// Basic objects in ImageGear have their "ID" assigned when these objects are created.
        /// Basic objects created with a certain ID cannot be changed, and thus, the ID of an object
        /// may be accessed any time.  An object created with ID = 0, wich is DIRECT, can be converted
        /// to an indirect object with a nonzero ID via CCosObj_SetID.
        /// </remarks>
        internal int ID
        {
            get
            {
                // Zero is returned when the native call fails; per the remarks, zero also marks a
                // direct object.
                int retval = 0;
                try
                {
                    retval = CCosObj_GetID(handle);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                return retval;
            }
        }
        #endregion

        #region public Generation()
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosObj_GetGeneration")]
        private static extern Int32 CCosObj_GetGeneration(IntPtr pObj);

        /// <summary>
        /// This function provides easy access to the object generation of basic objects.
        /// </summary>
        /// <remarks>
        /// Generation is an aspect of indirect objects that is intended to be used when referencing an object
        /// from a previous version of the documents.
        /// </remarks>
        internal int Generation
        {
            get
            {
                int retval = 0;
                try
                {
                    retval = CCosObj_GetGeneration(handle);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
                return retval;
            }
        }
        #endregion

        #region OnCleanup()
        [DllImport("igPDF25nu.dll", EntryPoint = "CCosObj_Delete")]
        private static extern IntPtr CCosObj_Delete(IntPtr pObj);

        /// <summary>
        /// This function is used to clean up a basic object when it is no longer needed, thus reducing the basic object's reference counter by 1.
        /// </summary>
        /// <remarks>
        /// Only when the reference counter of a basic object reaches 0, the resources used by the basic object are freed for other purposes.
        /// This means if this function is called on a basic array that had three references to it, it really just lowered the reference count
        /// of the object to 2.  There are a few efficiency related API functions, for instance, ImGearPDFBasArray.ImGearPDFBasInsert
        /// (decrements the reference count of an incoming ImGearPDFBasObj to make its reference counter match what it was before the object
        /// was inserted into the array), that automatically decrement the reference counter of ImGearPDFBasObjs.  It is important to
        /// keep the reference counter of basic objects correct, and to balance the basic object calls with CCosObj_Delete calls.
        /// </remarks>
        internal override void OnCleanup()
        {
            try
            {
                // A zero handle is skipped, so cleaning up an object that was never created makes
                // no native call.
                if (handle != System.IntPtr.Zero)
                {
                    // Per the remarks, this lowers the native reference count by one; the object
                    // is freed only when the count reaches zero.
                    IntPtr retval = CCosObj_Delete(handle);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region internal test_CCosObjFromPtrSub()
        /// <summary>
        /// Builds the managed wrapper that matches the native type of the handle; an unknown type
        /// gives null.
        /// </summary>
        internal static ImGearPDFBasObj test_CCosObjFromPtrSub(IntPtr arg0)
        {
            switch (CCosObj_GetType(arg0))
            {
                
                case ImGearPDFBasicType.ARRAY:
                    return new ImGearPDFBasArray(arg0);
  
                case ImGearPDFBasicType.BOOLEAN:
                    return (new ImGearPDFBasBool(arg0));
  
                case ImGearPDFBasicType.DICTIONARY:
                    return (new ImGearPDFBasDict(arg0));
    
                case ImGearPDFBasicType.FIXED:
                    return (new ImGearPDFBasFixed(arg0));

                case ImGearPDFBasicType.INTEGER:
                    return (new ImGearPDFBasInt(arg0));   
   
                case ImGearPDFBasicType.NAME:
                    return (new ImGearPDFBasName(arg0));
       
                case ImGearPDFBasicType.NULL:    
                    return (new ImGearPDFBasNull(arg0));
       
                case ImGearPDFBasicType.STRING:    
                    return (new ImGearPDFBasString(arg0));
       
                case ImGearPDFBasicType.STREAM:    
                    return (new ImGearPDFBasStream(arg0));
       
                default:   
                    return (ImGearPDFBasObj)null;
                
            }
        }
        #endregion
    }
    
}
