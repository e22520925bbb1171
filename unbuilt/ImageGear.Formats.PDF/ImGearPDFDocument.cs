using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Globalization;

using ImageGear.Core;
using ImageGear.Formats.PDF.Signatures;
using ImageGear.Formats.PDF.Forms;
using ImageGear.Formats.PDF.ToSVG;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// Represents a PDF document.
	/// </summary>
	/// <remarks>
	/// This class is inherited from the <see cref="ImGearDocument"/> class.
	/// </remarks>
	public sealed class ImGearPDFDocument: ImGearDocument, ICloneable
	{
		/// <summary>
		/// Represents a user defined authorization callback that lets the user supply the proper password
		/// in order to have authorization to perform the requested operation.
		/// </summary>
		public delegate bool ImGearAuthProc(ImGearPDFDocument document, object authorizationData);

		/// <summary>
		/// Instantiates an empty, new PDF document with zero pages.
		/// </summary>
		public ImGearPDFDocument()
		{
			// The core is created first and told its owner, because the metadata reload below
			// reads the root dictionary through PDFDoc.
			PDFDoc = PDFDocumentCore.Create();
			PDFDoc.Owner = this;

			m_Metadata = new ImGearMetadataHead(ImGearMetadataFormats.PDF);
			// The metadata head always gets a PDF tree child, even when no XMP is found, so later
			// code can cast Child to ImGearMetadataTree without a null check.
			m_Metadata.Child = new ImGearMetadataTree(ImGearMetadataFormats.PDF, 13);
			ImGearMetadataNode xmpNode = ReloadMetadata();
			if (null != xmpNode)
			{
				// The XMP tree becomes child 0 of the metadata tree. WriteMetadata later
				// serializes exactly Children[0].
				int childIndex = ((ImGearMetadataTree)m_Metadata.Child).Children.Add(xmpNode);

				DocInfoMetadataSync helperObject = new DocInfoMetadataSync(this);
				// A new document first clears this info key, then sets the producer, and only then
				// syncs the info entries into the XMP. Update runs last so it sees both changes.
				helperObject.SetValue(StringTable.Get(11118), string.Empty);

				// SetInfo does not run here, so producerSetExplicitly is still false and the
				// assembly product name is written.
				UpdateMetadataProducer();
				helperObject.Update();
			}
			m_Pages = new ImGearPDFDocumentPageArray();
			((ImGearPDFDocumentPageArray)m_Pages).OwnerDocument = this;
			// A Form object is created only when the core already has a form. Otherwise Form stays
			// null until CreateForm is called.
			if (Form.IsFormPresent(PDFDoc))
				Form = new Form(this, false);
			// Signatures
			this.Signatures = new SignaturesList(this);
		}

		/// <summary>
		/// Wraps a core document that is already loaded. XMP is read only when LoadMetadata is in
		/// the options. Unlike the public constructor, this one never rewrites the producer, so a
		/// loaded file keeps its own until a save.
		/// </summary>
		internal ImGearPDFDocument(PDFDocumentCore data, PDFLoadOptions options)
		{
			PDFDoc = data;
			PDFDoc.Owner = this;

			m_Metadata = new ImGearMetadataHead(ImGearMetadataFormats.PDF);
			m_Metadata.Child = new ImGearMetadataTree(ImGearMetadataFormats.PDF, 13);
			if ((options & PDFLoadOptions.LoadMetadata) != 0)
			{
				ImGearMetadataNode xmpNode = ReloadMetadata();
				if (null != xmpNode)
				{
					int childIndex = ((ImGearMetadataTree)m_Metadata.Child).Children.Add(xmpNode);

					DocInfoMetadataSync helperObject = new DocInfoMetadataSync(this);
					// This only syncs the existing info entries into the loaded XMP. No info value
					// is changed here.
					helperObject.Update();
				}
			}
			m_Pages = new ImGearPDFDocumentPageArray();
			((ImGearPDFDocumentPageArray)m_Pages).OwnerDocument = this;
			if (Form.IsFormPresent(PDFDoc))
				Form = new Form(this, false);
			// Signatures
			this.Signatures = new SignaturesList(this);
		}

		/// <summary>
		/// Creates an ImGearPDFDocument filled with existing 
		/// information from the other ImGearDocument.
		/// This constructor is used internally in the Clone method.
		/// </summary>
		/// <param name="dataPDF">PDFDoc is taken from here.</param>
		/// <param name="m_metadataCopy">Metadata is taken from here.</param>
		/// <param name="m_pagesCopy">ImGearPDFDocumentPageArray is taken from here.</param>
		private ImGearPDFDocument(PDFDocumentCore dataPDF, ImGearMetadataHead m_metadataCopy, ImGearPDFDocumentPageArray m_pagesCopy)
		{
			// Used only by Clone. Owner is not set on the core here, and neither Form nor
			// Signatures is created, so both stay null on a clone.
			PDFDoc = dataPDF;
			// This has to be exactly this way: firstly set Metadata, and then Pages. Because ImGearPDFDocumentPageArray.OnSet uses Metadata.
			m_Metadata = m_metadataCopy;
			m_Pages = m_pagesCopy;

			((ImGearPDFDocumentPageArray)m_Pages).OwnerDocument = this;

			// A clone always exposes its whole core document, starting at page 0.
			ActualStart = 0;
			ActualCount = dataPDF.PageCount;
		}

		#region Fields

		/// <summary>
		/// These sentinels are passed straight to the core. AllPages is a page count meaning every
		/// page. AfterLastPage and BeforeFirstPage are insertion positions meaning append and
		/// prepend.
		/// </summary>
		private const int AllPages = -3;
		private const int AfterLastPage = -2;
		private const int BeforeFirstPage = -1;

		/// <summary>
		/// This atom is built once on first use and then shared by every instance.
		/// </summary>
		private static volatile ImGearPDFAtom xmpMetadataKey = null;
		/// <summary>
		/// Once SetInfo has written the producer key, UpdateMetadataProducer stops overwriting it
		/// with the assembly product name.
		/// </summary>
		private bool producerSetExplicitly;

		private PDFDocumentCore pdfDoc;
		private int actualCount;
		/// <summary>
		/// This is the index in PDFDoc of the first page this object exposes. Page indices from
		/// callers are shifted by it in Print and ExtractText.
		/// </summary>
		private int actualStart;
		private Form formEngine;
		private IList<Signature> signatures;

		//Callback fields
		internal static ImGearAuthProc OnAuthorization = null;
		internal static object RegisteredUserData = null;

		/// <summary>
		/// XMP container names. Only string leaves directly under one of these containers are
		/// processed by StripMetadataMarker.
		/// </summary>
		private static string[] markedContainerNames = new string[] { StringTable.Get(11578), StringTable.Get(11607), StringTable.Get(11636) };

		#endregion

		#region Properties

		internal PDFDocumentCore PDFDoc
		{
			get
			{
				return pdfDoc;
			}
			set
			{
				pdfDoc = value;
			}
		}

		internal int ActualCount
		{
			get
			{
				return actualCount;
			}
			set
			{
				actualCount = value;
			}
		}

		internal int ActualStart
		{
			get
			{
				return actualStart;
			}
			set
			{
				actualStart = value;
			}
		}

		/// <summary>
		/// Gets the PDF document pages collection.        
		/// </summary>
		/// <remarks>
		/// It returns a reference to the <see cref="ImGearDocumentPageArray"/> derived from <see cref="ImGearDocumentPageArray"/>.
		/// </remarks>
		public override ImGearDocumentPageArray Pages
		{
			get
			{
				return m_Pages;
			}
		}

		/// <summary>
		/// Gets the number of Optional Context groups in the document associated with this ImGearPDFDocument object.
		/// </summary>
		public Int32 LayerCount
		{
			get
			{
				return PDFDoc.LayerCount;
			}
		}

		/// <summary>
		/// Gets or sets the document-level form associated with this ImGearPDFDocument object.
		/// </summary>
		/// <remarks>
		/// Only one form can be associated with each document.
		/// </remarks>
		public Form Form
		{
			get { return this.formEngine; }
			private set { this.formEngine = value; }
		}

		/// <summary>
		/// Gets a list of the signatures in this document.
		/// </summary>
		public IList<Signature> Signatures
		{
			get { return this.signatures; }
			private set { this.signatures = value; }
		}

		/// <summary>
		/// Gets the type of data in the XFA entry as specified in the catalog dictionary.
		/// This property is read-only for ImGearPDFDocument objects.
		/// </summary>
		/// <remarks>
		/// The PDF file format specification notes that "the PDF document’s Metadata must be updated when the XFA data has been
		/// changed if either or both of the (xdp or data) XFA packets are present.
		/// </remarks>
		public ImGearPDFXFAContentTypes XFAContentType
		{
			get
			{
				return PDFDoc.XFAContentType;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Releases resources for the ImGearPDFDocument object. 
		/// </summary>
		/// <param name="disposing">
		/// True by default.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Children are disposed only on the explicit path. The references are cleared either
			// way, and the base Dispose always runs, even if a child Dispose throws.
			try
			{
				if (!Disposed)
				{
					if (disposing)
					{
						if (null != m_Pages)
							((ImGearPDFDocumentPageArray)m_Pages).Dispose();

						if (null != PDFDoc)
							PDFDoc.Dispose();
					}

					m_Pages = null;
					PDFDoc = null;
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Returns the root of the document.
		/// </summary>
		/// <returns>
		/// The root of the document. ImGearPDFBasDict object is returned.
		/// Your application must call Dispose when it is finished using this ImGearPDFBasDict object.
		/// </returns>
		public ImGearPDFBasDict GetRoot()
		{
			return PDFDoc.GetRoot();
		}

		/// <summary>
		/// Returns the new bookmark (outline item).
		/// </summary>
		/// <returns>
		/// The Bookmark object.
		/// Your application must call Dispose when it is finished using this Bookmark object.
		/// </returns>
		public ImGearPDFBookmark GetBookmark()
		{
			return PDFDoc.GetBookmark();
		}

		/// <summary>
		/// Returns the current security data of the document.
		/// </summary>
		/// <remarks>
		/// Your application must call Dispose when it is finished using this ImGearPDFSecurityData object.
		/// </remarks>
		public ImGearPDFSecurityData GetSecurityData()
		{
			return PDFDoc.GetSecurityData();
		}

		/// <summary>
		/// Returns the security handler for changing security properties.
		/// </summary>
		/// <remarks>
		/// Your application must call Dispose when it is finished using this ImGearPDFAtom object.
		/// </remarks>
		public ImGearPDFAtom GetNewCryptHandler()
		{
			return PDFDoc.GetNewCryptHandler();
		}

		/// <summary>
		/// Returns the new security data.
		/// </summary>
		/// <remarks>
		/// Your application must call Dispose when it is finished using this ImGearPDFSecurityData object.
		/// </remarks>
		public ImGearPDFSecurityData GetNewSecurityData()
		{
			return PDFDoc.GetNewSecurityData();
		}

		/// <summary>
		/// Provides enumeration of parameters for the security handler.
		/// </summary>
		/// <returns>Enumerate security parameters.</returns>
		public ImGearPDFSecurityInfoFlags GetNewSecurityInfo()
		{
			return PDFDoc.GetNewSecurityInfo();
		}

		/// <summary>
		/// Sets a security handler for changing security properties.
		/// </summary>
		public void SetNewCryptHandler(ImGearPDFAtom securityHandlerName)
		{
			// A null handler name is replaced by a default-constructed atom, so the core never
			// receives null.
			if (null != securityHandlerName)
			{
				PDFDoc.SetNewCryptHandler(securityHandlerName);
			}
			else
			{
				PDFDoc.SetNewCryptHandler(new ImGearPDFAtom());
			}
		}

		/// <summary>
		/// Sets the new security data.
		/// </summary>
		public void SetNewSecurityData(ImGearPDFSecurityData securityData)
		{
			PDFDoc.SetNewSecurityData(securityData);
		}

		/// <summary>
		/// Returns the layer in this document at the specified index.
		/// </summary>
		/// <param name="index">Specifies the index of the desired layer in the range 0 to N, 
		/// where N is the value of the LayerCount property.</param>
		/// <returns>An ImGearPDFLayer object representing the layer at the specified index.</returns>
		/// <remarks>
		/// To find out how many layers the document contains, read the LayerCount property.
		/// Layer objects created using GetLayer must always be disposed before ImGearPDFDocument.
		/// </remarks>
		public ImGearPDFLayer GetLayer(Int32 index)
		{
			return PDFDoc.GetLayer(index);
		}

		/// <summary>
		/// Create new layer within this document.
		/// </summary>
		/// <param name="name">Name of new layer.</param>
		/// <returns>
		/// An ImGearPDFLayer object representing the newly created layer.
		/// The object must always be disposed of within the life of the ImGearPDFDocument.
		/// </returns>
		public ImGearPDFLayer CreateLayer(string name)
		{
			return PDFDoc.CreateLayer(name);
		}

		/// <summary>
		/// Remove optional content group from the document.
		/// </summary>
		/// <param name="layer">Existing optional content group.</param>
		public void RemoveLayer(ImGearPDFLayer layer)
		{
			PDFDoc.RemoveLayer(layer);
		}

		/// <summary>
		/// Create optional content membership dictionary for new or existing optional content groups.
		/// </summary>
		/// <param name="layers">Optional content groups.</param>
		/// <param name="visibilityPolicy">Policy for computing visibility state of content.</param>
		/// <returns>Returned object must be disposed of before ImGearPDFDocument object.</returns>
		public ImGearPDFDictionary CreateDictionary(ImGearPDFLayer[] layers, ImGearPDFOCMDVisPolicy visibilityPolicy)
		{
			return PDFDoc.CreateDictionary(layers, visibilityPolicy);
		}

		/// <summary>
		/// Inserts page in PDF document.
		/// </summary>
		///<param name="precedingIndex">Index of the page, after that to add the new page. </param>
		/// <param name="mediaBox">The bounding box of new page.</param>
		/// <returns>Newly created page</returns>
		public ImGearPDFPage CreateNewPage(int precedingIndex, ImGearPDFFixedRect mediaBox)
		{
			// The page constructor inserts itself into this document after precedingIndex.
			ImGearPDFPage newPage = new ImGearPDFPage(this, precedingIndex, mediaBox);

			return newPage;
		}

		/// <summary>
		/// Returns document information dictionary.
		/// </summary>
		/// <param name="key">
		/// Name of key.
		/// </param>
		/// <returns>
		/// String value of document information dictionary for appropriate key.
		/// </returns>
		public string GetInfo(string key)
		{
			// A value present in the XMP metadata wins over the raw info dictionary. The core is
			// read only when the metadata has no entry for the key.
			DocInfoMetadataSync helper = new DocInfoMetadataSync(this);
			string info = "";

			if (!helper.TryGetValue(key, out info))
				info = PDFDoc.DocInfo(key);

			return info;
		}

		/// <summary>
		/// Sets one key for information dictionary.
		/// </summary>
		/// <param name="key">
		/// Name of key.
		/// </param>
		/// <param name="value">
		/// Value of key.
		/// </param>
		public void SetInfo(string key, string value)
		{
			// Writing the producer key marks it as set by the caller, which stops later saves from
			// replacing it.
			if (key == StringTable.Get(11103))
				producerSetExplicitly = true;

			// The info dictionary is written before the XMP, so both hold the same value after the
			// call.
			PDFDoc.SetDocInfo(key, value);
			DocInfoMetadataSync helper = new DocInfoMetadataSync(this);
			helper.SetValue(key, value);
		}

		/// <summary>
		/// Inserts pages from given document to current document before preceding page.
		/// </summary>
		/// <param name="precedingIndex">Index of the page, after that to insert new pages. </param>
		/// <param name="document">Document from where to copy pages.</param>
		/// <param name="startPage">Index of first page to copy (in document <paramref name="document"/>).</param>
		/// <param name="pageCount">Number of pages to copy (in document <paramref name="document"/>).</param>
		/// <param name="options">Special options for new pages.</param>
		public void InsertPages(int precedingIndex, ImGearPDFDocument document, int startPage, int pageCount, ImGearPDFInsertFlags options)
		{
			// The core inserts first. The page array is then grown to match, one placeholder per
			// new page, and ActualCount is raised with it.
			PDFDoc.InsertPages(precedingIndex, document.PDFDoc, startPage, pageCount, (ushort)options);

			ImGearPDFDocumentPageArray pages = (ImGearPDFDocumentPageArray)Pages;
			// With AllPages, the number added is the source document's page count. For example,
			// inserting all pages of a 4-page document adds 4 entries.
			int newPagesCount = ((pageCount == AllPages) ? document.Pages.Count : pageCount);
			// AfterLastPage appends at the end of the array. Any other value inserts after that
			// index, so precedingIndex 2 places the first new page at index 3.
			int firstPageIndex = ((AfterLastPage == precedingIndex) ? pages.Count : precedingIndex + 1);
			for (int i = 0; i < newPagesCount; ++i)
			{
				pages.OnInsert(firstPageIndex + i, null);
				++ActualCount;
			}
		}

		/// <summary>
		/// True when the request covers the whole core document: AllPages, a range from 0 with the
		/// full count, or any count of zero or less. For example, with 10 pages, (0, 10) and (5, 0)
		/// are whole saves and (0, 5) is not.
		/// </summary>
		private bool CheckWholeDocumentSave(int pageCount, int startPage)
		{
			if (AllPages == pageCount ||
				((0 == startPage) && (pageCount == PDFDoc.PageCount)))
				return true;
			return pageCount <= 0 ? true : false;
		}

		/// <summary>
		/// Saves PDF document in a stream.
		/// </summary>
		/// <param name="format">Format of saving PDF document. It is one of <see cref="ImGearSavingFormats"/>.</param>
		/// <param name="startPageInStream">
		/// First page that is written in the saved document.
		/// </param>
		/// <param name="startPage">Index of first page to save (in current document). </param>
		/// <param name="pageCount">Count of pages to save (in <paramref name="stream"/>).</param>
		/// <param name="saveMode"><paramref name="startPageInStream"/> saving behavior. This is a member of <see cref="ImageGear.Formats.ImGearSavingModes"/>.</param>
		/// <param name="stream">Stream where PDF document should be saved. This stream must be writable.</param>
		/// <remarks>
		/// If you specify <b>ImGearSavingFormats.NONE</b>, the format is discovered 
		/// from the extension of the file name when the stream is a file stream. 
		/// If it cannot discover the format it raises an exception. 
		/// </remarks>
		public void Save(Stream stream, ImGearSavingFormats format, int startPageInStream, int startPage, int pageCount, ImGearSavingModes saveMode)
		{
			// The quota is charged only after the save returns, so a failed save charges nothing.
			SavePagesCore(stream, format, startPageInStream, startPage, pageCount, saveMode);

			int pagesUse = Page_Range(Pages.Count, startPage, pageCount);
			ImGearLicense.CheckUsedPercentQuota(ImGearLicenseFeature.FormatsNotRaster, pagesUse);
		}
		/// <summary>
		/// Clamps a save request to the number of pages it actually writes, for the license quota.
		/// The result is never below 1. Examples with 10 pages: (8, 5) gives 2, (12, 3) restarts at
		/// 0 and gives 3, and (3, 0) gives all 10.
		/// </summary>
		private int Page_Range(int pagesDoc, int startPage, int pageCount)
		{
			//Handle start_page/count cases
			if (startPage < 0 || startPage >= pagesDoc || pageCount <= 0)
				startPage = 0;

			if (pageCount <= 0 || pageCount > pagesDoc)
				pageCount = pagesDoc;

			int pagesToLoad = pageCount;
			if ((startPage + pageCount) > pagesDoc)
				pagesToLoad = pagesDoc - startPage;

			if (pagesToLoad < 1)
				pagesToLoad = 1;
			return pagesToLoad;
		}
		internal void SavePagesCore(Stream stream, ImGearSavingFormats format, int startPageInStream, int startPage, int pageCount, ImGearSavingModes saveMode)
		{
			// Checked here so a read-only caller stream fails at once. The private SavePages also
			// accepts read-only file streams, which it saves by file name instead.
			if (!stream.CanWrite)
				ImGearException.ThrowError(ImGearErrorCodes.InvalidParameter, StringTable.Get(19413), 0, 0);

			SavePages(stream, format, startPageInStream, startPage, pageCount, saveMode);
		}
		private void SavePages(Stream stream, ImGearSavingFormats format, int startPageInStream, int startPage, int pageCount, ImGearSavingModes saveMode)
		{
			// Parameters for both PDF and PostScript are read up front because the output format
			// may only be known after the extension check below.
			ImGearLicense.CheckExpired(true);

			bool saveAsDoc = true;
			using (DataStream doc = DataStream.Create(stream))
			{
				string pdfLoadParameter = (string)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(667)).Value;
				ImGearPDFSaveFlags saveFlags = (ImGearPDFSaveFlags)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(19476)).Value;
				int jpegQuality = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(19495)).Value;
				int jbigQuality = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(19514)).Value;
				ImGearPSType psType = ImGearPSType.POSTSCRIPT;
				ImGearPSLevel psLevel = ImGearPSLevel.LEVEL_1;
				ImGearPDFTextEncoding psTextEncoding = ImGearPDFTextEncoding.NONE;
				// These defaults apply only when the PS filter is not registered. Get throws in
				// that case, and the empty catch keeps these values.
				int psCornerX = 255;
				int psCornerY = 255;
				string psFontDir = "";
				bool psAppendingFonts = true;
				IImGearFormat format2 = null;

				try
				{
					format2 = ImGearFileFormats.Filters.Get(ImGearFormats.PS);
				}
				catch (ImGearException)
				{
				}

				if (null != format2)
				{
					psType = (ImGearPSType)format2.Parameters.GetByName(StringTable.Get(2303)).Value;
					psLevel = (ImGearPSLevel)format2.Parameters.GetByName(StringTable.Get(19533)).Value;
					psTextEncoding = (ImGearPDFTextEncoding)format2.Parameters.GetByName(StringTable.Get(19544)).Value;
					psCornerX = (int)format2.Parameters.GetByName(StringTable.Get(684)).Value;
					psCornerY = (int)format2.Parameters.GetByName(StringTable.Get(695)).Value;
					psFontDir = (string)format2.Parameters.GetByName(StringTable.Get(708)).Value;
					psAppendingFonts = (bool)format2.Parameters.GetByName(StringTable.Get(737)).Value;
				}

				PDFDocumentCore targetDoc = null;
				PDFDocumentCore tempDoc = null;

				PDFSaveMode fileSaveMode = PDFSaveMode.Overwrite;

				// Pages are going to be save, before 'saving PDF document' we save a metadata!
				// It is necessary if the application use a metadata for creating a thumbnails.
				WriteMetadata(m_Metadata);

				#region saveMode switch
				switch (saveMode)
				{

					case ImGearSavingModes.OVERWRITE:
						// A whole-document overwrite saves PDFDoc itself. A partial overwrite
						// saves a temporary document that holds only the requested pages.
						if (CheckWholeDocumentSave(pageCount, startPage))
						{
							targetDoc = PDFDoc;
						}
						else
						{
							tempDoc = PDFDocumentCore.Create();
							PDFDoc.Clone(tempDoc);
							tempDoc.InsertPages(BeforeFirstPage, PDFDoc, startPage, pageCount, 0);
							targetDoc = tempDoc;
						}
						break;

					default:
						{
							// Append, insert and page-replace modes read the existing content of
							// the stream and merge pages into it. If the stream holds neither PDF
							// nor PS, a clone of this document becomes the target.
							ImGearMetadataFormats metadataType = ImGearPDF.ImGearMetadataFormat_DOC(doc);
							switch (metadataType)
							{
								case ImGearMetadataFormats.PDF:
									{
										tempDoc = PDFDocumentCore.OpenPDF(doc, pdfLoadParameter);
										targetDoc = tempDoc;
									}
									break;
								case ImGearMetadataFormats.PS:
									{
										tempDoc = PDFDocumentCore.OpenPS(doc, psCornerX, psCornerY, psFontDir, psAppendingFonts);
										targetDoc = tempDoc;
									}
									break;
							}

							if (null == targetDoc)
							{
								tempDoc = PDFDocumentCore.Create();
								PDFDoc.Clone(tempDoc);
								targetDoc = tempDoc;
							}

							// A whole-document request is turned into an explicit range from 0 to
							// the full page count, because InsertPages and ReplacePages below need
							// a real range.
							if (CheckWholeDocumentSave(pageCount, startPage))
							{
								startPage = 0;
								pageCount = PDFDoc.PageCount;
							}

							switch (saveMode)
							{
								case ImGearSavingModes.APPEND:
									// Append ignores the caller's position and always adds after
									// the last page.
									startPageInStream = AfterLastPage;
									targetDoc.InsertPages(startPageInStream, PDFDoc, startPage, pageCount, 0);
									fileSaveMode = PDFSaveMode.Append;
									break;
								case ImGearSavingModes.INSERT:
									targetDoc.InsertPages(startPageInStream, PDFDoc, startPage, pageCount, 0);
									fileSaveMode = PDFSaveMode.Insert;
									break;

								case ImGearSavingModes.OVERWRITE_PAGE:
									targetDoc.ReplacePages(startPageInStream, PDFDoc, startPage, pageCount, true);
									fileSaveMode = PDFSaveMode.ReplacePages;
									break;

								default:
									break;
							}
						}
						break;
				}// END 'saveMode' switch
				#endregion
				// With NONE, the format comes from the file extension. Only PDF and PS are
				// accepted. A non-file stream, or a file with no extension after the dot, cannot
				// be resolved.
				if (format == ImGearSavingFormats.NONE)
				{
					ImGearFormats detectedFormat = ImGearFormats.NONE;
					if (doc.Stream is FileStream)
					{
						// Determine a type of format via a extension of file.
						string streamName = ((FileStream)doc.Stream).Name;
						int dotIndex = streamName.LastIndexOf(StringTable.Get(4053));
						if (dotIndex >= 0)
						{
							if (dotIndex < streamName.Length - 1)
							{
								//in lower case saved extention
								string udx = streamName.Substring(dotIndex + 1, streamName.Length - dotIndex - 1).ToLower();
								foreach (FormatFilter formatObject in ImGearFileFormats.Filters)
								{
									foreach (string formatExtension in ((IImGearFormat)formatObject).DefaultExtension.ToLower().Split(';'))
									{
										// A filter matches when one of its extensions equals
										// the file's extension, compared in lower case. For
										// example, "pdf" matches an extension list of "pdf;ps".
										if (formatExtension == udx)
										{
											detectedFormat = ((IImGearFormat)formatObject).ID;
											break;
										}
										if (detectedFormat != ImGearFormats.NONE)
											break;
									}
									if (detectedFormat != ImGearFormats.NONE)
										break;
								}

								// PS format 
								if (detectedFormat == ImGearFormats.PS)
								{
									format = ImGearSavingFormats.PS;
								}
								// PDF format 
								else if (detectedFormat == ImGearFormats.PDF)
								{
									format = ImGearSavingFormats.PDF;
								}
								else
									ImGearException.ThrowError(ImGearErrorCodes.FormatNotSupported, StringTable.Get(19569) + udx + StringTable.Get(4053));
							}
						}
					}
					else
						ImGearException.ThrowError(ImGearErrorCodes.FormatNotSupported, StringTable.Get(19668));
				}// if (format == ImGearSavingFormats.NONE)

				// A writable stream receives the bytes directly. A read-only stream is taken to be
				// an existing file, which is closed and then written by name using fileSaveMode,
				// so the core can update the file in place.
				if (doc.Stream.CanWrite)
				{
					doc.BeginWrite();
					if (format == ImGearSavingFormats.PDF || format == ImGearSavingFormats.CONVERT_PDF)
					{
						targetDoc.SavePDF(saveFlags, jpegQuality, jbigQuality, doc);

					}
					else if (ImGearSavingFormats.PS == format || ImGearSavingFormats.CONVERT_PS == format)
					{
						targetDoc.SavePS(psType, psLevel, psTextEncoding, doc);
					}
					else
					{
						throw new Exception(StringTable.Get(19761));
					}
				}// if (doc.Stream.CanWrite)
				else
				{
					// The file name must be read before the stream is closed. After this point
					// neither doc nor stream may be used, and saveAsDoc stops the cleanup below
					// from touching them.
					string fileName = ((FileStream)doc.Stream).Name;
					doc.Dispose();
					stream.Close();
					saveAsDoc = false;
					if (format == ImGearSavingFormats.PDF || format == ImGearSavingFormats.CONVERT_PDF)
					{
						targetDoc.SavePDF(fileSaveMode, saveFlags, jpegQuality, jbigQuality, fileName);
					}
					else if (ImGearSavingFormats.PS == format || ImGearSavingFormats.CONVERT_PS == format)
					{
						targetDoc.SavePS(psType, psLevel, psTextEncoding, fileName);
					}
					else
					{
						throw new Exception(StringTable.Get(19761));
					}
				}

				// Only the temporary document is disposed. targetDoc may be PDFDoc, which must
				// stay alive.
				if (tempDoc != null)
					tempDoc.Dispose();

				if (saveAsDoc)
				{
					doc.EndWrite();
					doc.Dispose();
				}
			}

			// After saving, the metadata tree is rebuilt from the core's producer XMP, so the
			// in-memory tree matches what was written.
			FlushMetadata();

			if (saveAsDoc)
				stream.Flush();
		}

		private void SaveCompressed_Imp(Stream stream)
		{
			SaveCompressed_Imp(stream, new ImGearCompressOptions());
		}
		/// <summary>
		/// Same stream handling as SavePages: a writable stream is written directly, and a
		/// read-only file stream is closed and saved in place by name. Compressed saves always
		/// cover the whole document.
		/// </summary>
		private void SaveCompressed_Imp(Stream stream, ImGearCompressOptions compressOptions)
		{
			ImGearLicense.CheckExpired(true);

			LicenseValidator.Instance.ThrowNotLicensedException(ImGearLicenseFeature.FormatsIPD, StringTable.Get(19790));

			using (DataStream doc = DataStream.Create(stream))
			{
				string pdfLoadParameter = (string)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(667)).Value;
				ImGearPDFSaveFlags saveFlags = (ImGearPDFSaveFlags)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(19476)).Value;
				int jpegQuality = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(19495)).Value;
				int jbigQuality = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(StringTable.Get(19514)).Value;

				// The print permission of the document is passed to the compressor as
				// allowDoubleEncoding.
				bool allowDoubleEncoding = PDFDoc.GetPrintAllowed();

				// Pages are going to be save, before 'saving PDF document' we save a metadata!
				// It is necessary if the application use a metadata for creating a thumbnails.
				WriteMetadata(m_Metadata);

				if (doc.Stream.CanWrite)
				{
					doc.BeginWrite();
					PDFDoc.SavePDFCompressed(saveFlags, jpegQuality, jbigQuality, doc, compressOptions, allowDoubleEncoding);
					doc.EndWrite();
					doc.Dispose();
					FlushMetadata();
					stream.Flush();
				}// if (doc.Stream.CanWrite)
				else
				{
					string fileName = ((FileStream)doc.Stream).Name;
					doc.Dispose();
					stream.Close();

					PDFDoc.SavePDFCompressed(PDFSaveMode.Overwrite, saveFlags, jpegQuality, jbigQuality, fileName, compressOptions, allowDoubleEncoding);
					FlushMetadata();
				}
			}
		}

		/// <summary>
		/// Saves PDF document in a file using filename given in parameter.
		/// </summary>
		/// <param name="fileName">Name of file where PDF document should be saved.</param>
		/// <param name="format">Format of saving PDF document. It is one of <see cref="ImGearSavingFormats"/>.</param>
		/// <param name="startPageInFile">
		/// First page that is written in the saved document.
		/// </param>
		/// <param name="startPage">Index of first page to save (in current document). </param>
		/// <param name="pageCount">Count of pages to save (in <paramref name="fileName"/>).</param>
		/// <param name="saveMode"><paramref name="startPageInFile"/> saving behavior. This is a member of <see cref="ImageGear.Formats.ImGearSavingModes"/>.</param>
		public void Save(string fileName, ImGearSavingFormats format, int startPageInFile, int startPage, int pageCount, ImGearSavingModes saveMode)
		{
			// Charged after the save succeeds, using the same clamped page count as the stream
			// overload.
			SavePages(fileName, format, startPageInFile, startPage, pageCount, saveMode);

			int pagesUse = Page_Range(Pages.Count, startPage, pageCount);
			ImGearLicense.CheckUsedPercentQuota(ImGearLicenseFeature.FormatsNotRaster, pagesUse);
		}
		internal void SavePages(string fileName, ImGearSavingFormats format, int startPageInFile, int startPage, int pageCount, ImGearSavingModes saveMode)
		{
			// An existing file is opened read-only on purpose. That sends SavePages down the
			// by-name path, so append, insert and replace work on the file's current content.
			if (PDFDoc.FileExist(fileName))
			{
				// Open/overwrite the exist file.
				using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				{
					SavePages(stream, format, startPageInFile, startPage, pageCount, saveMode);
				}
			}
			else
			{
				// Create the file.
				using (Stream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
				{
					SavePages(stream, format, startPageInFile, startPage, pageCount, saveMode);
					stream.Close();
				}
			}
		}

		/// <summary>
		/// Checks whether the requested operation is permitted on the target object.
		/// </summary>
		/// <param name="targetObject">The object the operation applies to.</param>
		/// <param name="targetOperation">The requested operation.</param>
		/// <param name="password">The password used for the check.</param>
		/// <returns>The status of the permission request.</returns>
		public ImGearPDFPermReqStatus PermRequest(ImGearPDFPermReqObj targetObject, ImGearPDFPermReqOpr targetOperation, string password)
		{
			// Opening and securing are license-gated and throw when unlicensed. Other operations
			// go straight to the core check.
			if (targetOperation == ImGearPDFPermReqOpr.OPEN || targetOperation == ImGearPDFPermReqOpr.SECURE)
				LicenseValidator.Instance.ThrowNotLicensedException(ImGearLicenseFeature.FormatsIPD, StringTable.Get(19831));
			return PDFDoc.IsPermittedOperation(targetObject, targetOperation, password);
		}

		/// <summary>
		/// Registers a user-defined authorization callback that lets the user
		/// supply the proper password in order to have authorization to perform the
		/// requested operation.
		/// </summary>
		/// <remarks>
		/// Passing a null for the callback parameter will remove a previously registered callback.<br />
		/// The userData passed in can be used to pass context between the callback function and where it
		/// is being used.
		/// </remarks>
		public static void RegisterAuthProc(ImGearAuthProc authorizationCallback, object userData)
		{
			// These are static, so the callback and user data are shared by every document.
			// Registering again replaces the previous pair.
			OnAuthorization = authorizationCallback;
			RegisteredUserData = userData;
		}

		/// <summary>
		/// Print PDF document using specified options.
		/// </summary>
		/// <param name="printOptions"> Print options.</param>
		/// <remarks>
		/// Look at class description of ImGearPDFPrintOptions for details.
		/// </remarks>
		public void Print(ImGearPDFPrintOptions printOptions)
		{
			try
			{
				// The caller's page range is relative to this object's window, so it is shifted
				// into core page numbers for the call. The finally block undoes the shift, leaving
				// the caller's options unchanged even if printing throws.
				printOptions.StartPage += ActualStart;
				printOptions.EndPage += ActualStart;
				this.PDFDoc.Print(printOptions);
			}
			finally
			{
				printOptions.StartPage -= ActualStart;
				printOptions.EndPage -= ActualStart;
			}
		}

		/// <summary>
		/// Extracts PDF document text.
		/// </summary>
		/// <param name="startPageNumber">
		/// A zero-based index of the first page to be processed. An exception is generated by this method if the specified value is out of range.
		/// </param>
		/// <param name="pageCount">Count of pages that should be processed.</param>
		/// <param name="options">Extraction options. This must be one of member of <see cref="ImGearPDFContextFlags"/>.</param>
		/// <param name="outputStream">
		/// The stream the extracted text is written to.
		/// </param>
		public void ExtractText(int startPageNumber, int pageCount, ImGearPDFContextFlags options, Stream outputStream)
		{
			// Writes the words of each page to outputStream. A new page starts with CRLF. Line
			// breaks inside a page are CRLF in XY_ORDER mode and a space otherwise. Words on the
			// same line are joined by a space when there is a gap.
			DataStream doc = DataStream.Create(outputStream);
			ImGearPDFWordFinder wordFinder = null;
			ImGearPDFWord wordObject = null;
			ImGearPDFStyle styleObject = null;
			int pageNumber = 0;
			int charOffset = 0;
			int wordsCount = 0;
			// The start is checked against the exposed pages before being shifted by ActualStart.
			// The end is clamped to the core page count, so an oversized pageCount just stops at
			// the last page.
			if (startPageNumber < 0 || startPageNumber >= this.Pages.Count)
			{
				ImGearException.ThrowError(ImGearErrorCodes.InvalidParameter);
			}

			startPageNumber += this.ActualStart;

			try
			{
				wordFinder = new ImGearPDFWordFinder(this, ImGearPDFWordFinderVersion.VERSION_1, options);
				for (pageNumber = startPageNumber; pageNumber < Math.Min((startPageNumber + pageCount), this.PDFDoc.PageCount); pageNumber++)
				{

					int currentCharOffset = 0;
					int previousBaseline = 0;
					int baseline = 0;
					int bottom = 0;
					int top = 0;
					int previousBottom = 0;
					int left = 0;
					int previousRight = 0;
					wordsCount = wordFinder.AcquireWordList(pageNumber);

					for (int i = 0; i < wordsCount; i++)
					{
						wordObject = wordFinder.GetWord(options, i);
						charOffset = wordObject.CharOffset;

						string strWord = wordObject.String;

						ImGearPDFFixedQuad quad = wordObject.GetQuad(0);

						// Only the style at the first transition is read, and its font size stands
						// in for the whole word.
						short[] styleTransitionOffset = new short[1];
						short res = wordObject.GetStyleTransition(styleTransitionOffset, 1);
						styleObject = wordObject.GetCharStyle(wordFinder, styleTransitionOffset[0]);
						int fontSize = styleObject.FontSize;

						baseline = quad.BottomRight.V;
						// The quad is trimmed evenly on each side down to the font size before
						// lines are compared. For example, top 120, bottom 100 and font size 10
						// give 115 and 105.
						top = quad.TopRight.V - ((quad.TopRight.V - quad.BottomRight.V - fontSize) / 2);
						bottom = quad.BottomRight.V + ((quad.TopRight.V - quad.BottomRight.V - fontSize) / 2);
						short right = ImGearPDF.FixedRoundToShort(quad.BottomRight.H);
						left = ImGearPDF.FixedRoundToShort(quad.BottomLeft.H);
						// A baseline of 0 marks the first word on a page. Pages after the first
						// get a CRLF before that word.
						if (0 == previousBaseline)
						{
							if (pageNumber != startPageNumber)
							{
								currentCharOffset = (charOffset + wordObject.Length);
								doc.Write((byte)13);
								doc.Write((byte)10);
							}
							else
							{
								currentCharOffset = (charOffset + strWord.Length);
							}
						}
						else if (top < previousBottom) // we are in the next line
						{
							if (options == ImGearPDFContextFlags.XY_ORDER)
							{
								doc.Write((byte)13);
								doc.Write((byte)10);
							}
							else
							{
								doc.Write((byte)32);
								currentCharOffset += strWord.Length;
							}
						}
						else // We are in the same line
						{
							if (left > previousRight)
							{
								doc.Write((byte)32);
							}
							else if (left < previousRight)
							{
								if (options == ImGearPDFContextFlags.XY_ORDER)
								{
									doc.Write((byte)13);
									doc.Write((byte)10);
								}
								else
								{
									doc.Write((byte)32);
								}
							}
							currentCharOffset += wordObject.Length;
						}

						previousBaseline = baseline;
						previousBottom = bottom;
						previousRight = right;
						// Code page 0 is the system default ANSI code page, so the bytes written
						// depend on the machine's locale.
						byte[] wordBytes = System.Text.Encoding.GetEncoding(0).GetBytes(strWord);
						doc.Write(wordBytes);

						styleObject.Dispose();
						wordObject.Dispose();
					}

					wordFinder.ReleaseWordList(pageNumber);
				}

				long pos = doc.Seek(0, StreamSeekOrigin.Begin);
			}
			catch (ImGearException exc)
			{
				if (styleObject != null)
					styleObject.Dispose();

				if (wordObject != null)
					wordObject.Dispose();

				if (wordFinder != null)
					wordFinder.ReleaseWordList(pageNumber);
				doc = null;
				ImGearException.ThrowError(exc.ErrorCode, exc.Message);
			}
			finally
			{
				if (wordFinder != null)
					wordFinder.Dispose();
			}
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Creates copy of PDF document.
		/// </summary>
		/// <remarks>
		/// Calls the Dispose method when it's finished with the ImGearPDFDocument object.
		/// </remarks>
		public override ImGearDocument Clone()
		{
			// Only the exposed window starting at ActualStart is copied. The copy's page DIBs are
			// then cloned one by one from this document's pages.
			PDFDocumentCore copyPDFDoc = PDFDocumentCore.Create();
			copyPDFDoc.InsertPages(BeforeFirstPage, PDFDoc, ActualStart, ActualCount, 0);

			ImGearMetadataHead metadataCopyPub = (ImGearMetadataHead)(Metadata == null ? null : Metadata.Clone());

			ImGearPDFDocumentPageArray pagesCopyPub = new ImGearPDFDocumentPageArray();
			for (int i = 0; i < ActualCount; i++)
				pagesCopyPub.OnAdd(null);
			// The clone constructor sets the metadata before the pages and does not create Form or
			// Signatures.
			ImGearPDFDocument pdfDocumentPub = new ImGearPDFDocument(copyPDFDoc, metadataCopyPub, pagesCopyPub);
			for (int i = 0; i < pdfDocumentPub.Pages.Count; i++)
				pdfDocumentPub.Pages[i].DIBInternal = Pages[i].DIB.Clone();

			return pdfDocumentPub;
		}

		/// <summary>
		/// Creates a document-level form (AcroForm) on this document if not already done.
		/// </summary>
		public void CreateForm()
		{
			// An existing form is kept, so calling this more than once creates only one form.
			if (null == Form)
				Form = new Form(this, true);
		}

		/// <summary>
		/// Deletes a document-level form (AcroForm) from this document, if one was previously created.
		/// </summary>
		public void RemoveForm()
		{
			if (null != Form)
			{
				// The core form entry is cleared before the wrapper is disposed. Form is then
				// null, and CreateForm can make a new one.
				PDFDoc.ClearFormLegacyField();
				Form.Dispose();
				Form = null;
			}
		}
		#region internal PDF functions

		/// <summary>
		/// When the window does not cover the whole core document, this replaces PDFDoc with a new
		/// core holding ActualCount pages copied from core page ActualStart. ActualStart is reset to 0.
		/// </summary>
		internal void CheckWholeDocumentCopy()
		{
			if (ActualStart != 0 || ActualStart + ActualCount != this.PDFDoc.PageCount)
			{
				// Clone PDF document
				PDFDocumentCore newPdfDoc = PDFDocumentCore.Create();
				newPdfDoc.InsertPages(BeforeFirstPage, this.PDFDoc, ActualStart, ActualCount, 0);
				PDFDoc = newPdfDoc;
				ActualStart = 0;
			}
		}
		internal void SaveMetadata(ImGearMetadataHead metadata)
		{
			m_Metadata = metadata;
			WriteMetadata(m_Metadata);
		}
		/// <summary>
		/// Replaces the metadata tree with a fresh one built from the core's producer XMP. The
		/// previous tree object is discarded, not updated in place.
		/// </summary>
		internal void FlushMetadata()
		{
			m_Metadata = new ImGearMetadataHead(ImGearMetadataFormats.PDF);

			m_Metadata.Child = new ImGearMetadataTree(ImGearMetadataFormats.PDF, 13);
			ImGearMetadataNode node = GetMetadataProducer();
			if (null != node)
			{
				int childIndex = ((ImGearMetadataTree)m_Metadata.Child).Children.Add(node);

				DocInfoMetadataSync helperObject = new DocInfoMetadataSync(this);
				helperObject.Update();
			}
		}

		/// <summary>
		/// The producer defaults to the product name of this assembly. Because this calls SetInfo,
		/// it also sets producerSetExplicitly, so the default is applied at most once per instance.
		/// </summary>
		private void UpdateMetadataProducer()
		{
			// Do not touch the producer if it's already intentionally set
			if (false == producerSetExplicitly)
			{
				// for producer
				AssemblyProductAttribute productAttribute = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0] as AssemblyProductAttribute;
				string newProducer = productAttribute.Product;
				SetInfo(StringTable.Get(11103), newProducer);
			}
		}

		/// <summary>
		/// Reads the XMP stream from the root dictionary. Null is returned when the key is missing,
		/// the value is not a stream, or the stream is empty.
		/// </summary>
		internal ImGearMetadataNode ReloadMetadata()
		{
			if (xmpMetadataKey == null)
			{
				string xmpKey = StringTable.Get(11030);
				xmpMetadataKey = new ImGearPDFAtom(xmpKey);
			}

			// get XMP metadata
			ImGearMetadataTree mroot = null;
			using (ImGearPDFBasDict pRoot = GetRoot())
			{
				ImGearPDFBasStream metadata = null;
				if (pRoot.Known(xmpMetadataKey))
					metadata = pRoot.Get(xmpMetadataKey) as ImGearPDFBasStream;

				if (null != metadata)
				{
					using (Stream metaStream = new MemoryStream(metadata.Value, false))
					{
						if (metaStream.Length > 0)
						{
							mroot = XmpSerializer.Load(metaStream);
							if (null != mroot)
							{
								mroot.Format = ImGearMetadataFormats.PDF;
								// The tag marks this tree as the XMP child. The metadata tree
								// itself is created with 13.
								mroot.Tag = 14;
							}
						}
					}

					metadata.Dispose();
				}
			}

			// Null is passed through when there is no XMP, and none of the node type checks match
			// it.
			StripMetadataMarker(mroot, false);

			return mroot;
		}

		internal ImGearMetadataNode GetMetadataProducer()
		{
			ImGearMetadataTree producerMetadata = null;
			// The producer string from the core is parsed as XMP. An empty string gives null.
			byte[] producerValue = Encoding.UTF8.GetBytes(PDFDoc.GetDocInfoProducer());
			if (null != producerValue)
			{
				using (Stream producerStream = new MemoryStream(producerValue, false))
				{
					if (producerStream.Length > 0)
					{
						producerMetadata = XmpSerializer.Load(producerStream);
						if (null != producerMetadata)
						{
							producerMetadata.Format = ImGearMetadataFormats.PDF;
							producerMetadata.Tag = 14;
						}
					}
				}
			}
			return producerMetadata;
		}


		private static bool IsForbiddenName(String name)
		{
			foreach (String forbidden in markedContainerNames)
			{
				if (forbidden.Equals(name))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Removes a marker from the matching string leaves of the xmp metadata.
		/// </summary>
		/// <param name="parentNode">Node to process.</param>
		/// <param name="validAttribute">Whether the node lies within a matching container.</param>
		private void StripMetadataMarker(ImGearMetadataNode parentNode, bool validAttribute)
		{
			if (parentNode is ImGearMetadataLeaf)
			{
				ImGearMetadataLeaf leaf = (ImGearMetadataLeaf)parentNode;
				if (leaf.NativeType is ImGearNativeDataTypes
					&& (ImGearNativeDataTypes)leaf.NativeType == ImGearNativeDataTypes.String
					&& null != leaf.Data as String
					&& validAttribute)
				{
					if (StringTable.Get(5839).Equals(parentNode.Name))
					{
						string data = (String)leaf.Data;
						data = data.Replace(StringTable.Get(5814), String.Empty);
						leaf.Data = data;
					}
				}
			}
			else if (parentNode is ImGearMetadataHead)
			{
				StripMetadataMarker(((ImGearMetadataHead)parentNode).Child, false);
			}
			else if (parentNode is ImGearMetadataTree)
			{
				// The flag is taken only from the immediate parent, so leaves nested deeper under
				// another tree are not processed.
				bool validSubAttribute = IsForbiddenName(parentNode.Name);
				foreach (ImGearMetadataNode childNode in ((ImGearMetadataTree)parentNode).Children)
				{
					StripMetadataMarker(childNode, validSubAttribute);
				}
			}
		}

		/// <summary>
		/// Editing is allowed when the pending security data is null or has bit 8 of Perms set.
		/// Otherwise WriteMetadata quietly does nothing.
		/// </summary>
		private bool AllowMetadataEditing()
		{
			ImGearPDFSecurityData currentSecData = GetNewSecurityData();
			bool allowAccessibility = false;

			if (currentSecData == null)
				allowAccessibility = true;
			else if ((((uint)currentSecData.Perms) & 8u) > 0)
				allowAccessibility = true;

			return allowAccessibility;
		}

		private void WriteMetadata(ImGearMetadataHead m_metadata)
		{
			if (!AllowMetadataEditing())
				return; // no assertion
			UpdateMetadataProducer();
			ImGearMetadataTree xmpTree = null;
			if (null != m_metadata)
				xmpTree = m_metadata.Child as ImGearMetadataTree;
			if (null != xmpTree)
			{
				if (null != xmpTree.Children)
				{
					if (xmpTree.Children.Count > 0)
					{
						// The head's tree wraps the XMP tree as child 0. Only that child is
						// serialized.
						xmpTree = (ImGearMetadataTree)xmpTree.Children[0];
					}
				}
			}
			
			// With no XMP tree, an empty string is written, which clears the stored XMP.
			byte[] bXmpData = new byte[0];
			if (null != xmpTree)
				bXmpData = XmpSerializer.Save(xmpTree);

			string xmpString = Encoding.UTF8.GetString(bXmpData);
			PDFDoc.SetLegacyFieldValue(xmpString);
		}

		#endregion
		
		#region ImGearDocument methods

		/// <summary>
		/// Removes XFA data from the document’s AcroForm dictionary.
		/// </summary>
		public void RemoveXFA()
		{
			PDFDoc.DisableXFAStream();
		}
		
		internal override bool VsSaveAsCustomSVG(DataStream dataStream, int startPage, int count, int formatCode)
		{
			// This handles SVG output for documents whose first page is a PDF page. Returning
			// false leaves the request to the base class.
			if (formatCode != (int)ImGearFormats.SVG
				|| Pages.Count <= 0
				|| !(Pages[0] is ImGearPDFPage))
				return false;

			try
			{

				System.Xml.XmlDataDocument xmlDoc;
				double totalW, totalH;

				// As for the other saves, a count of zero or less means the whole document.
				if (count <= 0)
				{
					startPage = 0;
					count = Pages.Count;
				}
				int endPage = startPage + Math.Min(count, Pages.Count - startPage);

				// A single page, an unregistered SVG filter, or the filter parameter being false
				// means only startPage is converted, straight to the output.
				if (endPage - startPage == 1
					|| !ImGearFileFormats.Filters.Contains(ImGearFormats.SVG)
					|| !(bool)ImGearFileFormats.Filters.Get(ImGearFormats.SVG).Parameters.GetByName(StringTable.Get(19884)).Value)
				{

					PDFPageToSVGConverter converter = new PDFPageToSVGConverter();

					ImGearFormatParameters parameters = ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters;

					PDFToSVGOptions convOptions = new PDFToSVGOptions();
					convOptions.BackgroundColor = (ImGearRGBQuad)parameters.GetByName(StringTable.Get(19907)).Value;
					convOptions.GradientQuality = (int)parameters.GetByName(StringTable.Get(19944)).Value;
					convOptions.AnnotationFeatures = (ImGearPDFToSVGAnnotationFeatures)parameters.GetByName(StringTable.Get(19981)).Value;
					convOptions.AcroformFeatures = (ImGearPDFToSVGAcroformFeatures)parameters.GetByName(StringTable.Get(20024)).Value;

					converter.ConvertPage((ImGearPDFPage)Pages[startPage], dataStream.Stream, convOptions);
					return true;
				}

				xmlDoc = null;
				totalW = 0;
				totalH = 0;

				// Pages are converted from last to first. The last page's SVG becomes the host
				// document, and each earlier page is imported into it as a group.
				for (int i = endPage - 1; i >= startPage; i--)
				{
					PDFPageToSVGConverter converter = new PDFPageToSVGConverter();

					ImGearFormatParameters parameters = ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters;

					PDFToSVGOptions convOptions = new PDFToSVGOptions();
					convOptions.BackgroundColor = (ImGearRGBQuad)parameters.GetByName(StringTable.Get(19907)).Value;
					convOptions.GradientQuality = (int)parameters.GetByName(StringTable.Get(19944)).Value;
					convOptions.AnnotationFeatures = (ImGearPDFToSVGAnnotationFeatures)parameters.GetByName(StringTable.Get(19981)).Value;
					convOptions.AcroformFeatures = (ImGearPDFToSVGAcroformFeatures)parameters.GetByName(StringTable.Get(20024)).Value;

					System.Xml.XmlDataDocument xdoc = new System.Xml.XmlDataDocument();
					xdoc.XmlResolver = null;
					using (Stream memDoc = new MemoryStream())
					{
						bool res = converter.ConvertPage((ImGearPDFPage)Pages[i], memDoc, convOptions);

						memDoc.Seek(0, SeekOrigin.Begin);
						xdoc.Load(memDoc);
					}

					if (null == xmlDoc)
					{
						xmlDoc = xdoc;

						System.Xml.XmlElement rootElem = xmlDoc.DocumentElement;
						System.Xml.XmlNodeList nodeList = rootElem.ChildNodes; // child nodes of the document

						System.Xml.XmlElement groupElem = xmlDoc.CreateElement(StringTable.Get(20063), xmlDoc.DocumentElement.NamespaceURI);

						//group element attributes
						groupElem.SetAttribute(StringTable.Get(20066), String.Format(StringTable.Get(20071), i));

						// Each group records its own page size. The root ends up with the largest
						// page height and the sum of all page widths. For example, widths 600 and
						// 400 give a width of 1000.
						double pageW = Double.Parse(rootElem.Attributes[StringTable.Get(4527)].Value, CultureInfo.InvariantCulture);
						double pageH = Double.Parse(rootElem.Attributes[StringTable.Get(4516)].Value, CultureInfo.InvariantCulture);
						groupElem.SetAttribute(StringTable.Get(4516), pageH.ToString(CultureInfo.InvariantCulture));
						groupElem.SetAttribute(StringTable.Get(4527), pageW.ToString(CultureInfo.InvariantCulture));

						// document height = max(page height) of group elements
						totalH = Math.Max(totalH, pageH);

						// document width = sum(page width) of group elements
						totalW = totalW + pageW;

						// Appending a node moves it out of the root, so the loop always takes
						// index 0 until the list is empty. This wraps the host page's own content
						// in its group.
						while (nodeList.Count > 0)
						{
							System.Xml.XmlNode appNode = groupElem.AppendChild(nodeList[0]);
						}

						System.Xml.XmlNode appNode2 = rootElem.AppendChild(groupElem);

					}
					else
					{
						System.Xml.XmlElement rootElem = xmlDoc.DocumentElement;
						System.Xml.XmlNodeList nodeList = xdoc.DocumentElement.ChildNodes; // child nodes of the document

						System.Xml.XmlElement groupElem = xmlDoc.CreateElement(StringTable.Get(20063), xmlDoc.DocumentElement.NamespaceURI);
						
						groupElem.SetAttribute(StringTable.Get(20066), String.Format(StringTable.Get(20071), i));

						double pageW = Double.Parse(xdoc.DocumentElement.Attributes[StringTable.Get(4527)].Value, CultureInfo.InvariantCulture);
						double pageH = Double.Parse(xdoc.DocumentElement.Attributes[StringTable.Get(4516)].Value, CultureInfo.InvariantCulture);
						groupElem.SetAttribute(StringTable.Get(4516), pageH.ToString(CultureInfo.InvariantCulture));
						groupElem.SetAttribute(StringTable.Get(4527), pageW.ToString(CultureInfo.InvariantCulture));

						
						// Each imported group gets the running width total before its own width is
						// added. For example, with page widths 600 and 400 handled in that order,
						// the second group gets 600.
						groupElem.SetAttribute(StringTable.Get(20086), String.Format(CultureInfo.InvariantCulture, StringTable.Get(20105), totalW));

						// document height = max(page height) of group elements
						totalH = Math.Max(totalH, pageH);

						// document width = sum(page width) of group elements
						totalW = totalW + pageW;

						for (int attrIndex = 0; attrIndex < nodeList.Count; attrIndex++)
						{
							// Nodes from another XmlDocument must be imported into the host before
							// they can be appended.
							System.Xml.XmlNode importedXNode = rootElem.OwnerDocument.ImportNode(nodeList[attrIndex], true);

							System.Xml.XmlNode appNode = groupElem.AppendChild(importedXNode);
						}

						System.Xml.XmlNode appNode2 = rootElem.AppendChild(groupElem);
					}
				}

				xmlDoc.DocumentElement.SetAttribute(StringTable.Get(4516), totalH.ToString(CultureInfo.InvariantCulture));
				xmlDoc.DocumentElement.SetAttribute(StringTable.Get(4527), totalW.ToString(CultureInfo.InvariantCulture));

				xmlDoc.Save(dataStream.Stream);
			}
			catch (ImGearException ie)
			{
				throw ie;
			}
			catch (Exception)
			{
				ImGearException.ThrowError(ImGearErrorCodes.ConversionFailed, StringTable.Get(20138));
			}

			return true;
		}

		#endregion
		#endregion

		#region SaveCompressed

		/// <summary>
		/// This method will loop over the images in a loaded PDF and use the existing compression to
		/// store the PDF file.
		/// </summary>
		public void SaveCompressed(Stream stream)
		{
			SaveCompressedCore(stream);

			// The quota is charged for every exposed page, because compressed saves always write
			// the whole document.
			ImGearLicense.CheckUsedPercentQuota(ImGearLicenseFeature.FormatsNotRaster, Pages.Count);
		}
		internal void SaveCompressedCore(Stream stream)
		{
			if (!stream.CanWrite)
				ImGearException.ThrowError(ImGearErrorCodes.InvalidParameter, StringTable.Get(19413), 0, 0);

			SaveCompressed_Imp(stream);
		}

		/// <summary>
		/// This method will loop over the images in a loaded PDF and use the existing compression to
		/// store the PDF file.
		/// </summary>
		public void SaveCompressed(String fileName)
		{
			SaveCompressedCore(fileName);

			ImGearLicense.CheckUsedPercentQuota(ImGearLicenseFeature.FormatsNotRaster, Pages.Count);
		}
		internal void SaveCompressedCore(String fileName)
		{
			// As with SavePages, an existing file is opened read-only so the save takes the
			// in-place, by-name path.
			if (PDFDoc.FileExist(fileName))
			{
				// Open/overwrite the exist file.
				using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				{
					SaveCompressed_Imp(stream);
				}
			}
			else
			{
				// Create the file.
				using (Stream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
				{
					SaveCompressed_Imp(stream);
					stream.Close();
				}
			}
		}

		/// <summary>
		/// This method will loop over the images in a loaded PDF and use the existing compression to
		/// store the PDF file.
		/// </summary>
		public void SaveCompressed(Stream stream, ImGearCompressOptions compressOptions)
		{
			SaveCompressedCore(stream, compressOptions);

			ImGearLicense.CheckUsedPercentQuota(ImGearLicenseFeature.FormatsNotRaster, Pages.Count);
		}
		internal void SaveCompressedCore(Stream stream, ImGearCompressOptions compressOptions)
		{
			if (!stream.CanWrite)
				ImGearException.ThrowError(ImGearErrorCodes.InvalidParameter, StringTable.Get(19413), 0, 0);

			SaveCompressed_Imp(stream, compressOptions);
		}

		/// <summary>
		/// This method will loop over the images in a loaded PDF and use the existing compression to
		/// store the PDF file.
		/// </summary>
		public void SaveCompressed(String fileName, ImGearCompressOptions compressOptions)
		{
			SaveCompressedCore(fileName, compressOptions);

			ImGearLicense.CheckUsedPercentQuota(ImGearLicenseFeature.FormatsNotRaster, Pages.Count);
		}
		internal void SaveCompressedCore(String fileName, ImGearCompressOptions compressOptions)
		{
			if (PDFDoc.FileExist(fileName))
			{
				// Open/overwrite the exist file.
				using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				{
					SaveCompressed_Imp(stream, compressOptions);
				}
			}
			else
			{
				// Create the file.
				using (Stream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
				{
					SaveCompressed_Imp(stream, compressOptions);
					stream.Close();
				}
			}
		}
		#endregion
		#region Signatures

		/// <summary>
		/// Verifies the authenticity and integrity of any digital signatures in the ImGearPDFDocument.
		/// </summary>
		/// <returns>A SignatureVerificationResult object. This represents a recap of the verification process.</returns>
		public SignatureVerificationResult VerifySignatures()
		{
			return this.PDFDoc.VerifySignatures();
		}

		#endregion
		#region Forms

		/// <summary>
		/// Flattens a form's field. Must already have a form on the document, so no parameter checking is performed.
		/// </summary>
		/// <param name="field">The Acroforms field to flatten.</param>
		/// <param name="forPrinter">This will cause the fields being flatten to display differently 
		/// then if this was set to false.  If the field has the processing flags set, then those flags
		/// will determine which value to use for when sending to the display or the printer.</param>
		public void FlattenFormField(Field field, bool forPrinter)
		{
			this.PDFDoc.FlattenFormField(field, forPrinter);
		}

		/// <summary>
		/// Flattens all form fields in a forms object.
		/// This does nothing if there is no document-level form associated with this ImGearPDFDocument object.
		/// </summary>
		/// <param name="forPrinter">This will cause the fields being flatten to display differently 
		/// then if this was set to false.  If the field has the processing flags set, then those flags
		/// will determine which value to use for when sending to the display or the printer.</param>
		public void FlattenFormFields(bool forPrinter)
		{
			this.PDFDoc.FlattenFormFields(forPrinter);
		}

		#endregion
	}
}
