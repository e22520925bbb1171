/*
 * Adapts the native PDF engine to the ImageGear filter interface. The private constructor fills in
 * the format identity and registers named control parameters, and PP copies their current values
 * into a PdfParameters snapshot that the load and save methods cast their TM argument back to.
 * Loading opens the stream with PNC.WD and the snapshot's password. Saving in NP and OP picks a
 * destination PNC, gathers the source pages into a second PNC, merges them by saving mode,
 * optionally runs preflight, then rewinds the stream and writes. OP reads the ActualStart and
 * ActualCount that MP stored, so a range-loaded document is written back as that range.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using A;
using ImageGear.Core;
using ImageGear.Formats;
using ImageGear.Formats.PDF;

namespace A
{
	internal class HQC : ZM
	{
		/// <summary>
		/// Snapshot of the registered control parameters, filled by PP. WO, KP, MP, NP and OP cast
		/// their TM argument to this type, so the TM they receive must come from this filter's PP
		/// or the cast throws InvalidCastException.
		/// </summary>
		private class PdfParameters : TM
		{
			public ImGearPDFTextEncoding TextEncoding;

			public bool ImageFlag;

			public int ImageSetting1;

			public int ImageSetting2;

			public int RenderSetting1;

			public int RenderSetting2;

			public ImGearPDFSaveFlags SaveFlags;

			public int RenderSetting3;

			public int RenderSetting4;

			public int RenderSetting5;

			public int RenderSetting6;

			public string Password;

			public ImGearPDFSmoothFlags SmoothFlags;

			public ImGearCompressions Compression;

			public bool RenderFlag;

			public int SaveSetting1;

			public int SaveSetting2;

			public int RenderSetting7;

			public ImGearPDFPageDrawMode PageDrawMode;

			public ImGearRGBQuad BackgroundColor;

			public int RenderSetting8;

			public bool XfaAllowed;
		}

		/// <summary>
		/// Native accessors for the engine's XFA setting, reached in this class only through
		/// GetXfaAllowed and SetXfaAllowed.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFEngine_GetXFAAllowed")]
		private static extern bool GetXfaAllowedNative();

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFEngine_SetXFAAllowed")]
		private static extern void SetXfaAllowedNative(bool allowed);

		/// <summary>
		/// Fills the inherited format fields and parameter list. Every parameter PP reads by name
		/// has to be registered here first.
		/// </summary>
		private HQC()
		{
			InitializeFormatInfo();
			InitializeParameters();
		}

		/// <summary>
		/// The constructor is private, so code outside this class gets instances only through this
		/// factory.
		/// </summary>
		public static IImGearFormat KOB()
		{
			return new HQC();
		}

		/// <summary>
		/// Sets the inherited identity fields: the PDF format value plus four strings fetched from
		/// FTC by key.
		/// </summary>
		private void InitializeFormatInfo()
		{
			A = ImGearFormats.PDF;
			B = FTC.B(2820);
			C = FTC.B(12480);
			D = FTC.B(12499);
			F = FTC.B(12510);
		}

		private void InitializeParameters()
		{
			// Each entry pairs an FTC key with a default whose runtime type must match the cast PP
			// applies to the same key. For example, 12875 is stored as the int 1 and read back as
			// ImGearPDFPageDrawMode, and 12645 combines FULL with COLLECT_GARBAGE as the default
			// save flags.
			G.B(new ImGearControlParameter(FTC.B(12541), ImGearPDFTextEncoding.NONE));
			G.B(new ImGearControlParameter(FTC.B(12566), false));
			G.B(new ImGearControlParameter(FTC.B(12605), 0));
			G.B(new ImGearControlParameter(FTC.B(12624), 0));
			G.B(new ImGearControlParameter(FTC.B(9762), (int)ImGearPDF.O));
			G.B(new ImGearControlParameter(FTC.B(9785), (int)ImGearPDF.O));
			G.B(new ImGearControlParameter(FTC.B(12645), ImGearPDFSaveFlags.FULL | ImGearPDFSaveFlags.COLLECT_GARBAGE));
			G.B(new ImGearControlParameter(FTC.B(12664), (int)ImGearPDF.R));
			G.B(new ImGearControlParameter(FTC.B(12697), (int)ImGearPDF.R));
			G.B(new ImGearControlParameter(FTC.B(12730), (int)ImGearPDF.Q));
			G.B(new ImGearControlParameter(FTC.B(12741), (int)ImGearPDF.S));
			// The password default is itself an FTC string. WO, KP, MP and non-overwrite saves
			// pass whatever this parameter holds to PNC.WD.
			G.B(new ImGearControlParameter(FTC.B(3210), FTC.B(2337)));
			G.B(new ImGearControlParameter(FTC.B(12762), ImGearPDFSmoothFlags.TEXT | ImGearPDFSmoothFlags.IMAGE | ImGearPDFSmoothFlags.BICUBIC_IMAGE));
			G.B(new ImGearControlParameter(FTC.B(12785), ImGearCompressions.RLE));
			G.B(new ImGearControlParameter(FTC.B(12822), false));
			G.B(new ImGearControlParameter(FTC.B(12837), 0));
			G.B(new ImGearControlParameter(FTC.B(12856), 0));
			G.B(new ImGearControlParameter(FTC.B(10130), (int)ImGearPDF.O));
			G.B(new ImGearControlParameter(FTC.B(12875), 1));
			G.B(new ImGearControlParameter(FTC.B(12892), new ImGearRGBQuad(255, 255, 255, 0)));
			G.B(new ImGearControlParameter(FTC.B(12929), 0));
			// Built separately because GetXfaAllowed and SetXfaAllowed are attached to its A and B
			// events, tying the parameter to the native accessors instead of only its stored
			// default.
			ImGearControlParameter imGearControlParameter = new ImGearControlParameter(FTC.B(12966), false);
			imGearControlParameter.A += GetXfaAllowed;
			imGearControlParameter.B += SetXfaAllowed;
			G.B(imGearControlParameter);
		}

		/// <summary>
		/// Reads each parameter with the key used at registration and unboxes it with a direct
		/// cast, so a value later replaced with a different type makes this throw
		/// InvalidCastException. Values are taken as they stand at the time of the call.
		/// </summary>
		public override TM PP()
		{
			PdfParameters settings = new PdfParameters();
			settings.TextEncoding = (ImGearPDFTextEncoding)G.GetByName(FTC.B(12541)).Value;
			settings.ImageFlag = (bool)G.GetByName(FTC.B(12566)).Value;
			settings.ImageSetting1 = (int)G.GetByName(FTC.B(12605)).Value;
			settings.ImageSetting2 = (int)G.GetByName(FTC.B(12624)).Value;
			settings.RenderSetting1 = (int)G.GetByName(FTC.B(9762)).Value;
			settings.RenderSetting2 = (int)G.GetByName(FTC.B(9785)).Value;
			settings.SaveFlags = (ImGearPDFSaveFlags)G.GetByName(FTC.B(12645)).Value;
			settings.RenderSetting3 = (int)G.GetByName(FTC.B(12664)).Value;
			settings.RenderSetting4 = (int)G.GetByName(FTC.B(12697)).Value;
			settings.RenderSetting5 = (int)G.GetByName(FTC.B(12730)).Value;
			settings.RenderSetting6 = (int)G.GetByName(FTC.B(12741)).Value;
			settings.Password = (string)G.GetByName(FTC.B(3210)).Value;
			settings.SmoothFlags = (ImGearPDFSmoothFlags)G.GetByName(FTC.B(12762)).Value;
			settings.Compression = (ImGearCompressions)G.GetByName(FTC.B(12785)).Value;
			settings.RenderFlag = (bool)G.GetByName(FTC.B(12822)).Value;
			settings.SaveSetting1 = (int)G.GetByName(FTC.B(12837)).Value;
			settings.SaveSetting2 = (int)G.GetByName(FTC.B(12856)).Value;
			settings.RenderSetting7 = (int)G.GetByName(FTC.B(10130)).Value;
			settings.PageDrawMode = (ImGearPDFPageDrawMode)G.GetByName(FTC.B(12875)).Value;
			settings.BackgroundColor = (ImGearRGBQuad)G.GetByName(FTC.B(12892)).Value;
			settings.RenderSetting8 = (int)G.GetByName(FTC.B(12929)).Value;
			settings.XfaAllowed = (bool)G.GetByName(FTC.B(12966)).Value;
			return settings;
		}

		/// <summary>
		/// True only when ImGearPDF.Y classifies the stream as PDF; any other result, including PS,
		/// is reported as not this format.
		/// </summary>
		public override bool JP(ZN stream)
		{
			bool flag = false;
			if (ImGearPDF.Y(stream) == ImGearMetadataFormats.PDF)
			{
				flag = true;
			}
			return flag;
		}

		/// <summary>
		/// Opens the whole document only to read its page count from ID, then disposes it.
		/// </summary>
		public override int WO(ZN stream, TM parameters)
		{
			PNC pdfDoc = null;
			PdfParameters settings = (PdfParameters)parameters;
			int pageCount = 0;
			pdfDoc = PNC.WD(stream, settings.Password);
			pageCount = pdfDoc.ID;
			pdfDoc.Dispose();
			return pageCount;
		}

		/// <summary>
		/// Returns null for every page and mode; PDF pages are returned by KP.
		/// </summary>
		public override ImGearRasterPage LP(ZN stream, int pageIndex, SK mode, TM parameters)
		{
			return null;
		}

		/// <summary>
		/// Opens the document with the snapshot's password, wraps page pageIndex from VF in an
		/// ImGearPDFPage tagged as PDF, and disposes the PNC before returning that page.
		/// </summary>
		public override ImGearPage KP(ZN stream, int pageIndex, SK mode, TM parameters)
		{
			PNC pdfDoc = null;
			PdfParameters settings = (PdfParameters)parameters;
			ImGearPDFPage result = null;
			pdfDoc = PNC.WD(stream, settings.Password);
			result = new ImGearPDFPage(pdfDoc.VF(pageIndex), ImGearMetadataFormats.PDF);
			pdfDoc.Dispose();
			return result;
		}

		public override void NP(ImGearPage page, ZN stream, int pageIndex, ImGearCompressions compression, ImGearSavingModes saveMode, ImGearSaveOptions options, TM parameters)
		{
			ImGearLicense.D(true);
			// Pages backed by an IQC are saved through OP with the whole SC document and page
			// index 0, so the requested pageIndex is not used on this path.
			IQC documentPage = page as IQC;
			if (documentPage != null)
			{
				OP(documentPage.SC, stream, 0, compression, saveMode, options, parameters);
				return;
			}
			// NONE is replaced by RLE here, so ZF below never receives NONE.
			if (compression == ImGearCompressions.NONE)
			{
				compression = ImGearCompressions.RLE;
			}
			PdfParameters settings = (PdfParameters)parameters;
			PNC outputDoc = null;
			ImGearPDFDocument vectorDocument = null;
			try
			{
				// For modes other than OVERWRITE the existing stream becomes the destination: a
				// PDF is opened with the snapshot password, and a PostScript stream is converted
				// with the current parameters of the registered PS filter. Any other format, and
				// OVERWRITE, falls through to a new empty document from TD.
				if (saveMode != ImGearSavingModes.OVERWRITE)
				{
					switch (ImGearPDF.Y(stream))
					{
					case ImGearMetadataFormats.PDF:
						outputDoc = PNC.WD(stream, settings.Password);
						break;
					case ImGearMetadataFormats.PS:
					{
						int intParam1 = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3227)).Value;
						int intParam2 = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3238)).Value;
						string stringParam = (string)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3251)).Value;
						bool boolParam = (bool)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3280)).Value;
						outputDoc = PNC.YD(stream, intParam1, intParam2, stringParam, boolParam);
						break;
					}
					}
				}
				if (outputDoc == null)
				{
					outputDoc = PNC.TD();
				}
				PNC sourceDoc = null;
				int sourcePage = 0;
				// Marks whether sourceDoc must be disposed after the write. It is false when the
				// PNC belongs to the page passed in or to vectorDocument.
				bool cPDFDocIsFile = true;
				if (page is ImGearPDFPage)
				{
					sourceDoc = ((ImGearPDFPage)page).TC.OO;
					sourcePage = ((ImGearPDFPage)page).TC.NO;
					cPDFDocIsFile = false;
				}
				else if (page is ZQC)
				{
					// ZQC pages reach their PNC one level deeper through TC.TC, and that PNC is
					// disposed after the write because the flag stays true.
					ZQC wrappedPage = (ZQC)page;
					sourceDoc = wrappedPage.TC.TC.OO;
					sourcePage = wrappedPage.TC.TC.NO;
					cPDFDocIsFile = true;
				}
				else if (page is ImGearVectorPage)
				{
					// Vector pages must carry YJD data, or WrongImageFormat is raised. The
					// converter fills a fresh ImGearPDFDocument whose page 0 becomes the source,
					// and that document is disposed in finally.
					YJD vectorData = (page as ImGearVectorPage).NC as YJD;
					if (vectorData == null)
					{
						ImGearException.ThrowError(ImGearErrorCodes.WrongImageFormat);
					}
					vectorDocument = new ImGearPDFDocument();
					sourceDoc = vectorDocument.PDFDoc;
					cPDFDocIsFile = false;
					UPC converter = new UPC(vectorDocument, vectorData);
					converter.X();
					sourcePage = 0;
				}
				else if (page != null)
				{
					sourceDoc = PNC.TD();
					// Any other page is licensed through ImGearLicense.E and written as page 0 of
					// a new PNC. This uses the snapshot's text and image settings and, when
					// options are given, their forced color space.
					ImGearColorSpaceIDs imGearColorSpaceIDs = ImGearColorSpaceIDs.NONE;
					if (options != null)
					{
						imGearColorSpaceIDs = options.ForceColorspace;
					}
					ImGearPage licensedPage = ImGearLicense.E(page);
					sourceDoc.ZF(0, licensedPage, compression, settings.TextEncoding, settings.ImageFlag, settings.ImageSetting1, settings.ImageSetting2, imGearColorSpaceIDs);
					sourcePage = 0;
				}
				else
				{
					sourceDoc = PNC.TD();
				}
				sourceDoc.BH(outputDoc);
				// OVERWRITE and APPEND pass the fixed indices -1 and -2 to MG, INSERT passes
				// pageIndex, and REPLACE uses OG at pageIndex. Each copies one page starting at
				// sourcePage.
				switch (saveMode)
				{
				case ImGearSavingModes.OVERWRITE:
					outputDoc.MG(-1, sourceDoc, sourcePage, 1, 0);
					break;
				case ImGearSavingModes.APPEND:
					outputDoc.MG(-2, sourceDoc, sourcePage, 1, 0);
					break;
				case ImGearSavingModes.INSERT:
					outputDoc.MG(pageIndex, sourceDoc, sourcePage, 1, 0);
					break;
				case ImGearSavingModes.REPLACE:
					outputDoc.OG(pageIndex, sourceDoc, sourcePage, 1, true);
					break;
				}
				// Wraps the destination in an ImGearPDFDocument and adds one null entry per page
				// so its page array matches ID before RunPreflight converts it. The Boolean result
				// is not checked, and the write below follows either way.
				if (HasPreflightOptions(options))
				{
					ImGearPDFDocument preflightDocument = new ImGearPDFDocument(outputDoc, SK.LOAD_ALL);
					ImGearPDFDocumentPageArray pages = (ImGearPDFDocumentPageArray)preflightDocument.Pages;
					for (int i = 0; i < outputDoc.ID; i++)
					{
						pages.W(null);
					}
					RunPreflight(preflightDocument, options);
				}
				// Rewinds to offset 0 before IH writes, so output starts at the beginning even
				// after the stream was read for a non-overwrite mode.
				stream.JB(0L, VN.Begin);
				outputDoc.IH(settings.SaveFlags, settings.SaveSetting1, settings.SaveSetting2, stream);
				if (cPDFDocIsFile)
				{
					sourceDoc.Dispose();
				}
			}
			finally
			{
				// The destination and any vector conversion document are disposed even when a step
				// above throws.
				if (outputDoc != null)
				{
					outputDoc.Dispose();
				}
				if (vectorDocument != null)
				{
					vectorDocument.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads the stream through the generic LoadDocument path. When the result is a PDF
		/// document, its Metadata is returned after the document is disposed; otherwise a new empty
		/// head is returned.
		/// </summary>
		public override ImGearMetadataHead FP(ZN stream, ImGearLoadOptions options)
		{
			ImGearMetadataHead imGearMetadataHead = new ImGearMetadataHead();
			ImGearDocument imGearDocument = ImGearFileFormats.LoadDocument(stream.FB, 0, 0);
			if (imGearDocument is ImGearPDFDocument)
			{
				ImGearPDFDocument pdfDocument = imGearDocument as ImGearPDFDocument;
				imGearMetadataHead = pdfDocument.Metadata;
				pdfDocument.Dispose();
			}
			return imGearMetadataHead;
		}

		/// <summary>
		/// Does not read the stream; each call returns a new head whose child is a fresh PDF
		/// metadata tree.
		/// </summary>
		public override ImGearMetadataHead GP(ZN stream, int pageIndex, ImGearLoadOptions options)
		{
			ImGearMetadataHead imGearMetadataHead = new ImGearMetadataHead();
			imGearMetadataHead.Child = new ImGearMetadataTree(ImGearMetadataFormats.PDF, 13);
			return imGearMetadataHead;
		}

		/// <summary>
		/// Loads the source, applies the supplied metadata with GC and saves to target with
		/// OVERWRITE. A source that does not load as a PDF document leaves target untouched.
		/// </summary>
		public override void HP(ZN source, ZN target, ImGearMetadataHead metadata)
		{
			ImGearDocument imGearDocument = ImGearFileFormats.LoadDocument(source.FB, 0, -1);
			if (imGearDocument is ImGearPDFDocument)
			{
				ImGearPDFDocument pdfDocument = imGearDocument as ImGearPDFDocument;
				pdfDocument.GC(metadata);
				pdfDocument.Save(target.FB, ImGearSavingFormats.PDF, 0, 0, -1, ImGearSavingModes.OVERWRITE);
				pdfDocument.Dispose();
			}
		}

		public override ImGearDocument MP(ZN stream, int firstPage, int pageCount, SK mode, TM parameters)
		{
			PdfParameters settings = (PdfParameters)parameters;
			ImGearPDFDocument pdfDocument = null;
			PNC pdfDoc = PNC.WD(stream, settings.Password);
			pdfDocument = new ImGearPDFDocument(pdfDoc, mode);
			// Clamps the range to the open document. With ID 10: firstPage -3 gives start 0;
			// firstPage 7 with pageCount 5 gives start 7 and count 3; firstPage 20 with pageCount
			// -1 gives start 9 and count 1.
			int start = 0;
			if (firstPage < 0)
			{
				start = 0;
			}
			else if (firstPage >= pdfDoc.ID)
			{
				start = pdfDoc.ID - 1;
			}
			else
			{
				start = firstPage;
			}
			int count = 0;
			count = ((pageCount >= 0 && pageCount <= pdfDoc.ID - start) ? pageCount : (pdfDoc.ID - start));
			// Adds one null placeholder per page in range, so Pages.Count equals count while the
			// real position is kept in ActualStart and ActualCount.
			for (int i = start; i < start + count; i++)
			{
				ImGearPDFDocumentPageArray pageArray = (ImGearPDFDocumentPageArray)pdfDocument.Pages;
				pageArray.W(null);
			}
			// OP uses these two values as the page range to copy when this document is saved
			// again.
			pdfDocument.ActualStart = start;
			pdfDocument.ActualCount = count;
			return pdfDocument;
		}

		public override void OP(ImGearDocument document, ZN stream, int pageIndex, ImGearCompressions compression, ImGearSavingModes saveMode, ImGearSaveOptions options, TM parameters)
		{
			ImGearLicense.D(true);
			if (compression == ImGearCompressions.NONE)
			{
				compression = ImGearCompressions.RLE;
			}
			// Preflight is refused up front for LZW and JPEG2K by raising WrongCompression before
			// any document is opened. The check sees the value after NONE has become RLE.
			if (HasPreflightOptions(options) && (compression == ImGearCompressions.LZW || compression == ImGearCompressions.JPEG2K))
			{
				ImGearException.ThrowError(ImGearErrorCodes.WrongCompression, FTC.B(12987));
			}
			PdfParameters settings = (PdfParameters)parameters;
			PNC outputDoc = null;
			ImGearPDFDocument vectorDocument = null;
			// Destination selection matches NP: the existing PDF or converted PostScript for
			// non-overwrite modes, otherwise a new PNC from TD.
			if (saveMode != ImGearSavingModes.OVERWRITE)
			{
				switch (ImGearPDF.Y(stream))
				{
				case ImGearMetadataFormats.PDF:
					outputDoc = PNC.WD(stream, settings.Password);
					break;
				case ImGearMetadataFormats.PS:
				{
					int intParam1 = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3227)).Value;
					int intParam2 = (int)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3238)).Value;
					string stringParam = (string)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3251)).Value;
					bool boolParam = (bool)ImGearFileFormats.Filters.Get(ImGearFormats.PS).Parameters.GetByName(FTC.B(3280)).Value;
					outputDoc = PNC.YD(stream, intParam1, intParam2, stringParam, boolParam);
					break;
				}
				}
			}
			if (outputDoc == null)
			{
				outputDoc = PNC.TD();
			}
			PNC sourceDoc = null;
			// True means sourceDoc is disposed in finally. It is cleared only for
			// ImGearPDFDocument, whose PNC stays with the caller's document.
			bool cPDFDocIsFile = true;
			try
			{
				if (document is ImGearPDFDocument)
				{
					sourceDoc = ((ImGearPDFDocument)document).PDFDoc;
					cPDFDocIsFile = false;
				}
				else if (document is IQC)
				{
					// IQC documents expose their PDF document through SC. Its PNC is disposed in
					// finally because the flag stays true.
					IQC wrappedDocument = (IQC)document;
					sourceDoc = wrappedDocument.SC.PDFDoc;
					cPDFDocIsFile = true;
				}
				else if (document != null)
				{
					// Other documents are rebuilt page by page into a new PNC. Raster pages get
					// the snapshot's text and image settings and the options' forced color space.
					sourceDoc = PNC.TD();
					ImGearColorSpaceIDs imGearColorSpaceIDs = ImGearColorSpaceIDs.NONE;
					if (options != null)
					{
						imGearColorSpaceIDs = options.ForceColorspace;
					}
					// Vector pages are converted into one shared vectorDocument and each is then
					// copied to the end of sourceDoc; other pages append to sourceDoc at its
					// current end.
					for (int i = 0; i < document.Pages.Count; i++)
					{
						ImGearPage imGearPage = document.Pages[i];
						ImGearPage licensedPage = ImGearLicense.E(imGearPage);
						ImGearVectorPage imGearVectorPage = imGearPage as ImGearVectorPage;
						YJD vectorData = ((imGearVectorPage != null) ? (imGearVectorPage.NC as YJD) : null);
						if (vectorData != null)
						{
							if (vectorDocument == null)
							{
								vectorDocument = new ImGearPDFDocument();
							}
							UPC converter = new UPC(vectorDocument, vectorData);
							converter.X();
							sourceDoc.MG(-2, vectorDocument.PDFDoc, vectorDocument.PDFDoc.ID - 1, 1, 0);
							imGearVectorPage.PC();
						}
						else
						{
							sourceDoc.ZF(sourceDoc.ID, licensedPage, compression, settings.TextEncoding, settings.ImageFlag, settings.ImageSetting1, settings.ImageSetting2, imGearColorSpaceIDs);
						}
					}
				}
				else
				{
					sourceDoc = PNC.TD();
				}
				// For an ImGearPDFDocument the range comes from MP's ActualStart and ActualCount:
				// a document loaded from page 7 with three pages copies pages 7 to 9 of its
				// PDFDoc. Other documents copy Pages.Count pages from 0, and null copies 0 pages.
				int start = 0;
				int count = (document != null) ? document.Pages.Count : 0;
				if (document is ImGearPDFDocument)
				{
					start = ((ImGearPDFDocument)document).ActualStart;
					count = ((ImGearPDFDocument)document).ActualCount;
				}
				// Same mode mapping as NP, but copying count pages from start.
				switch (saveMode)
				{
				case ImGearSavingModes.OVERWRITE:
					outputDoc.MG(-1, sourceDoc, start, count, 0);
					break;
				case ImGearSavingModes.APPEND:
					outputDoc.MG(-2, sourceDoc, start, count, 0);
					break;
				case ImGearSavingModes.INSERT:
					outputDoc.MG(pageIndex, sourceDoc, start, count, 0);
					break;
				case ImGearSavingModes.REPLACE:
					outputDoc.OG(pageIndex, sourceDoc, start, count, true);
					break;
				}
				// For PDF documents, the metadata head's child tree, or that tree's first child
				// when it has children, is serialized by UTB.GB, decoded as UTF-8 and passed to
				// GG. Without a tree, an empty byte array is decoded instead.
				if (document is ImGearPDFDocument)
				{
					ImGearMetadataTree imGearMetadataTree = null;
					if (document.Metadata != null)
					{
						imGearMetadataTree = (ImGearMetadataTree)document.Metadata.Child;
					}
					if (imGearMetadataTree != null && imGearMetadataTree.Children != null && imGearMetadataTree.Children.Count > 0)
					{
						imGearMetadataTree = (ImGearMetadataTree)imGearMetadataTree.Children[0];
					}
					byte[] array = new byte[0];
					if (imGearMetadataTree != null)
					{
						array = UTB.GB(imGearMetadataTree);
					}
					string xMPStr = Encoding.UTF8.GetString(array);
					outputDoc.GG(xMPStr);
				}
				// Runs as in NP, after pages and metadata are in the destination and before the
				// write.
				if (HasPreflightOptions(options))
				{
					ImGearPDFDocument preflightDocument = new ImGearPDFDocument(outputDoc, SK.LOAD_ALL);
					ImGearPDFDocumentPageArray pages = (ImGearPDFDocumentPageArray)preflightDocument.Pages;
					for (int j = 0; j < outputDoc.ID; j++)
					{
						pages.W(null);
					}
					RunPreflight(preflightDocument, options);
				}
				// Rewinds so IH writes from the start of the stream.
				stream.JB(0L, VN.Begin);
				outputDoc.IH(settings.SaveFlags, settings.SaveSetting1, settings.SaveSetting2, stream);
			}
			finally
			{
				// Disposes only the PNCs this call owns: the source when cPDFDocIsFile is set,
				// plus the destination and any vector conversion document.
				if (cPDFDocIsFile && sourceDoc != null)
				{
					sourceDoc.Dispose();
				}
				if (outputDoc != null)
				{
					outputDoc.Dispose();
				}
				if (vectorDocument != null)
				{
					vectorDocument.Dispose();
				}
			}
		}

		/// <summary>
		/// Whether a page can be saved with this compression and these options is left to
		/// ImGearPDF.AB.
		/// </summary>
		public override bool CP(ImGearPage page, ImGearCompressions compression, ImGearSaveOptions options)
		{
			return ImGearPDF.AB(page, compression, options);
		}

		/// <summary>
		/// True only for an ImGearPDFSaveOptions whose PreflightOptions is non-null; null and other
		/// option types give false.
		/// </summary>
		private bool HasPreflightOptions(ImGearSaveOptions options)
		{
			if (options != null && options is ImGearPDFSaveOptions)
			{
				ImGearPDFSaveOptions pdfSaveOptions = options as ImGearPDFSaveOptions;
				if (pdfSaveOptions.PreflightOptions != null)
				{
					return true;
				}
			}
			return false;
		}

		private ImGearPDFPreflightConvertOptions GetPreflightOptions(ImGearSaveOptions options)
		{
			if (HasPreflightOptions(options))
			{
				return (options as ImGearPDFSaveOptions).PreflightOptions;
			}
			return null;
		}

		/// <summary>
		/// Returns true when there are no convert options or the report status is NO_ERROR, and
		/// false for any other status.
		/// </summary>
		private bool RunPreflight(ImGearPDFDocument document, ImGearSaveOptions options)
		{
			ImGearPDFPreflightConvertOptions convertOptions = GetPreflightOptions(options);
			if (convertOptions != null)
			{
				ImGearPDFPreflight preflight = new ImGearPDFPreflight(document);
				ImGearPDFPreflightReport imGearPDFPreflightReport = preflight.Convert(convertOptions);
				if (imGearPDFPreflightReport.Status == ImGearPDFPreflightConvertStatus.NO_ERROR)
				{
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unboxes the value to bool, so a non-bool value throws InvalidCastException before the
		/// native call.
		/// </summary>
		private void SetXfaAllowed(object value)
		{
			SetXfaAllowedNative((bool)value);
		}

		/// <summary>
		/// Boxes the native flag as object for the handler attached to the XFA parameter.
		/// </summary>
		private object GetXfaAllowed()
		{
			return GetXfaAllowedNative();
		}
	}
}
