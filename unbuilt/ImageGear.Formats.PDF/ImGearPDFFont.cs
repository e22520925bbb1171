using A;
using System;
using System.Runtime.InteropServices;
using System.Text;
  
namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The ImGearPDFFont class describes a PDF Font.
 /// </summary>
 public sealed class ImGearPDFFont: ImGearPDFObject
 {
  #region Private Members
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFont_Delete")]
  private static extern void CPDFont_Delete(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFont_GetName")]
  private static extern int CPDFont_GetName(IntPtr S, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, int count);
  #endregion // Private Members
  
  #region Public Members

  #region Constructor
  internal ImGearPDFFont(IntPtr ptr)
  {
   S = ptr;
  }
  #endregion

  #region Methods

  internal override void HC()
  {
    CPDFont_Delete(S);
  }
  #endregion // Methods

  #region Properties
   
  /// <summary>
  /// Retreives the font name.
  /// </summary>
  /// <value>The font name or null if the font does not have a name, or the name could not be converted to a string due to encoding problems.</value>
  public string Name
  {
   get
   {
    StringBuilder name = null;
    try
    {
     // The first call, with a null buffer and zero length, only asks for the name length; the
     // second fills a buffer with one extra slot for the terminator.
     int count = CPDFont_GetName(base.S, null, 0);
     name = new StringBuilder(BVC.B( 0xD73), count + 1);
     CPDFont_GetName(base.S, name, count + 1);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    // If the size query throws, AR throws first, so name is never null at this point.
    return name.ToString();
   }
  }
  #endregion // Properties
  #endregion // Public Members
 }
}
