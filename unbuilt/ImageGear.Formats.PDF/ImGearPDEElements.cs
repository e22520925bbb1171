using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ImageGear.Core;

#pragma warning disable 1591
namespace ImageGear.Formats.PDF
{
#region --- Group Element ------------------------------------------------------
//****************************************************************************
// Class: ImGearPDEGroup
//
// Summary: Constructs an ImGearPDEGroup object.
//****************************************************************************
[ImGearCLSCompliant(false)] 
  public sealed class ImGearPDEGroup : ImGearPDEElement
  {
    #region --- Methods ------------------------------------
    //****************************************************************************
    // Method: ImGearPDEGroup
    //
    // Summary: Constructs an ImGearPDEGroup object.
    //
    // Parameters:
    //  Member of this class is hInstance
    //
    // Throws: ImGearPDFException.
    //****************************************************************************
    internal ImGearPDEGroup(IntPtr hInstance)
    {
      this._hInstance = hInstance;
    }

    //****************************************************************************
    // Method: ImGearPDEGroup
    //
    // Summary: Constructs an ImGearPDEGroup object.
    //
    // Parameters:
    //  Member of this class is hInstance
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEGroup()
    {
      // Any exception from the native call is passed to ConvertException, so engine failures come
      // back as toolkit exceptions and _hInstance is left unset.
      try
      {
        // Create a Group
        this._hInstance = CPDEGroup_Create();
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

  #endregion -- Methods --------------------------------

  #region --- Properties ---------------------------------

    //************************************************************************
    // Method: GetContent
    //
    // Summary: Returns content of the Group.
    //
    // Parameters:
    //   Use member hInstance of this class to get the content
    //
    // Returns: Content object of the group.
    //
    // Throws: ImGearPDFException.
    //************************************************************************
    public ImGearPDEContent GetContent()
    {
      ImGearPDEContent content = null;
      IntPtr resultPtr;

      // On failure the method returns null rather than a content wrapper, unless ConvertException
      // itself throws.
      try
      {
        resultPtr = CPDEGroup_GetContent(this._hInstance);
        content = new ImGearPDEContent(resultPtr);
        // The returned content is flagged to release its native handle when disposed, so the
        // caller owns the wrapper and should dispose it.
        content._releaseOnDispose = true;
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return content;
    }

    //************************************************************************
    // Method: SetContent
    //
    // Summary: Sets the group's content.
    //
    // Parameters:
    //   content - [in] Content object of the group
    //   The other member of the parameter is hInstance
    //
    // Throws: ImGearPDFException.
    //************************************************************************
    public void SetContent(ImGearPDEContent content)
    {
      try
      {
        // A null content argument throws NullReferenceException here, which the catch block routes
        // through ConvertException like an engine error.
        CPDEGroup_SetContent(this._hInstance, content._hInstance );
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

  #endregion -- Properties -------------------------------

  #region --- DLL Function Declarations ------------------

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEGroup_Create();

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEGroup_GetContent(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEGroup_SetContent(IntPtr hInstance, IntPtr content);

  #endregion -- DLL Function Declarations ---------------
  }
#endregion -- Group Element ---------------------------------------------------

#region --- Place Element ------------------------------------------------------
//****************************************************************************
// Class: ImGearPDEPlace
//
// Summary: Constructs an ImGearPDEPlace object.
//****************************************************************************
[ImGearCLSCompliant(false)] 
  public sealed class ImGearPDEPlace : ImGearPDEElement
  {
    #region --- Methods ------------------------------------
    //****************************************************************************
    // Method: ImGearPDEPlace
    //
    // Summary: Constructs an ImGearPDEPlace object.
    //
    // Parameters:
    //  See member hInstance of this class
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    internal ImGearPDEPlace(IntPtr hInstance)
    {
      this._hInstance = hInstance;
    }

    //****************************************************************************
    // Method: ImGearPDEPlace
    //
    // Summary: Constructs an ImGearPDEPlace object.
    //
    // Parameters:
    //   tag - [in] Marked content tag.
    //   dictionary - [in] Dictionary that holds the properties.
    //   isInline - [in] Flag that indicates whether the dictionary is inline.
    //   See member hInstance of this class for more details
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEPlace(ImGearPDFAtom tag, ImGearPDFBasObj dictionary, bool isInline)
    {
      try
      {
        // Create a Marked Content Element
        this._hInstance = CPDEPlace_Create(tag._hInstance, dictionary._hInstance, ImGearPDF._TRUE(isInline));
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

  #endregion -- Methods --------------------------------

  #region --- Properties ---------------------------------

    //************************************************************************
    // Method: IsDictionaryInline
    //
    // Summary: If TRUE, the dictionary is inline; otherwise, an indirect 
    //          object is referenced.
    //
    // Returns: Flag that indicates whether the dictionary is inline .
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //************************************************************************
    public bool IsDictionaryInline
    {
      get
      {
        bool isInline = false;
        
        // The native getter fills both the dictionary handle and the inline flag; only the flag is
        // kept, and the temporary dictionary wrapper is disposed at once.
        try
        {
          // Get the inline flag
          ImGearPDFBasDict dictionary = new ImGearPDFBasDict(IntPtr.Zero);
          // The dictionary handle is passed by reference so the engine can write into the
          // wrapper's field directly.
          CPDEPlace_GetDict(_hInstance, ref dictionary._hInstance, ref isInline);

          dictionary.Dispose();
        }
        catch (System.Exception ex)
        {
          ConvertException(ex);
        }
        return isInline;
      }
    }

    //************************************************************************
    // Method: GetDictionary
    //
    // Summary: Returns the dictionary.
    //
    // Parameters:
    //   See READ ONLY PROPERTY: IsDictionaryInline
    //
    // Returns: Dictionary that holds the properties for this BDC operator.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //************************************************************************
    public ImGearPDFBasDict GetDictionary()
    {
      // The wrapper starts with a zero handle and gets its handle from the native call; if the
      // call fails, a wrapper around a zero handle is still returned.
      ImGearPDFBasDict dictionary = new ImGearPDFBasDict(IntPtr.Zero);

      try
      {
        bool isInline = false;
        
        // Get the inline flag and resource
        bool returnValue = CPDEPlace_GetDict(_hInstance, 
                                             ref dictionary._hInstance, ref isInline);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return dictionary;
    }

    //************************************************************************
    // Method: SetDictionary
    //
    // Summary: Sets the place's dictionary.
    //
    // Parameters:
    //   dictionary - [in] Dictionary that holds the properties for this BDC 
    //                operator.
    //   isInline - [in] Flag that indicates whether the dictionary is inline.
    //   See READ ONLY PROPERTY: IsDictionaryInline
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //************************************************************************
    public void SetDictionary(ImGearPDFBasDict dictionary, bool isInline)
    {
      try
      {
        // This passes a managed bool, whereas the constructor converts its inline flag through
        // ImGearPDF._TRUE to a ushort, so the two calls send the flag in different forms.
        CPDEPlace_SetDict(_hInstance, dictionary._hInstance, isInline);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

    //************************************************************************
    // Method: GetMCTag
    //
    // Summary: Returns marked content tag.
    //
    // Returns: Marked content tag.
    //
    // Throws: ImGearPDFException.
    //************************************************************************
    public ImGearPDFAtom GetMCTag()
    {
      ImGearPDFAtom tag = null;
      IntPtr resultPtr;

      try
      {
        resultPtr = CPDEPlace_GetMCTag(_hInstance);
        tag = new ImGearPDFAtom(resultPtr);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return tag;
    }

    //************************************************************************
    // Method: SetMCTag
    //
    // Summary: Sets the place's marked content tag, which assigns the place a 
    //          name that identifies it.
    //
    // Parameters:
    //   tag - [in] Marked content tag.
    //
    // Throws: ImGearPDFException.
    //************************************************************************
    public void SetMCTag(ImGearPDFAtom tag)
    {
      try
      {
        // A null tag is replaced by a default-constructed atom, so the engine never receives a
        // handle taken from a null reference.
        if (null == tag)
        {
          tag = new ImGearPDFAtom();
        }

        CPDEPlace_SetMCTag(_hInstance, tag._hInstance);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }
  #endregion -- Properties -------------------------------

  #region --- DLL Function Declarations ------------------
    // Get the inline flag
    [DllImport("igPDF25nu.dll")]
    private static extern bool CPDEPlace_GetDict(IntPtr hInstance, ref IntPtr dictionary,
                                                 ref bool isInline);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEPlace_Create(IntPtr tag, IntPtr dictionary,
                                                  ushort isInline);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEPlace_SetDict(IntPtr hInstance, IntPtr dictionary,
                                                 bool isInline);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEPlace_GetMCTag(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEPlace_SetMCTag(IntPtr hInstance, IntPtr tag);

  #endregion -- DLL Function Declarations ---------------
  }
#endregion -- Place Element ---------------------------------------------------

#region --- PostScript Element -------------------------------------------------
//****************************************************************************
// Class: ImGearPDEPostScript
//
// Summary: Constructs an ImGearPDEPostScript object.
//****************************************************************************
[ImGearCLSCompliant(false)] 
  public sealed class ImGearPDEPostScript : ImGearPDEElement
  {
    #region --- Methods ------------------------------------
    //****************************************************************************
    // Method: ImGearPDEPostScript
    //
    // Summary: Constructs an ImGearPDEPostScript object.
    //
    // Parameters:
    //   Member of this class is hInstance
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    internal ImGearPDEPostScript(IntPtr hInstance)
    {
      this._hInstance = hInstance;
    }

    //****************************************************************************
    // Method: ImGearPDEPostScript
    //
    // Summary: Constructs an ImGearPDEPostScript object.
    //
    // Parameters:
    //   attributes - [in] The XAttributes object.
    //   dataStream - [in] The PostScript data stream object.
    //   data - [in] The data buffer.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEPostScript(ImGearPDEPSAttrs attributes,
      ImGearPDFStream dataStream, byte[] data)
    {
      try
      {
        // Create a PostScript Element
        this._hInstance = CPDEPS_Create(attributes,  
          ((dataStream == null) ? IntPtr.Zero : dataStream._hInstance), data, data.Length);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }
  #endregion -- Methods --------------------------------

  #region --- Properties ---------------------------------

    //****************************************************************************
    // Method: GetAttributes
    //
    // Summary: Gets the attributes object.
    //
    // Parameters:
    //   Member of this class is hInstance used for function call
    //
    // Returns: XAttributes object.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEPSAttrs GetAttributes()
    {
      // The attributes object is created on the managed side and filled in place by the engine
      // ([In, Out] marshalling).
      ImGearPDEPSAttrs attributes = new ImGearPDEPSAttrs();

      try
      {
        CPDEPS_GetAttrs(this._hInstance, attributes);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return attributes;
    }

    //****************************************************************************
    // Method: GetData
    //
    // Summary: Gets the data buffer.
    //
    // Parameters:
    //   offset - [in] Offset into the PostScript data.
    //   Member of this class is hInstance used for function call
    //
    // Returns: Data buffer for the PostScript data.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public byte[] GetData(Int32 offset)
    {
      byte[] data = null;

      try
      {
        // Two-pass read: the first call with a null buffer and zero length returns the byte count
        // available from offset, and the second call fills an array of exactly that size. For
        // example, 120 bytes of data read from offset 20 would give a first-call result of 100
        // under that contract.
        data = new byte[CPDEPS_GetData(this._hInstance, null,  0, offset)];
        CPDEPS_GetData(this._hInstance,  data, data.Length, offset);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return data;
    } 
   
    //****************************************************************************
    // Method: SetData
    //
    // Summary: Sets the data buffer.
    //
    // Parameters:
    //   data - [in] The data buffer for the PostScript data.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public void SetData(byte[] data)
    {
      try
      {
        // The whole array is sent; data must not be null.
        CPDEPS_SetData(this._hInstance, data, data.Length);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

    //****************************************************************************
    // Method: GetDataStream
    //
    // Summary: Gets the PostScript data stream associated with this object.
    //
    // Parameters:
    //   See member hInstance of this class for more details
    //
    // Returns: Pointer to PDF stream containing the PostScript data or NULL
    //          if the stream is unavailable. This pointer may have held by the
    //          calling application until it finishes using the data it references.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDFStream GetDataStream()
    {
      ImGearPDFStream dataStream = null;

      try
      {
        // The native result is wrapped as is, so a missing stream gives a wrapper with a zero
        // handle rather than null.
        dataStream = new ImGearPDFStream(CPDEPS_GetDataStream(this._hInstance));
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return dataStream;
    }

    //****************************************************************************
    // Method: SetDataStream
    //
    // Summary: Sets the stream that the PlaceData operator uses or NULL if the
    // stream is unavailable.
    //
    // Parameters:
    //   dataStream - [in] Pointer to PDF stream containing the PostScript data.
    //
    // Returns: N/A.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public void SetDataStream(ImGearPDFStream dataStream)
    {
      try
      {
        // Unlike the constructor, null is not mapped to a zero handle here; a null stream causes a
        // NullReferenceException that is routed through ConvertException.
        CPDEPS_SetDataStream(this._hInstance, dataStream._hInstance);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }
  #endregion -- Properties -------------------------------

  #region --- DLL Function Declarations ------------------
    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEPS_Create(
      [In] ImGearPDEPSAttrs attributes, IntPtr dataStream,
      [In] byte[] data, Int32 length);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEPS_GetAttrs(IntPtr hInstance, 
      [In, Out] ImGearPDEPSAttrs attributes);

    [DllImport("igPDF25nu.dll")]
    private static extern Int32 CPDEPS_GetData(IntPtr hInstance, 
      [MarshalAs(UnmanagedType.LPArray)] byte[] data, 
      Int32 length, Int32 offset);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEPS_SetData(IntPtr hInstance, 
      [MarshalAs(UnmanagedType.LPArray), In] 
      byte[] data, Int32 length);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEPS_GetDataStream(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDEPS_SetDataStream(IntPtr hInstance, IntPtr dataStream);

  #endregion -- DLL Function Declarations ---------------
  }
#endregion -- PostScript Element ----------------------------------------------

#region --- Soft Mask Element --------------------------------------------------
//****************************************************************************
// Class: ImGearPDESoftMask
//
// Summary: Constructs an ImGearPDESoftMask object.
//****************************************************************************
[ImGearCLSCompliant(false)] 
  public sealed class ImGearPDESoftMask : ImGearPDEElement
  {
    #region --- Methods ------------------------------------
    //****************************************************************************
    // Method: ImGearPDESoftMask
    //
    // Summary: Constructs an ImGearPDESoftMask object.
    //
    // Parameters:
    //   hInstance - [in]  Pointer to a generic PDE element object.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    internal ImGearPDESoftMask(IntPtr hInstance)
    {
      this._hInstance = hInstance;
    }

    //****************************************************************************
    // Method: ImGearPDESoftMask
    //
    // Summary: Constructs an ImGearPDESoftMask object.
    //
    // Parameters:
    //   document - [in] Pointer to the document to whose resource dictionary 
    //            this soft mask’s name should be added if it doesn’t already 
    //            have one. 
    //   type - [in] Flag indicating whether to use this object’s G-Mask or 
    //          S-Mask. 
    //   form - [in]  Pointer to a PDE element corresponding to a transparency 
    //         group XObject.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDESoftMask(ImGearPDFDocument document,
       ImGearPDESoftMaskCreateFlags type, ImGearPDEForm form)
    {
      try
      {
        // The document handle is reached through a disposable accessor and is used only inside the
        // using block; the native soft mask is created while that access is held.
        using (AccessToHandle underlyingPdfDocAtoH = document.PDFDoc.AtH )
        {
          // A null form is sent to the engine as a zero handle.
          this._hInstance = CPDESoftMask_Create(underlyingPdfDocAtoH.Value,
            type, (form == null) ? IntPtr.Zero : form._hInstance);
        }
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

    /// <summary>
    /// Internal overload for callers that already hold the underlying document rather than the
    /// public document wrapper; it follows the same creation path.
    /// </summary>
    internal ImGearPDESoftMask(UnderlyingPdfDoc document, ImGearPDESoftMaskCreateFlags type, ImGearPDEForm form)
    {
      try
      {
        using (AccessToHandle handle = document.AtH)
        {
          this._hInstance = CPDESoftMask_Create(handle.Value, type, ((form == null) ? IntPtr.Zero : form._hInstance));
        }
      }
      catch (Exception exception)
      {
        ConvertException(exception);
      }
    }

    //****************************************************************************
    // Method: ImGearPDESoftMask
    //
    // Summary: Constructs an ImGearPDESoftMask object.
    //
    // Parameters:
    //   name - [in] The name of this soft mask.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDESoftMask(ImGearPDFAtom name)
    {
      try
      {
        // A null name is replaced by a default atom before its handle is read.
        if (null == name)
        {
          name = new ImGearPDFAtom();
        }

        this._hInstance = CPDESoftMask_CreateFromName(name._hInstance);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

  #endregion -- Methods --------------------------------

  #region --- Properties ---------------------------------
    //****************************************************************************
    // Method: Name
    //
    // Summary: Gets the object's name.
    //
    // Parameters:
    //  See member hInstance of this class.
    //
    // Returns: The name.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDFAtom Name
    {
      get
      {
        ImGearPDFAtom name = null;
        IntPtr atomPtr;

        try
        {
          atomPtr = CPDESoftMask_GetName(_hInstance);
          name = new ImGearPDFAtom(atomPtr);
        }
        catch (System.Exception ex)
        {
          ConvertException(ex);
        }
        return name;
      }
    }

    //****************************************************************************
    // Method: GetForm
    //
    // Summary: Gets the form with this soft mask's attributes.
    //
    // Parameters:
    //  matrix - [in] Matrix that maps from units in which this object's group 
    //       coordinate system is defined to the owning page's default user space
    //
    // Returns: The form XObject.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public ImGearPDEForm GetForm(ImGearPDFFixedMatrix matrix)
    {
      ImGearPDEForm form = null;
      IntPtr formPtr;

      try
      {
        // The matrix is marshalled in only; the form handle returned by the engine is wrapped
        // without setting release-on-dispose.
        formPtr = CPDESoftMask_AcquireForm(_hInstance, matrix);
        form = new ImGearPDEForm(formPtr);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return form;
    }

    //****************************************************************************
    // Method: SetForm
    //
    // Summary: Sets the form with this soft mask's attributes.
    //
    // Parameters:
    //  form - [in] The form XObject.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public void SetForm(ImGearPDEForm form)
    {
      try
      {
        CPDESoftMask_SetXGroup(_hInstance, form._hInstance);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }

    //****************************************************************************
    // Method: GetBackdropColor
    //
    // Summary: Gets the soft mask's backdrop color.
    //
    // Returns: The soft mask's backdrop color.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //****************************************************************************
    public int[] GetBackdropColor()
    {
      int[] color = null;

      try
      {
        // Two-pass read: the first call with a null buffer returns the number of color components,
        // and the second fills an array of that size. For example, three components give a first
        // result of 3 and then a three-element array.
        int colorsLength = CPDESoftMask_GetBackdropColor(_hInstance, null, 0);
        color = new int[colorsLength];
        int returnValue = CPDESoftMask_GetBackdropColor(_hInstance, color, color.Length);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
      return color;
    }

    //************************************************************************
    // Method: SetBackdropColor
    //
    // Summary: Sets the soft mask's backdrop color.
    //
    // Parameters:
    //   colorValues - [in] An array of color values, one 
    //              for each component of the shading's color space.
    //
    // Throws: ImGearPDFException.
    //
    // Called By: N/A
    //************************************************************************
    public void SetBackdropColor(int[] colorValues)
    {
      try
      {
        // One value per color component is expected; colorValues must not be null.
        CPDESoftMask_SetBackdropColor(_hInstance, colorValues, colorValues.Length);
      }
      catch (System.Exception ex)
      {
        ConvertException(ex);
      }
    }
    #endregion -- Properties -------------------------------

    #region --- DLL Function Declarations ------------------
    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDESoftMask_GetName(IntPtr hInstance);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDESoftMask_Create(IntPtr document,
      ImGearPDESoftMaskCreateFlags type, IntPtr form);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDESoftMask_CreateFromName(IntPtr name);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDESoftMask_AcquireForm(IntPtr hInstance,
      [In] ImGearPDFFixedMatrix matrix);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDESoftMask_SetXGroup(IntPtr hInstance, IntPtr form);

    [DllImport("igPDF25nu.dll")]
    private static extern Int32 CPDESoftMask_GetBackdropColor(IntPtr hInstance,
      [MarshalAs(UnmanagedType.LPArray)] Int32[] colorValues, Int32 length);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDESoftMask_SetBackdropColor(IntPtr hInstance,
      [MarshalAs(UnmanagedType.LPArray)] Int32[] colorValues, Int32 length);
    #endregion -- DLL Function Declarations ---------------
  }
#endregion -- Soft Mask Element -----------------------------------------------
}
#pragma warning restore 1591
