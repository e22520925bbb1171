using A;
using System;
using System.Runtime.InteropServices;
  
namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The ImGearPDFStyle class describes the style of character.
 /// </summary>
 public sealed class ImGearPDFStyle: ImGearPDFObject
 {
  #region Private Members
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDStyle_GetFont")]
  private static extern IntPtr CPDStyle_GetFont(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDStyle_GetFontSize")]
  private static extern int CPDStyle_GetFontSize(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDStyle_GetColor")]
  private static extern void CPDStyle_GetColor(IntPtr S, [In, Out] BRC CPDColor);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDStyle_Delete")]
  private static extern void CPDStyle_Delete(IntPtr S);
  #endregion // Private Members
  
  #region Public Members

  #region Constructor
  internal ImGearPDFStyle(IntPtr ptr)
  {
   S = ptr;
  }
  #endregion
  #region Properties
  /// <summary>
  /// Retreives the font of this character.
  /// </summary>
  /// <value>The font of this character</value>
  public ImGearPDFFont Font
  {
   get
   {
    ImGearPDFFont font = null;
    try
    {
     IntPtr ptr = CPDStyle_GetFont(base.S);
     // The font handle is wrapped without a zero check, so a missing font gives a wrapper around
     // zero.
     font = new ImGearPDFFont(ptr);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return font;
   }
  }

  /// <summary>
  /// Retrieves the font size of this character.
  /// </summary>
  /// <value>The font size of this character</value>
  public int FontSize
  {
   get
   {
    int size = 0;
    try
    {
     size = CPDStyle_GetFontSize(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return size;
   }
  }

  /// <summary>
  /// Retrieves the color of this character.
  /// </summary>
  /// <value>The color of this character</value>
  internal BRC XR
  {
   get
   {
    BRC color = null;
    try
    {
     // Allocated before the call because the native side fills the instance passed In/Out.
     color = new BRC();
     CPDStyle_GetColor(base.S, color);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return color;
   }
  }
  #endregion // Properties

  /// <summary>
  /// Releases this PDStyle
  /// </summary>
  internal override void HC()
  {
    CPDStyle_Delete(S);
  }
  #endregion // Public Members
 }
}
