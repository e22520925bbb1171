using A;
using System;
using System.Runtime.InteropServices;
using System.Text;
  
namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The ImGearPDFWord class provides a helper representation of words extracted from the document with PDWordFinder class.
 /// </summary>
 public sealed class ImGearPDFWord: ImGearPDFObject
 {
  #region Fields
  /// <summary>
  /// Chosen by the owning finder: when true the text is read as raw UTF-16 big-endian bytes rather
  /// than as an ANSI string.
  /// </summary>
  private bool isUnicode;
  #endregion
  
  #region Private Members
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetLength")]
  private static extern int CPDWord_GetLength(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetCharOffset")]
  private static extern UInt16 CPDWord_GetCharOffset(IntPtr S);

  /// <summary>
  /// The same entry point is bound twice, once filling a string buffer and once filling raw bytes.
  /// </summary>
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetString")]
  private static extern void CPDWord_GetString(IntPtr S, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, int count);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetString")]
  private static extern void CPDWord_GetString(IntPtr S, [MarshalAs(UnmanagedType.LPArray)] Byte[] buffer, int count);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetQuadCount")]
  private static extern UInt16 CPDWord_GetQuadCount(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_Delete")]
  private static extern void CPDWord_Delete(IntPtr S);

  /// <summary>
  /// The quad is a class marshalled In/Out, so the native side fills the instance passed in.
  /// </summary>
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetQuad")]
  private static extern UInt16 CPDWord_GetQuad(IntPtr S, Int16 index, [In, Out] ImGearPDFFixedQuad quad);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetStyleTransition")]
  private static extern Int16 CPDWord_GetStyleTransition(IntPtr S, [MarshalAs(UnmanagedType.LPArray)] Int16[] transitionTable, Int16 size);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWord_GetCharStyle")]
  private static extern IntPtr CPDWord_GetCharStyle(IntPtr S, IntPtr wordFinder, int index);
  #endregion // Private Members
  
  #region Public Members

  #region Constructor

  internal ImGearPDFWord(IntPtr ptr, bool unicode)
  {
   // The wrapper takes the handle as given, and an explicit Dispose deletes it.
   S = ptr;
   isUnicode = unicode;
  }
  #endregion
  
  #region Properties

  /// <summary>
  /// Retrieves the number of characters in the word.
  /// </summary>
  /// <value>The number of characters in this word.</value>
  public int Length
  {
   get
   {
    int length = 0;
    try
    {
     length = CPDWord_GetLength(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return length;
  }
  }

  /// <summary>
  /// Retrieves the character offset to the beginning of the word.
  /// </summary>
  /// <value>The character offset to the beginning of the word.</value>
  public int CharOffset
  {
   get
   {
    int offset = 0;
    try
    {
     // The native offset is unsigned 16-bit, so the value is always in the range 0 to 65535.
     offset = CPDWord_GetCharOffset(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return offset;
   }
  }

  /// <summary>
  /// Retrieves the string representation of the word.
  /// </summary>
  /// <value>The string representation of the word as a null-terminated UTF8 string.</value>
  public string String
  {
   get
   {
    if (isUnicode)
    {
     // In Unicode mode Length counts bytes, so two bytes decode to one character; an odd count
     // leaves the last byte incomplete.
     return System.Text.Encoding.BigEndianUnicode.GetString(Bytes);
    }
    // One extra slot is reserved for the native terminator; Length is read again for each call,
    // which makes two native queries.
    StringBuilder stringBuilder = new StringBuilder(BVC.B( 0x401), this.Length + 1);
    try
    {
     CPDWord_GetString(base.S, stringBuilder, this.Length + 1);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return stringBuilder.ToString();
   }
  }

  /// <summary>
  /// Retrieves an array of unsigned bytes representing the word
  /// </summary>
  /// <value>The string representation of the word as array of unsigned bytes.</value>
  public Byte[] Bytes
  {
   get
   {
    Byte[] str = null;
    try
    {
     // The buffer is sized to Length exactly, with no terminator slot; a zero length gives an
     // empty array.
     str = new Byte[this.Length];
     CPDWord_GetString(base.S, str, this.Length);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return str;
   }
  }

  /// <summary>
  /// Retrieves the number of quads in the word
  /// </summary>
  /// <value>The number of quads in the word</value>
  public int QuadCount
  {
   get
   {
    int count = 0;
    try
    {
     count = CPDWord_GetQuadCount(base.S);
    }
    catch (Exception vException)
    {
     AR(vException);
    }
    return count;
   }
  }
  #endregion

  #region Methods
  /// <summary>
  /// Releases this PDWord.
  /// </summary>
  internal override void HC()
  {
    CPDWord_Delete(S);
  }

  
  /// <summary>
  /// Retrieves the location of the specified quad.
  /// </summary>
  /// <param name="index">The index of the quad to retrieve.</param>
  /// <returns>Instance of the <see cref="ImGearPDFFixedQuad"/> class</returns>
  public ImGearPDFFixedQuad GetQuad(int index)
  {
   ImGearPDFFixedQuad curQuad = new ImGearPDFFixedQuad();
   try
   {
    // The returned status is ignored; the quad is returned even if the native call left it
    // unfilled.
    ushort result = CPDWord_GetQuad(base.S, (Int16)index, curQuad);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
   return curQuad;
  }

  /// <summary>
  /// Retrieves the style start flag of the first character at position and fills in the associates transitionTable to cross the either a font changes, a font size changes or a color changes.
  /// </summary>
  /// <param name="transitionTable">Style start flag table of for each character at position index to index + size when size longer than word length is given, 0 is filled in.</param>
  /// <param name="size">Size of the transitionTable.</param>
  /// <returns>First character in the word determines the style start flag and vertical and horizontal line origin</returns>
  public Int16 GetStyleTransition(Int16[] transitionTable, Int16 size)
  {
   Int16 result = 0;
   try
   {
    // The caller allocates transitionTable and must make it at least size entries long.
    result = CPDWord_GetStyleTransition(base.S, transitionTable, size);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
   return result;
  }

  ///<summary>
  ///Retrieves the style of the first character at position and saves it in a newly allocated PDStyle object.
  ///</summary>
  ///<param name="wordFinder">PDWordFinder from which this word was extracted.</param>
  /// <param name="index">Character index on the page</param>
  ///<returns>The first character’s style in the word or <b>null</b> is returned when there are no character boxes in the word.</returns>
  public ImGearPDFStyle GetCharStyle(ImGearPDFWordFinder wordFinder, int index)
  {
	  ImGearPDFStyle style = null;
	  try
	  {
		  // The finder handle is passed because the style data belongs to the finder's internal
		  // representation, not to the word.
		  IntPtr ptr = CPDWord_GetCharStyle(base.S, wordFinder.S,index);
		  if (ptr != IntPtr.Zero)
		  {
				  // A zero pointer means the word has no character boxes, so null is returned
				  // instead of a wrapper.
				  style = new ImGearPDFStyle(ptr);
		  }
	  }
	  catch (Exception vException)
	  {
		  AR(vException);
	  }
	  return style;
  }
  #endregion
  #endregion // Public Members
 }
}
