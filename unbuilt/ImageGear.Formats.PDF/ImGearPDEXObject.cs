using System;
using System.Runtime.InteropServices;
using ImageGear.Core;

#pragma warning disable 1591
namespace ImageGear.Formats.PDF
{
  //****************************************************************************
  // Class: ImGearPDEXObject
  //
  // Summary: Constructs an ImGearPDEXObject object.
  //****************************************************************************
  [ImGearCLSCompliant(false)] 
  public sealed class ImGearPDEXObject : ImGearPDEElement
  {
  #region --- Methods ------------------------------------
    //****************************************************************************
    // Method: ImGearPDEXObject
    //
    // Summary: Constructs an ImGearPDEXObject object.
    //
    // Parameters:
    //  Member of this class is hInstance
    //
    // Throws: ImGearPDFException.
    //****************************************************************************
    internal ImGearPDEXObject(IntPtr hInstance)
    {
      _hInstance = hInstance;
    }

    //****************************************************************************
    // Method: ImGearPDEXObject
    //
    // Summary: Constructs an ImGearPDEXObject object.
    //
    // Parameters:
    //   value - [in] Pointer to a generic object that represents an indirect 
    //           stream.
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEXObject(ImGearPDFBasObj value)
    {
      try
      {
        // The value must not be null; the engine receives its raw handle.
        _hInstance = CPDEXObject_Create(value._hInstance);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }
  #endregion -- Methods --------------------------------

  #region --- DLL Function Declarations ------------------
    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEXObject_Create(IntPtr value);
  #endregion -- DLL Function Declarations ---------------
  }
}
#pragma warning restore 1591
