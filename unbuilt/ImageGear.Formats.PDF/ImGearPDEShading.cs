using System;
using System.Runtime.InteropServices;
using ImageGear.Core;

#pragma warning disable 1591
namespace ImageGear.Formats.PDF
{
  //****************************************************************************
  // Class: ImGearPDEShading
  //
  // Summary: Constructs an ImGearPDEShading object.
  //****************************************************************************
  [ImGearCLSCompliant(false)] 
    public sealed class ImGearPDEShading : ImGearPDEElement
  {
  #region --- Methods ------------------------------------
    //****************************************************************************
    // Method: ImGearPDEShading
    //
    // Summary: Constructs an ImGearPDEShading object.
    //
    // Parameters:
    //   hInstance - [in] Shading object that encapsulates parameters describing
    //             the blend between two or more colors.
    //   See member hInstance of this class for more details.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    internal ImGearPDEShading(IntPtr hInstance)
    {
      _hInstance = hInstance;
    }

    //****************************************************************************
    // Method: ImGearPDEShading
    //
    // Summary: Constructs an ImGearPDEShading object.
    //
    // Parameters:
    //   dictionary - [in]  Pointer to the dictionary whose COS object for the 
    //              shading dictionary or stream must be returned.
    //   matrix - [in] Matrix that maps from units in which this object's group 
    //                 coordinate system is defined to the owning page's default 
    //                 user space. 
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEShading(ImGearPDFBasObj dictionary,
                            ImGearPDFFixedMatrix matrix)
    {
      try
      {
        // The dictionary must not be null; the matrix is marshalled in only.
        _hInstance = CPDEShading_Create(dictionary._hInstance, matrix);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

    /// <summary>
    /// Internal accessor that bypasses ConvertException.
    /// </summary>
    internal ImGearPDFBasObj GetCosObj()
    {
      return ImGearPDFBasObj.CreateFromHandle(CPDEShading_GetCosObj(_hInstance));
    }
  #endregion -- Methods --------------------------------

  #region --- Properties ---------------------------------
    //****************************************************************************
    // Method: GetDictionary
    //
    // Summary: Gets the shading's dictionary or stream shading dictionary. 
    //
    // Returns: The dictionary or stream dictionary, or NULL if the shading 
    //          element comes from a pattern and was constructed using a pattern
    //          resource.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDFBasDict GetDictionary()
    {
      ImGearPDFBasDict basicDictionary = null;
      IntPtr dictionaryPtr;

      try
      {
        // The engine may return no dictionary when the shading came from a pattern resource; in
        // that case null is returned.
        dictionaryPtr = CPDEShading_GetDict(_hInstance);
        if (dictionaryPtr != IntPtr.Zero)
          basicDictionary = new ImGearPDFBasDict(dictionaryPtr);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return basicDictionary;
    }
  #endregion -- Properties -------------------------------

  #region --- DLL Function Declarations ------------------
    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEShading_Create(IntPtr dictionary,
      [In] ImGearPDFFixedMatrix matrix);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEShading_GetCosObj(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEShading_GetDict(IntPtr hInstance);
  #endregion -- DLL Function Declarations ---------------
  }
}
#pragma warning restore 1591
