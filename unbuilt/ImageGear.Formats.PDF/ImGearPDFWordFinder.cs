using A;
using ImageGear.Core;
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The WordsFinder class locate and get words from the particular document.
 /// </summary>
 public sealed class ImGearPDFWordFinder: ImGearPDFObject
 {
  #region Fields
  /// <summary>
  /// Set only by the Unicode factory; every word this finder returns carries it, so the word
  /// decodes its text as UTF-16 big-endian.
  /// </summary>
  private bool isUnicode;
  #endregion

  #region Private Members

  /// <summary>
  /// Two overloads bind the same entry point, one with managed arrays and one with raw pointers, so
  /// callers can pass null tables as IntPtr.Zero.
  /// </summary>
  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDDoc_CreateWordFinder")]
  private static extern IntPtr CPDDoc_CreateWordFinder(IntPtr S, [MarshalAs(UnmanagedType.LPArray)] Int16[] encodingInfo, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] encodingVector, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] ligatureTable, ImGearPDFWordFinderVersion algortihmVersion, ImGearPDFContextFlags options, IntPtr loadSegments);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDDoc_CreateWordFinder")]
  private static extern IntPtr CPDDoc_CreateWordFinder(IntPtr S, IntPtr encodingInfo, IntPtr encodingVector, IntPtr ligatureTable, ImGearPDFWordFinderVersion algortihmVersion, ImGearPDFContextFlags options, IntPtr loadSegments);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDDoc_CreateWordFinderUCS")]
  private static extern IntPtr CPDDoc_CreateWordFinderUCS(IntPtr S, ImGearPDFWordFinderVersion algortihmVersion, ImGearPDFContextFlags options, IntPtr loadSegments);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWordFinder_Delete")]
  private static extern void CPDWordFinder_Delete(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWordFinder_AcquireWordList")]
  private static extern int CPDWordFinder_AcquireWordList(IntPtr S, int pageNumber);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWordFinder_ReleaseWordList")]
  private static extern void CPDWordFinder_ReleaseWordList(IntPtr S, int pageNumber);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDWordFinder_GetWord")]
  private static extern IntPtr CPDWordFinder_GetWord(IntPtr S, ImGearPDFContextFlags options, int index);
  #endregion // Private Members

  #region Public Members

  #region Constructor / Destructor
  /// <summary>
  /// Initializes a new instance of the <see cref="ImGearPDFWordFinder"/> class.
  /// Loads text representation of document without any styles description. No styles description could be acquired from word object and word content access is limited to only access to text representation.
  /// </summary>
  /// <param name="document">document to load text representation from</param>
  /// <param name="encodingInfo">Encoding information table. (This describes the code unit size and the high portion of codes for double byte encoding). The encoding of the quad points of a PDWord are determined from this parameter.</param>
  /// <param name="encodingVector">Glyph name vector to be used for the determining the ToUnicode from the encoding. This parameter is optional for PDF 1.4 and above, and required for PDF 1.3 and below.</param>
  /// <param name="ligatureTable">Ligature table to be used for the PDF 1.2 PDF 1.3 experimental ligature decomposition. For PDF 1.4 and above, this parameter is not required.</param>
  /// <param name="algorithmVersion">The word finding algorithm version that produces identical words to Acrobat^(R) Version 5.0, 6.0, 7.0, 8.0</param>
  /// <param name="options">Words finding options used to load internal representation. Can be ORed combination of constants from the <see cref="ImGearPDFContextFlags"/> enumeration.</param>
  public ImGearPDFWordFinder(ImGearPDFDocument document, Int16[] encodingInfo, string[] encodingVector, string[] ligatureTable, ImGearPDFWordFinderVersion algorithmVersion, ImGearPDFContextFlags options)
  {
   try
   {
     // A null document throws NullReferenceException here, which AR turns into a PDF error.
     S = CPDDoc_CreateWordFinder(document.PDFDoc.S, encodingInfo, encodingVector, ligatureTable, algorithmVersion, options, IntPtr.Zero);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ImGearPDFWordFinder"/> class.
  /// Loads text representation of document without any styles description. No styles description could be acquired from word object and word content access is limited to only access to text representation.
  /// </summary>
  /// <param name="document">document to load text representation from</param>
  /// <param name="algorithmVersion">The word finding algorithm version that produces identical words to Acrobat^(R) Version 5.0, 6.0, 7.0, 8.0</param>
  /// <param name="options">Words finding options used to load internal representation. Can be ORed combination of constants from the <see cref="ImGearPDFContextFlags"/> enumeration.</param>
  public ImGearPDFWordFinder(ImGearPDFDocument document, ImGearPDFWordFinderVersion algorithmVersion, ImGearPDFContextFlags options)
  {
   try
   {
     // All tables are passed as null, leaving the encoding decisions to the native finder.
     S = CPDDoc_CreateWordFinder(document.PDFDoc.S, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, algorithmVersion, options, IntPtr.Zero);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
  }

  /// <summary>
  /// Private, so the Unicode mode can be reached only through CreateUnicode; loadSegments is always
  /// IntPtr.Zero from there.
  /// </summary>
  private ImGearPDFWordFinder(ImGearPDFDocument document, ImGearPDFWordFinderVersion algorithmVersion, ImGearPDFContextFlags options, IntPtr loadSegments)
  {
   try
   {
    S = CPDDoc_CreateWordFinderUCS(document.PDFDoc.S, algorithmVersion, options, loadSegments);
    // Set only after creation succeeds; if creation throws, AR throws and no finder is returned.
    isUnicode = true;
   }
   catch (Exception vException)
   {
    AR(vException);
   }
  }

  /// <summary>
  /// Creates a new PDWordFinder instance that loads text representation of document to words independent of document encoding.
  /// </summary>
  /// <param name="document">document to load text representation from</param>
  /// <param name="algorithmVersion">The word finding algorithm version that produces identical words to Acrobat^(R) Version 9.0 for Unicode mode</param>
  /// <param name="options">Words finding options used to load internal representation. Can be ORed combination of constants from the <see cref="ImGearPDFContextFlags"/> enumeration.</param>
  /// <returns>Instance of the <see cref="ImGearPDFWordFinder"/> class</returns>
  public static ImGearPDFWordFinder CreateUnicode(ImGearPDFDocument document, ImGearPDFWordFinderVersion algorithmVersion, ImGearPDFContextFlags options)
  {
   return new ImGearPDFWordFinder(document, algorithmVersion, options, IntPtr.Zero);
  }

  #endregion

  /// <summary>
  /// Clear internal dll buffer.
  /// </summary>
  internal override void HC()
  {
   CPDWordFinder_Delete(S);
  }

  #region Methods

  /// <summary>
  /// Loads text representation of specific page.
  /// </summary>
  /// <param name="pageNumber">Page number</param>
  /// <returns>words count</returns>
  public int AcquireWordList(int pageNumber)
  {
   int wordCount = 0;
   try
   {
    // Must be called before GetWord for the same page; the returned count is the valid index range
    // for GetWord.
    wordCount = CPDWordFinder_AcquireWordList(base.S, pageNumber);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
   return wordCount;
  }

  /// <summary>
  /// Frees internal representation of page.
  /// </summary>
  /// <param name="pageNumber">Page number</param>
  public void ReleaseWordList(int pageNumber)
  {
   try
   {
    // Pair this with each AcquireWordList so the page's native word data is freed.
    CPDWordFinder_ReleaseWordList(base.S, pageNumber);
   }
   catch (Exception vException)
   {
    AR(vException);
   }
  }

  /// <summary>
  /// Returns specified word.
  /// </summary>
  /// <param name="options">Words finding options used to load internal representation. Can be ORed combination of constants from the <see cref="ImGearPDFContextFlags"/> enumeration. Except the <i>ProcessStyles</i> option.</param>
  /// <param name="index">Word index on the page</param>
  /// <returns>Instance of the <see cref="ImGearPDFWord"/> class</returns>
  public ImGearPDFWord GetWord(ImGearPDFContextFlags options, int index)
  {
    ImGearPDFWord word = null;
    try
    {
		// A zero pointer gives null rather than an exception, so callers must check for null.
		IntPtr ptr = CPDWordFinder_GetWord(base.S, options, index);
		if (ptr != IntPtr.Zero)
		{
			// The word inherits this finder's Unicode mode, which decides how its String property
			// decodes.
			word = new ImGearPDFWord(ptr, isUnicode);
		}
    }
    catch (Exception vException)
    {
    AR(vException);
    }
    return word;
  }
  #endregion // Methods

  #endregion // Public Members
 }
}
