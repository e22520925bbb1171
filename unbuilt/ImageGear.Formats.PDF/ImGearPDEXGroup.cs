using System;
using System.Runtime.InteropServices;
using ImageGear.Core;

#pragma warning disable 1591
namespace ImageGear.Formats.PDF
{
  //****************************************************************************
  // Class: ImGearPDEXGroup
  //
  // Summary: Constructs an ImGearPDEXGroup object.
  //****************************************************************************
  [ImGearCLSCompliant(false)] 
  public sealed class ImGearPDEXGroup : ImGearPDEElement
  {
  #region --- Methods ------------------------------------
    //****************************************************************************
    // Method: ImGearPDEXGroup
    //
    // Summary: Constructs an ImGearPDEXGroup object.
    //
    // Parameters:
    //  Member of this class is hInstance
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    internal ImGearPDEXGroup(IntPtr hInstance)
    {
      this._hInstance = hInstance;
    }

    //****************************************************************************
    // Method: ImGearPDEXGroup
    //
    // Summary: Constructs an ImGearPDEXGroup object.
    //
    // Parameters:
    //   document - [in] Pointer to the active document. 
    //   options - [in] The options 
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEXGroup(ImGearPDFDocument document,
      ImGearPDEXGroupCreateFlags options)
    {
      try
      {
        // The document handle is held only for the duration of the create call.
        using(AccessToHandle underlyingPdfDocAtoH = document.PDFDoc.AtH)
        {
          this._hInstance = CPDEXGroup_Create(underlyingPdfDocAtoH.Value, options);
        }
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }
    /// <summary>
    /// Internal overload for callers holding the underlying document; it behaves the same as the
    /// public constructor.
    /// </summary>
    internal ImGearPDEXGroup(UnderlyingPdfDoc document, ImGearPDEXGroupCreateFlags options)
    {
      try
      {
        using (AccessToHandle handle = document.AtH)
        {
          _hInstance = CPDEXGroup_Create(handle.Value, options);
        }
      }
      catch (Exception exception)
      {
        ConvertException(exception);
      }
    }

  #endregion -- Methods --------------------------------

  #region --- Properties ---------------------------------
    //****************************************************************************
    // Method: Isolated
    //
    // Summary: Gets or sets whether the group is isolated.
    //
    // Parameters:
    //   See member hInstance of this class
    //
    // Returns: TRUE if is isolated, otherwise FALSE.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public bool Isolated
    {
      get
      {
        bool isIsolated = false;

        try
        {
          // On error the getter reports false, unless ConvertException throws.
          isIsolated = CPDEXGroup_GetIsolated(_hInstance);
        }
        catch (System.Exception ex)
        {
          ConvertException(ex);
        }
        return isIsolated;
      }

      set
      {
        try
        {
          // Both branches pass through ImGearPDF._TRUE, so the engine gets that helper's ushort
          // encoding rather than a managed bool.
          ushort isolatedFlag = (value) ? ImGearPDF._TRUE(true) : ImGearPDF._TRUE(false);
          CPDEXGroup_SetIsolated(_hInstance, isolatedFlag);
        }
        catch (System.Exception ex)
        {
          ConvertException(ex);
        }
      }
    }

    //****************************************************************************
    // Method: Knockout
    //
    // Summary: Gets or sets whether the group is a knockout group.
    //
    // Parameters:
    //   See member hInstance of this class
    //
    // Returns: TRUE if is knockout, otherwise FALSE.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public bool Knockout
    {
      get
      {
        bool isKnockout = false;

        try
        {
          isKnockout = CPDEXGroup_GetKnockout(_hInstance);
        }
        catch (System.Exception ex)
        {
          ConvertException(ex);
        }
        return isKnockout;
      }

      set
      {
        try
        {
          // Converted the same way as Isolated, into the ushort flag form the engine takes.
          ushort knockoutFlag = (value) ? ImGearPDF._TRUE(true) : ImGearPDF._TRUE(false);
          CPDEXGroup_SetKnockout(_hInstance, knockoutFlag);
        }
        catch (System.Exception ex)
        {
          ConvertException(ex);
        }
      }
    }

    //****************************************************************************
    // Method: GetColorSpace
    //
    // Summary: Gets the group's color space.
    //
    // Parameters:
    //   See member hInstance of this class
    //
    // Returns: Pointer to a color space isolated group XObject's color space or NULL
    //          if there is no color space.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEColorSpace GetColorSpace()
    {
      ImGearPDEColorSpace colorSpace = null;
      IntPtr colorSpacePtr;

      try
      {
        // The color space is wrapped only when the engine reports that one exists; otherwise callers
        // get null.
        colorSpacePtr = CPDEXGroup_AcquireColorSpace(_hInstance);
        if (colorSpacePtr != IntPtr.Zero)
          colorSpace = new ImGearPDEColorSpace(colorSpacePtr);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return colorSpace;
    }

    //****************************************************************************
    // Method: SetColorSpace
    //
    // Summary: Sets the group's color space.
    //
    // Parameters:
    //   colorSpace - [in] Pointer to the isolated group XObject's color space.
    //   See member hInstance of this class
    //
    // Returns: N/A.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public void SetColorSpace(ImGearPDEColorSpace colorSpace)
    {
      try
      {
        // A null colorSpace fails here, and the failure is converted through ConvertException.
        CPDEXGroup_SetColorSpace(_hInstance, colorSpace._hInstance);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }
  #endregion -- Properties -------------------------------

  #region --- DLL Function Declarations ------------------

    [DllImport("igPDF25nu.dll")]
    private static extern bool CPDEXGroup_GetIsolated(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEXGroup_SetIsolated(IntPtr hInstance, ushort isolated);

    [DllImport("igPDF25nu.dll")]
    private static extern bool CPDEXGroup_GetKnockout(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEXGroup_SetKnockout(IntPtr hInstance, ushort knockout);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEXGroup_Create(IntPtr document,
      ImGearPDEXGroupCreateFlags options);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEXGroup_AcquireColorSpace(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEXGroup_SetColorSpace(IntPtr hInstance, IntPtr colorSpace);
  #endregion -- DLL Function Declarations ---------------
  }
}
#pragma warning restore 1591
