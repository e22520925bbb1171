/*
 * Wraps a native image extractor whose handle is created in the constructor. FindImages resolves a
 * page, runs extraction on it, then reads the extracted count and wraps each native image handle
 * in an ImGearPDEImage. HC deletes the extractor when the object is disposed.
 */
using A;
using ImageGear.Core;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The ImGearPDFImageFinder class locates and gets PDE images within a document.
 /// </summary>
 public sealed class ImGearPDFImageFinder: ImGearPDFObject
 {
  #region Constructor /Destructor

  /// <summary>
  /// The constructor
  /// </summary>
  public ImGearPDFImageFinder()
  {
   S = CPDEImageExtractor_Create();
  }

  /// <summary>
  /// The finalizer calls the public Dispose.
  /// </summary>
  ~ImGearPDFImageFinder()
  {
   Dispose();
  }

  #endregion

  #region Internal Members

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDEImageExtractor_Create")]
  private static extern IntPtr CPDEImageExtractor_Create();

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDEImageExtractor_ExtractImagesFromPage")]
  private static extern void CPDEImageExtractor_ExtractImagesFromPage(IntPtr S, IntPtr C);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDEImageExtractor_GetExtractedImagesCount")]
  private static extern UInt32 CPDEImageExtractor_GetExtractedImagesCount(IntPtr S);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDEImageExtractor_GetExtractedImage")]
  private static extern IntPtr CPDEImageExtractor_GetExtractedImage(IntPtr S, UInt32 index);

  [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDEImageExtractor_Delete")]
  private static extern void CPDEImageExtractor_Delete(IntPtr S);

  internal override void HC()
  {
   CPDEImageExtractor_Delete(S);
  }

  #endregion

  #region Public Members

  #region Methods

  /// <summary>
  /// Finds image extractors for a document.
  /// </summary>
  /// <param name="document">the specified document</param>
  /// <param name="pageIndex">the page</param>
  /// <returns> Array of PDE image extractors.</returns>
  public IList<ImGearPDEImage> FindImages(ImGearPDFDocument document, int pageIndex)
  {
   if (document == null)
   {
    // Only the document is checked here; an out-of-range pageIndex is left to the Pages indexer.
    throw new ArgumentNullException(BVC.B(436));
   }
   // If the page is not an ImGearPDFPage, the "as" cast yields null, and the overload then throws
   // ArgumentNullException.
   return FindImages(document.Pages[pageIndex] as ImGearPDFPage);
	}

	public IList<ImGearPDEImage> FindImages(ImGearPDFPage page)
  {
   if (page == null)
   {
    throw new ArgumentNullException(BVC.B(453));
   }
	 // The list exists before extraction, so a page with no images returns an empty list.
	 IList<ImGearPDEImage> images = new List<ImGearPDEImage>();
   // Extraction runs outside the try, so its exceptions propagate directly instead of going
   // through AR.
   CPDEImageExtractor_ExtractImagesFromPage(base.S, page.TC.S);
   try
   {
		 // The count is unsigned, so the loop index is uint; zero skips the loop.
		 var n = CPDEImageExtractor_GetExtractedImagesCount(base.S);
		 for(uint i = 0; i < n; i++)
		 {
      IntPtr image = CPDEImageExtractor_GetExtractedImage(base.S, i);
			 images.Add(new ImGearPDEImage(image));
		 }
   }
   catch (Exception exception)
   {
    AR(exception);
   }
   return images;
	}
	#endregion // Methods

  #endregion //Public Members
 }
}
