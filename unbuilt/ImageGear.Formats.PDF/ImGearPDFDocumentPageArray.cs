using System;
using System.Collections;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// Summary description for ImGearPDFDocumentPageArray.
	/// </summary>
	/// <remarks><para>Represents a ImGearPDFDocumentPageArray object that is derived from ImGearDocumentPageArray object. </para></remarks>
  public sealed class ImGearPDFDocumentPageArray : ImageGear.Core.ImGearDocumentPageArray, IList, ICollection, IEnumerable, IDisposable
	{
		/// <summary>
		/// Makes Dispose run its work once, whether called directly or from the finalizer.
		/// </summary>
		private bool isAlreadyDispose;

		#region Constructors..

		/////////////////////////////////////////////
		// Constructor
		/////////////////////////////////////////////
		internal ImGearPDFDocumentPageArray() : base()
		{
			baseArray = new ArrayList();
		}

		/////////////////////////////////////////////
		// Constructor
		/////////////////////////////////////////////
		private ImGearPDFDocumentPageArray(ArrayList arrayList) : base()
		{
			// The list may already hold pages, so every stored page index is rebuilt from zero.
			baseArray = arrayList;
			UpdateIndex(0);
		}

		#endregion

		#region Properties..

		/////////////////////////////////////////////
		// Property 
		/////////////////////////////////////////////
		internal override IEnumerator PageEnumerator
		{
			get
			{
				return new ImGearPDFDocumentPageEnumerator(this);
			}
		}

		#endregion

		#region Disposable..
		
		/// <summary>
		/// Destructor.
		/// </summary>
		~ImGearPDFDocumentPageArray() 
		{                
			// From the finalizer the page objects may already be finalized, so only the slots are
			// cleared.
			Dispose(false);
		}
 
		/// <summary>
		/// Clean managed and unmanaged resources.
		/// </summary>
		public void Dispose() 
		{		
			Dispose(true);      
			GC.SuppressFinalize(this);  
		}  
		
		/// <summary>
		/// Clean managed and unmanaged resources.
		/// </summary>
		/// <param name="isDisposing">TRUE to clean managed resources, FALSE otherwise.</param>
		private void Dispose(bool isDisposing) 
		{				
			if(!isAlreadyDispose)
			{				
				// clean managed resources
				if(isDisposing)
				{
					// Pages are disposed only on an explicit Dispose, never from the finalizer.
					for(int i = 0; i < this.Count; i ++)
					{
						if(base[i] != null && base[i] is ImGearPDFPage)
							((ImGearPDFPage)base[i]).Dispose();
					}
				}				
        // Slots are cleared in both paths, so later reads through the indexer would reload pages
        // from the document.
        for (int i = 0; i < this.Count; i ++)
        {
          base[i] = null;
        }
        // mark resources as clean
				isAlreadyDispose = true;			
			}		
		}

		#endregion

		#region Private methods..

		/// <summary>
		/// Keeps each loaded page's stored index equal to its slot from startIndex on. Empty slots
		/// are skipped because those pages are not loaded yet. A negative or too-large start does
		/// nothing.
		/// </summary>
		private void UpdateIndex(int startIndex)
		{
			if (startIndex >= 0)
			{
				if (startIndex < this.Count)
				{
					for (int i = startIndex; i < this.Count; i++)
					{
						if (base[i] != null)
						{
							if (base[i] is ImGearPDFPage)
							{
								((ImGearPDFPage)(base[i])).pageImpl.index = i;
							} 
						}
					}
				}
			}
		}

		#endregion

		#region internal Methods..

    /// <summary>
    /// Adds to the list only, with no change to the underlying document or to ActualCount.
    /// </summary>
    internal int InternalAdd(ImageGear.Core.ImGearPage page)
    {
      int index;

      index = base.Add(page);

      UpdateIndex(this.Count - 1);

      return index;
    }

    /// <summary>
    /// Inserts into the list only; pages from the insert point on are reindexed because they all
    /// shift by one.
    /// </summary>
    internal void InternalInsert(int index, ImageGear.Core.ImGearPage page)
    {
      base.Insert(index, page);
      UpdateIndex(index);
    }

		#endregion

		#region Public methods..

    /////////////////////////////////////////////
    // public header methods
    /////////////////////////////////////////////
		/// <summary>
		/// Adds an System.Object to the ImGearPDFDocumentPageArray object.
		/// </summary>
		/// <param name="page">The ImGearPage object to be added to the end of the ImGearPDFDocumentPageArray.</param>
		/// <returns>The index of the ImGearPage object added to the ImGearPDFDocumentPageArray.</returns>
    public override int Add(ImageGear.Core.ImGearPage page)
    {
      // The PDF filter settings are read before the null check, so they are fetched even when
      // nothing is added.
      ImGearPDFTextEncoding textEncoding = (ImGearPDFTextEncoding)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.TextEncoding).Value;
      bool optimizeColorSpaces = (bool)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.OptimizeColorSpaces).Value;
      int jpegQuality = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.JPEGQuality).Value;
      int resolution = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.DocActualResolution).Value;
      ImGearCompressions bCompr = (ImGearCompressions)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.BilevelImagesCompression).Value;

      int index = -1;
      // A null page is ignored and -1 is returned.
      if (page != null)
      {
        ImGearPDFDocument doc = (ImGearPDFDocument)this.parentDocument;
        // Called before the underlying document is changed.
        doc.CheckChanges();

        IMGPDFDocument pdfDoc = doc.PDFDoc;

        if (page is ImGearPDFPage)
        {
          IMGPDFPage pdfPage = ((ImGearPDFPage)page).pageImpl;

          // -2 is passed as the position for an add at the end, unlike Insert, which passes the
          // list index.
          pdfDoc.AddPage(-2, pdfPage);
        }
        else if (page is ImageGear.Core.ImGearVectorPage)
        {
          // Vector pages that are not PDF pages are refused.
          ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.InvalidParameter);
        }
        else
        {
          // Raster pages are converted using the PDF filter settings read above.
          pdfDoc.AddPage(-2, page, bCompr, textEncoding, optimizeColorSpaces, jpegQuality, resolution, ImageGear.Core.ImGearColorSpaceIDs.Undefined);
        }

        // The list is updated only after the document accepts the page, so a failed add leaves
        // both unchanged.
        index = base.Add(page);
        UpdateIndex(index);

        // ActualCount follows every page added or removed here.
        doc.ActualCount += 1;
      }
      return index;
    }

    int IList.Add(object page)
    {
      return Add((ImageGear.Core.ImGearPage)page);
    }

    /// <summary>
    /// Removes all items from the ImGearPDFDocumentPageArray object.
    /// </summary>
    public override void Clear()
    {
      ImGearPDFDocument doc = (ImGearPDFDocument)this.parentDocument;
      doc.CheckChanges();

      // The count is taken once; RemoveAt(0) then runs that many times, and each call shifts the
      // rest down.
      int countPage = doc.Pages.Count;
      for (int i = 0; i < countPage; i++)
        RemoveAt(0);

      base.Clear();
    }

    public override void CopyTo(System.Array array, int index)
    {
      base.CopyTo (array, index);
    }

    /// <summary>
    /// Inserts a page into the ImGearPDFDocumentPageArray object at the specified index. 
    /// </summary>
    /// <param name="index">The zero-based index at which the page should be inserted.</param>
    /// <param name="page">The ImGearPage to insert. The value can be null.</param>
    public override void Insert(int index, ImageGear.Core.ImGearPage page)
    {
      ImGearPDFTextEncoding textEncoding = (ImGearPDFTextEncoding)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.TextEncoding).Value;
      bool optimizeColorSpaces = (bool)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.OptimizeColorSpaces).Value;
      int jpegQuality = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.JPEGQuality).Value;
      int resolution = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.DocActualResolution).Value;
      ImGearCompressions bCompr = (ImGearCompressions)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(ImGearPDFParameters.BilevelImagesCompression).Value;

      // A null page is silently ignored, although the doc comment allows null.
      if (page != null)
      {
        ImGearPDFDocument doc = (ImGearPDFDocument)this.parentDocument;
        doc.CheckChanges();

        IMGPDFDocument pdfDoc = doc.PDFDoc;
        if (page is ImGearPDFPage)
        {
          IMGPDFPage pdfPage = ((ImGearPDFPage)page).pageImpl;

          // The document position is the list index offset by ActualStart, so both stay in the same order.
          pdfDoc.AddPage(doc.ActualStart + index, pdfPage);
        }
        else if (page is ImageGear.Core.ImGearVectorPage)
        {
          ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.InvalidParameter);
        }
        else
        {
          pdfDoc.AddPage(doc.ActualStart + index, page, bCompr, textEncoding, optimizeColorSpaces, jpegQuality, resolution, ImageGear.Core.ImGearColorSpaceIDs.Undefined);
        }

        base.Insert(index, page);
        UpdateIndex(index);

        doc.ActualCount += 1;
      }
    }

    void IList.Insert(int index, object page)
    {
      Insert(index, (ImageGear.Core.ImGearPage)page);
    }

    /// <summary>
    /// Removes the ImGearPage from the ImGearPDFDocumentPageArray object at the specified index.
    /// </summary>
    /// <param name="index">The zero-based index of the item to remove.</param>
    public override void RemoveAt(int index)
    {
      // Checked first so nothing is disposed or removed for a bad index.
      if (index < 0 || index >= this.Count)
        ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.SetPageNumIsOutOfRange);

      ImGearPDFDocument doc = (ImGearPDFDocument)this.parentDocument;
      doc.CheckChanges();

      // The page is disposed before it is removed, so its object is no longer usable afterwards.
      if (base[index] != null && base[index] is ImGearPDFPage)
        ((ImGearPDFPage)base[index]).Dispose();

      // The document loses the page at ActualStart plus the index and the list loses the index,
      // keeping positions aligned; later pages are then reindexed.
      doc.PDFDoc.RemovePage(doc.ActualStart + index, 1);
      base.RemoveAt(index);
      UpdateIndex(index);

      doc.ActualCount -= 1;
    }

    /// <summary>
    /// Removes the first occurrence of a page from the ImGearPDFDocumentPageArray object.
    /// </summary>
    /// <param name="value">The ImGearPage to remove from the ImGearPDFDocumentPageArray.</param>
    public override void Remove(ImageGear.Core.ImGearPage value)
    {
      int index = this.IndexOf(value);
      if (index >= 0)
      {
        this.RemoveAt(index);
      }
    }

    void IList.Remove(object page)
    {
      Remove((ImageGear.Core.ImGearPage)page);
    }

    #endregion

		#region Override Methods

    /// <summary>
    /// Gets the ImGearPage at the specified index.
    /// </summary>
    /// <value>The ImGearPage to get or set.</value>
    public override ImageGear.Core.ImGearPage this[int index]
    {
      get
      {
        // Pages load on first access. Page 2 with ActualStart 5 loads document page 7.
        if (base[index] == null)
        {
          ImGearPDFDocument thisDoc = (ImGearPDFDocument)this.parentDocument;
          IMGPDFDocument pdfDoc = thisDoc.PDFDoc;
          base[index] = new ImGearPDFPage(pdfDoc.pdfPage(thisDoc.ActualStart + index), ((ImageGear.Core.ImGearMetadataNode)thisDoc.Metadata).Format);
        }
        return base[index];
      }
      set
      {
        // Setting is a remove then insert, so a null value only removes the page and the list gets
        // one shorter.
        this.RemoveAt(index);
        this.Insert(index, value);
      }
    }

    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (ImageGear.Core.ImGearPage)value;
      }
    }
		#endregion
	}
}
