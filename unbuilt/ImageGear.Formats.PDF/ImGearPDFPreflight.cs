/*
 * Runs PDF preflight checks and fixes through a native library, and provides the PDF format filter
 * for loading and saving. ImGearPDFPreflight creates a native preflight handle for a document and
 * asks it to verify, or to verify and fix. CPDFPreflightReportCreate copies the native report into
 * a tree of managed ImGearPDFPreflightReport nodes before the native report is deleted. The
 * managed tree is then post-processed: fix handlers keyed by report code run on leaf records,
 * child statuses are rolled up into parents, and codes and descriptions are rewritten.
 * ImGearPDFFilter registers named control parameters, reads them back into PDFLoadSaveOptions, and
 * uses NativePDFDocument to count, load and save pages or whole documents, merging into an
 * existing PDF or TIFF target when the saving mode is not OVERWRITE.
 */
namespace ImageGear.Formats.PDF
{

	using System = global::System;
	using Runtime = global::System.Runtime;
	using Text = global::System.Text;
	using ImGear = ImageGear.Core;
	using Internal = global::ImageGear.Internal;

	/// <summary>
	/// handles pdf preflight verification and fixing by wrapping exposed igPDF dll exports.
	/// </summary>
	public sealed class ImGearPDFPreflight : ImGearPDFObject
	{
		/// <summary>
		/// Document that is given to the fix handlers and the compliance checker; Convert also
		/// updates its modified date.
		/// </summary>
		private ImGearPDFDocument m_document;
		/// <summary>
		/// Zero-based page number parsed from an INCOMPLIANT_PAGE report node and passed to every
		/// fix handler that runs afterwards. Convert resets it to -1, so -1 means no page has been
		/// found yet. Within one traversal a value set by a page node carries over to later nodes
		/// until another page node replaces it.
		/// </summary>
		private int m_actualPageNumber;

		/// <summary>
		/// ImGearPDFPreflight constructor
		/// </summary>
		public ImGearPDFPreflight(ImGearPDFDocument document)
		{
			// m_document is assigned before the native call, so it is set even when the create
			// call throws. The exception goes to ReportException instead of leaving the
			// constructor.
			try
			{
				m_document = document;
				// The native preflight handle is kept in the inherited m_pdfObject and is freed by
				// ReleasePDFObject.
				m_pdfObject = CPDFPreflight_Create(document.PDFDoc.m_pdfObject);
			}
			catch (System.Exception ex)
			{
				ReportException(ex);
			}
		}

		/// <summary>
		/// The native entry points work on raw handles. The report handle returned by VerifyAndFix
		/// or VerifyCompliance is converted into managed objects first and only then passed to
		/// CPDFPreflightReport_Delete.
		/// </summary>
		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflight_Create")]
		private static extern System.IntPtr CPDFPreflight_Create(nint document);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflight_Delete")]
		private static extern void CPDFPreflight_Delete(System.IntPtr preflight);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflight_VerifyAndFix")]
		private static extern System.IntPtr CPDFPreflight_VerifyAndFix(System.IntPtr preflight, System.IntPtr options);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflight_VerifyCompliance")]
		private static extern System.IntPtr CPDFPreflight_VerifyCompliance(System.IntPtr preflight, ImGearPDFPreflightProfile profile, int startPage, int pageCount);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflightReport_Delete")]
		private static extern void CPDFPreflightReport_Delete(System.IntPtr report);

		/// <summary>
		/// Takes no report argument, so a single length is used as the buffer capacity for every
		/// report description.
		/// </summary>
		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflightReport_GetDescriptionLength")]
		private static extern int CPDFPreflightReport_GetDescriptionLength();

		/// <summary>
		/// The native side writes an ANSI (LPStr) string into a StringBuilder whose capacity the
		/// caller has already set.
		/// </summary>
		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflightReport_GetDescription")]
		private static extern int CPDFPreflightReport_GetDescription(System.IntPtr report, [Runtime.InteropServices.MarshalAs(Runtime.InteropServices.UnmanagedType.LPStr)] Text.StringBuilder description);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflightReport_GetCode")]
		private static extern ImGearPDFPreflightReportCodes CPDFPreflightReport_GetCode(System.IntPtr report);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflightReport_GetStatus")]
		private static extern ImGearPDFPreflightStatusCode CPDFPreflightReport_GetStatus(System.IntPtr report);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflightReport_GetRecordCount")]
		private static extern int CPDFPreflightReport_GetRecordCount(System.IntPtr report);

		[Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflightReport_GetRecord")]
		private static extern System.IntPtr CPDFPreflightReport_GetRecord(System.IntPtr report, int recordIndex);

		/// <summary>
		/// Frees the native preflight object stored in m_pdfObject by the constructor.
		/// </summary>
		internal override void ReleasePDFObject()
		{
			CPDFPreflight_Delete(m_pdfObject);
		}

		/// <summary>
		/// Applies any fixes to the document given the selected criteria.
		/// </summary>
		/// <remarks>
		/// Use to fix embedded ICC profiles and/or add output intent having created a preflight for a document.
		/// </remarks>
		/// <param name="options"> The options that describe what fixups need to be performed. </param>
		public ImGearPDFPreflightReport Convert(ImGearPDFPreflightConvertOptions options)
		{
			// Stays null if the license check or any later step throws, because the exception goes
			// to ReportException and the method still returns.
			ImGearPDFPreflightReport convertFixReport = null;

			try
			{
				// The license feature is checked before the native verify-and-fix call, so no
				// native work is done when the check throws.
				Internal.LicenseManager.Instance.CheckFeature(ImGear.ImGearLicenseFeature.PDF_PREFLIGHT, Internal.StringTable.Get(21476));

				// The native call returns the root of a report tree. It is copied into managed
				// nodes on the next line, because the handle is deleted a few lines later.
				System.IntPtr reportHandle = CPDFPreflight_VerifyAndFix(m_pdfObject, options.m_pdfObject);
				convertFixReport = CPDFPreflightReportCreate(reportHandle);
				// Reset so a page number parsed in an earlier Convert call is not reused for this
				// report.
				m_actualPageNumber = -1;
				// Walks the managed tree and runs the registered fix handlers on leaf records.
				// Handlers may change a record's code, status and description.
				ConvertStop(convertFixReport, m_document, options);
				CPDFPreflightReport_Delete(reportHandle);

				// Statuses are rolled up and the root code set first.
				// AddSupplementalInformationToReport therefore sees the final root status, and
				// when that status is Warning it replaces the root description.
				CorrectReportDescription(convertFixReport);
				AddSupplementalInformationToReport(convertFixReport, options.Profile);

				// Reached only when every earlier step finished without an exception.
				m_document.UpdateModifiedDate();
			}
			catch (System.Exception ex)
			{
				ReportException(ex);
			}

			return convertFixReport;
		}

		/// <summary>
		/// Determines if the selected pdf document will pass or fail a given verification.
		/// </summary>
		/// <remarks>
		/// The chosen document structure is processed against what is expected for the given profile.
		/// </remarks>
		/// <param name="profile"> The profile for which to test the document against. </param>
		public ImGearPDFPreflightReport VerifyCompliance(ImGearPDFPreflightProfile profile, int startPage, int pageCount)
		{
			// Remains null when any step throws; the exception goes to ReportException.
			ImGearPDFPreflightReport complianceReport = null;

			try
			{
				// Same license feature as Convert, with a different message index. The check runs
				// before any native call.
				bool result = Internal.LicenseManager.Instance.CheckFeature(ImGear.ImGearLicenseFeature.PDF_PREFLIGHT, Internal.StringTable.Get(21517));

				System.IntPtr reportHandle = CPDFPreflight_VerifyCompliance(m_pdfObject, profile, startPage, pageCount);
				complianceReport = CPDFPreflightReportCreate(reportHandle);
				// Runs PreflightComplianceChecker on the document, the managed report and the
				// profile, after the native verification has filled the report.
				VerifyComplianceStop(complianceReport, profile, startPage, pageCount);
				// Because handlers exist for some codes, Unfixable records with those codes are
				// reported as Fixable, since Convert can deal with them.
				CorrectReportDescription(complianceReport);
				CPDFPreflightReport_Delete(reportHandle);
			}
			catch (System.Exception ex)
			{
				ReportException(ex);
			}

			return complianceReport;
		}

		private void VerifyComplianceStop(ImGearPDFPreflightReport report, ImGearPDFPreflightProfile profile, int startPage, int pageCount)
		{
			Internal.PreflightComplianceChecker complianceStop = new Internal.PreflightComplianceChecker(m_document, report, profile);
			complianceStop.Run();
		}

		/// <summary>
		/// Maps report codes to the managed fix handlers. Lookups in CorrectSubStatus and
		/// ReportFixHandler only succeed after CreateFixReportHandlerMap has filled it.
		/// </summary>
		private System.Collections.Generic.Dictionary<ImGearPDFPreflightReportCodes, Internal.PreflightFixHandler> m_fixReportHandlerMap = new System.Collections.Generic.Dictionary<ImGearPDFPreflightReportCodes, Internal.PreflightFixHandler>();

		private void CreateFixReportHandlerMap()
		{
			// Filling only while the map is empty makes repeated calls harmless. Without this
			// check, Dictionary.Add would throw on the duplicate keys in the second call. The
			// three codes each get their own ColorSpaceFixHandler instance.
			if (m_fixReportHandlerMap.Count == 0)
			{
				m_fixReportHandlerMap.Add(ImGearPDFPreflightReportCodes.INCOMPLIANT_ICC_COLOR_SPACES, new Internal.ColorSpaceFixHandler());
				m_fixReportHandlerMap.Add(ImGearPDFPreflightReportCodes.INCOMPLIANT_DEVICE_COLOR_SPACES, new Internal.ColorSpaceFixHandler());
				m_fixReportHandlerMap.Add(ImGearPDFPreflightReportCodes.INCOMPLIANT_OUTPUT_INTENT, new Internal.ColorSpaceFixHandler());
			}
		}

		private void ConvertStop(ImGearPDFPreflightReport report, ImGearPDFDocument document, ImGearPDFPreflightConvertOptions options)
		{
			CreateFixReportHandlerMap();

			// A page node carries its page number in its description, between one token and a
			// following end token. For example, if the text between them is "12", the value stored
			// is 11, converting it to a zero-based page.
			if (report.Code == ImGearPDFPreflightReportCodes.INCOMPLIANT_PAGE)
			{
				string actualPageToken = Internal.StringTable.Get(21560);
				int pos = report.Description.IndexOf(actualPageToken) + actualPageToken.Length;
				int end = report.Description.IndexOf(Internal.StringTable.Get(16772), pos);
				int actualPage = 0;
				// If the text between the tokens is not an integer, m_actualPageNumber keeps its
				// previous value.
				if (int.TryParse(report.Description.Substring(pos, end - pos), out actualPage))
					m_actualPageNumber = actualPage - 1;
			}

			// Depth-first walk. Records with children are recursed into and only leaves reach
			// ReportFixHandler. A record whose code is SUCCESS is skipped together with all of its
			// children.
			foreach (ImGearPDFPreflightReport record in report.Records)
			{
				if (record.Code == ImGearPDFPreflightReportCodes.SUCCESS)
					continue;

				if (record.Records != null && record.Records.Count > 0)
					ConvertStop(record, document, options);
				else
					ReportFixHandler(record, document, options);
			}
		}

		/// <summary>
		/// Sets the final code from the rolled-up status. Fixed becomes SUCCESS, Warning leaves the
		/// code as it is, and any other status becomes INCOMPLIANT_DOCUMENT.
		/// </summary>
		private void CorrectReportDescription(ImGearPDFPreflightReport report)
		{
			CreateFixReportHandlerMap();

			// The roll-up runs first, so the status checks below see the aggregated value rather
			// than the native one.
			CorrectSubStatus(report);

			if (report.Status != ImGearPDFPreflightStatusCode.Fixed && report.Status != ImGearPDFPreflightStatusCode.Warning)
			{
				report.Code = ImGearPDFPreflightReportCodes.INCOMPLIANT_DOCUMENT;
				return;
			}

			if (report.Status == ImGearPDFPreflightStatusCode.Fixed)
				report.Code = ImGearPDFPreflightReportCodes.SUCCESS;
		}

		// ensures checks for any sub-statuses and forwards them up accordingly
		private void CorrectSubStatus(ImGearPDFPreflightReport report)
		{
			// Leaf records keep the status they already have.
			if (report.Records == null || report.Records.Count == 0)
				return;

			// The parent takes the child status with the highest underlying enum value, or Fixed
			// when no child is higher. The result therefore depends on the declared order of
			// ImGearPDFPreflightStatusCode.
			ImGearPDFPreflightStatusCode parentStatus = ImGearPDFPreflightStatusCode.Fixed;
			foreach (ImGearPDFPreflightReport record in report.Records)
			{
				// Recursing before reading record.Status means each child already reflects its own
				// descendants when it is compared.
				if (record.Records != null)
					CorrectSubStatus(record);

				// handlers are setup for all record codes that reach unfixable condition
				if (record.Status == ImGearPDFPreflightStatusCode.Unfixable)
				{
					// An Unfixable record becomes Fixable only when a handler is registered for
					// its code.
					if (m_fixReportHandlerMap.ContainsKey(record.Code))
						record.Status = ImGearPDFPreflightStatusCode.Fixable;
				}

				if (record.Status > parentStatus)
					parentStatus = record.Status;
			}

			// The parent's own status is replaced by the rolled-up value, even when that value is
			// lower than its original status.
			SetReportStatus(report, parentStatus);
		}

		/// <summary>
		/// Prefixes the description with a status-specific string, and only when the status
		/// actually changes. So a report whose status is already Fixed gets no second prefix. Other
		/// statuses, such as Fixable, add no prefix, and the Warning prefix is skipped for
		/// INCOMPLIANT_DOCUMENT nodes.
		/// </summary>
		private void SetReportStatus(ImGearPDFPreflightReport report, ImGearPDFPreflightStatusCode status)
		{
			if (report.Status == status)
				return;

			if (status == ImGearPDFPreflightStatusCode.Fixed)
				report.Description = Internal.StringTable.Get(21571) + report.Description;

			if (status == ImGearPDFPreflightStatusCode.Failed)
				report.Description = Internal.StringTable.Get(21588) + report.Description;

			if (status == ImGearPDFPreflightStatusCode.Warning && report.Code != ImGearPDFPreflightReportCodes.INCOMPLIANT_DOCUMENT)
				report.Description = Internal.StringTable.Get(21607) + report.Description;

			report.Status = status;
		}

		/// <summary>
		/// Records with no registered handler are left untouched. A handler signals success by
		/// setting record.Code to SUCCESS. The record is then marked Fixed and gets the same prefix
		/// that SetReportStatus uses for Fixed.
		/// </summary>
		private void ReportFixHandler(ImGearPDFPreflightReport record, ImGearPDFDocument document, ImGearPDFPreflightConvertOptions options)
		{
			if (m_fixReportHandlerMap.ContainsKey(record.Code))
			{
				m_fixReportHandlerMap[record.Code].Fix(record, document, options, m_actualPageNumber);

				if (record.Code == ImGearPDFPreflightReportCodes.SUCCESS)
				{
					record.Status = ImGearPDFPreflightStatusCode.Fixed;
					record.Description = Internal.StringTable.Get(21571) + record.Description;
				}
			}
		}

		/// <summary>
		/// Only a Warning root is changed, and its description is replaced entirely, not prefixed.
		/// Profiles other than the three listed leave profileString empty, so the message is built
		/// from the two fixed parts alone.
		/// </summary>
		private static void AddSupplementalInformationToReport(ImGearPDFPreflightReport report, ImGearPDFPreflightProfile profile)
		{
			if (report.Status == ImGearPDFPreflightStatusCode.Warning)
			{
				string profileString = "";

				switch (profile)
				{
					case ImGearPDFPreflightProfile.PDFA_1A_2005:
						profileString = Internal.StringTable.Get(21630); break;
					case ImGearPDFPreflightProfile.PDFA_1B_2005:
						profileString = Internal.StringTable.Get(21647); break;
					case ImGearPDFPreflightProfile.PDFX_3_2003:
						profileString = Internal.StringTable.Get(21664); break;
				}

				report.Description = Internal.StringTable.Get(21679) + profileString + Internal.StringTable.Get(21742);
			}
		}

		/// <summary>
		/// Recursively copies a native report and its records into managed nodes, keeping record
		/// order. A zero handle yields null. A zero record handle is added to the parent's list as
		/// a null entry.
		/// </summary>
		private ImGearPDFPreflightReport CPDFPreflightReportCreate(System.IntPtr report)
		{
			if (report == System.IntPtr.Zero)
				return null;

			ImGearPDFPreflightReportCodes code = CPDFPreflightReport_GetCode(report);
			ImGearPDFPreflightStatusCode status = CPDFPreflightReport_GetStatus(report);
			// The buffer capacity comes from the global description length, not from this
			// particular report.
			Text.StringBuilder description = new Text.StringBuilder(CPDFPreflightReport_GetDescriptionLength());
			int result = CPDFPreflightReport_GetDescription(report, description);
			int recordCount = CPDFPreflightReport_GetRecordCount(report);

			ImGearPDFPreflightReport reportObject = new ImGearPDFPreflightReport(code, status, description.ToString(), recordCount);

			// Indexes 0 through recordCount - 1 are read in order, so managed records keep the
			// native order.
			for (int firstRecordIndex = 0; firstRecordIndex < recordCount; firstRecordIndex++)
			{
				ImGearPDFPreflightReport subReport = CPDFPreflightReportCreate(CPDFPreflightReport_GetRecord(report, firstRecordIndex));
				reportObject.MySubRecords.Add(subReport);
			}

			return reportObject;
		}
	}


	/// <summary>
	/// encapsulates the structure of the report returned by a call to Convert or VerifyCompliance
	/// </summary>
	public sealed class ImGearPDFPreflightReport
	{
		/// <summary>
		/// Default of an empty string applies to instances made with the parameterless constructor,
		/// which also leaves m_subRecords null.
		/// </summary>
		private string m_description = ""; // description string of the report record.
		private ImGearPDFPreflightReportCodes m_code; // code associated with the description.
		private ImGearPDFPreflightStatusCode m_status; // result of the verification/fixing.
		/// <summary>
		/// Created with a capacity equal to the native record count.
		/// </summary>
		private System.Collections.Generic.List<ImGearPDFPreflightReport> m_subRecords;

		internal ImGearPDFPreflightReport() { }

		internal ImGearPDFPreflightReport(ImGearPDFPreflightReportCodes code, ImGearPDFPreflightStatusCode status,
											string description, int recordCount)
		{
			m_code = code;
			m_status = status;
			m_description = description;
			m_subRecords = new System.Collections.Generic.List<ImGearPDFPreflightReport>(recordCount);
		}

		/// <summary>
		/// Get the code for this report node.
		/// </summary>
		public ImGearPDFPreflightReportCodes Code
		{
			get { return m_code; }
			// The internal setters let the preflight post-processing rewrite code, status and
			// description, while public callers can only read them.
			internal set { m_code = value; }
		}

		/// <summary>
		/// Get the status for this report node.
		/// </summary>
		public ImGearPDFPreflightStatusCode Status
		{
			get { return m_status; }
			internal set { m_status = value; }
		}

		/// <summary>
		/// Get the description for this report node.
		/// </summary>
		public string Description
		{
			get { return m_description; }
			internal set { m_description = value; }
		}

		/// <summary>
		/// Gets a list of any subsequent records associated to this node. Can be zero.
		/// </summary>
		public System.Collections.Generic.IList<ImGearPDFPreflightReport> Records
		{
			// Wraps the live list in a read-only view. Callers cannot add or remove records but do
			// see changes made later through MySubRecords.
			get { return this.MySubRecords.AsReadOnly(); }
		}

		internal System.Collections.Generic.List<ImGearPDFPreflightReport> MySubRecords
		{
			get { return m_subRecords; }
		}
	}
}
namespace ImageGear.Internal
{
	using System = global::System;

	/// <summary>
	/// Provides loading and saving of PDF files.
	/// </summary>
	internal class ImGearPDFFilter : FormatFilter
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ImGearPDFFilter()
		{
			// Initialize runs first so the format identity is set before the parameters are
			// registered.
			Initialize();
			SetupFilterParameters();
		}

		// factory method to create an instance on ImGearPDFFilter
		public static ImageGear.Formats.IImGearFormat CreateFormat()
		{
			return new ImGearPDFFilter();
		}

		// Initializes ImGearPDFFilter class fields.
		private void Initialize()
		{
			// Identity strings come from StringTable entries.
			base.m_filterEnum = ImageGear.Formats.ImGearFormats.PDF;
			m_name = StringTable.Get(21781);
			m_description = StringTable.Get(21786);
			m_extensions = StringTable.Get(21819);
			m_mimeType = StringTable.Get(21840);
		}

		// Initializes filter parameters.
		private void SetupFilterParameters()
		{
			// Each parameter is registered under a StringTable name with a default value.
			// GetLoadSaveOptions looks them up by the same names and casts each value, so a
			// default's type must match its cast. For example, the boxed 0 for a resolution is
			// unboxed as int.
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(19544), ImageGear.Formats.PDF.ImGearPDFTextEncoding.NONE));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(20189), false));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(20228), 0));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(20247), 0));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(4382), (int)ImageGear.Formats.PDF.ImGearPDF.DefaultBkMode));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(4405), (int)ImageGear.Formats.PDF.ImGearPDF.DefaultBkMode));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(2303), ImageGear.Formats.PDF.ImGearPSType.POSTSCRIPT));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(19533), ImageGear.Formats.PDF.ImGearPSLevel.LEVEL_3));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(20432), (int)ImageGear.Formats.PDF.ImGearPDF.DefaultMinBlackWhiteRes));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(684), 0));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(695), 0));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(20464), ImageGear.Formats.PDF.ImGearPDFSmoothFlags.NONE));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(708), ""));
			m_parameters.Add(new ImageGear.Formats.ImGearControlParameter(StringTable.Get(737), true));
		}

		// Gets loading/saving options.
		public override ImGearLoadSaveOptions GetLoadSaveOptions()
		{
			// Takes a snapshot of the current parameter values. Changing a parameter later does
			// not affect an options object that was already built.
			return new PDFLoadSaveOptions{
				TextEncoding = (ImageGear.Formats.PDF.ImGearPDFTextEncoding)m_parameters.GetByName(StringTable.Get(19544)).Value,
					TextFlag = (bool)m_parameters.GetByName(StringTable.Get(20189)).Value,
					ResolutionX = (int)m_parameters.GetByName(StringTable.Get(20228)).Value,
					ResolutionY = (int)m_parameters.GetByName(StringTable.Get(20247)).Value,
					BkMode = (int)m_parameters.GetByName(StringTable.Get(4382)).Value,
					SecondaryBkMode = (int)m_parameters.GetByName(StringTable.Get(4405)).Value,
					PSType = (ImageGear.Formats.PDF.ImGearPSType)m_parameters.GetByName(StringTable.Get(2303)).Value,
					PSLevel = (ImageGear.Formats.PDF.ImGearPSLevel)m_parameters.GetByName(StringTable.Get(19533)).Value,
					MinBlackWhiteRes = (int)m_parameters.GetByName(StringTable.Get(20432)).Value,
					SaveResolutionX = (int)m_parameters.GetByName(StringTable.Get(684)).Value,
					SaveResolutionY = (int)m_parameters.GetByName(StringTable.Get(695)).Value,
					SmoothFlags = (ImageGear.Formats.PDF.ImGearPDFSmoothFlags)m_parameters.GetByName(StringTable.Get(20464)).Value,
					Password = (string)m_parameters.GetByName(StringTable.Get(708)).Value,
					OpenFlag = (bool)m_parameters.GetByName(StringTable.Get(737)).Value
			};
		}

		// Determines whether specified file was stored by this codec.
		public override bool IsFileInCodecFormat(FormatStream file)
		{
			// Returns true only when GetMetadataFormat identifies the stream as PDF.
			bool isPDFPage = false;

			if (ImageGear.Formats.PDF.ImGearPDF.GetMetadataFormat(file) == ImageGear.Formats.ImGearMetadataFormats.PDF)
			{
				isPDFPage = true;
			}

			return isPDFPage;
		}

		// Gets number of pages in document stored in file.
		public override int GetPageCount(FormatStream file, ImGearLoadSaveOptions options)
		{
			// The options must be a PDFLoadSaveOptions, otherwise the cast throws. The whole
			// document is opened only to read Count and is disposed before returning.
			PDFLoadSaveOptions pdfOptions = (PDFLoadSaveOptions)options;
			// Load the document.
			NativePDFDocument pdfDoc = NativePDFDocument.Open(file, pdfOptions.ResolutionX, pdfOptions.ResolutionY, pdfOptions.Password, pdfOptions.OpenFlag);

			int pageCount = pdfDoc.Count;
			pdfDoc.Dispose();

			return pageCount;
		}

		// Loads raster page from file.
		public override ImageGear.Core.ImGearRasterPage LoadRasterPage(FormatStream file, int pageNumber, ImGearLoadPurpose purpose, ImGearLoadSaveOptions options)
		{
			// Returns null for every call; pages are loaded through LoadPage instead.
			return null;
		}

		// Loads a page from the file.
		public override ImageGear.Core.ImGearPage LoadPage(FormatStream file, int pageNumber, ImGearLoadPurpose purpose, ImGearLoadSaveOptions options)
		{
			// Opens the document, wraps the page at pageNumber in an ImGearPDFPage, and then
			// disposes its local handle to the document.
			PDFLoadSaveOptions pdfOptions = (PDFLoadSaveOptions)options;

			// Load the document.
			NativePDFDocument pdfDoc = NativePDFDocument.Open(file, pdfOptions.ResolutionX, pdfOptions.ResolutionY, pdfOptions.Password, pdfOptions.OpenFlag);

			// Get the wanted page.
			ImageGear.Formats.PDF.ImGearPDFPage page = new ImageGear.Formats.PDF.ImGearPDFPage(pdfDoc.GetPage(pageNumber), ImageGear.Formats.ImGearMetadataFormats.PDF);

			pdfDoc.Dispose();

			return page;
		}

		// Saves one page to the specified output stream.
		public override void SavePage(ImageGear.Core.ImGearPage page, FormatStream file, int pageNumber, ImageGear.Formats.ImGearCompressions compression, ImageGear.Formats.ImGearSavingModes mode, ImageGear.Formats.ImGearSaveOptions options, ImGearLoadSaveOptions pOptions)
		{
			// Saving is licensed first, before any stream or document is touched.
			ImageGear.Core.ImGearLicense.VerifySaving(true);

			// NONE is replaced by JPEG, so image pages inserted below are compressed.
			if (compression == ImageGear.Formats.ImGearCompressions.NONE)
				compression = ImageGear.Formats.ImGearCompressions.JPEG; // Force JPEG compression

			PDFLoadSaveOptions saveOptions = (PDFLoadSaveOptions)pOptions;
			// The MIME type is read from the TIFF filter's parameters. It is only used when an
			// existing TIFF target is converted.
			string mimeType = (string)ImageGear.Formats.ImGearFileFormats.Filters.Get(ImageGear.Formats.ImGearFormats.TIFF).Parameters.GetByName(StringTable.Get(667)).Value;

			NativePDFDocument doc = null;
			// For modes other than OVERWRITE, existing content in the stream is loaded: TIFF is
			// converted and PDF is opened with the save resolutions. Any other format, or
			// OVERWRITE mode, leads to a new empty document.
			if (mode != ImageGear.Formats.ImGearSavingModes.OVERWRITE)
			{
				switch (ImageGear.Formats.PDF.ImGearPDF.GetMetadataFormat(file))
				{
					case ImageGear.Formats.ImGearMetadataFormats.TIFF:
						doc = NativePDFDocument.FromTiff(file, mimeType);
						break;

					case ImageGear.Formats.ImGearMetadataFormats.PDF:
						doc = NativePDFDocument.Open(file, saveOptions.SaveResolutionX, saveOptions.SaveResolutionY, saveOptions.Password, saveOptions.OpenFlag);
						break;
				}
			}

			if (doc == null)
				doc = NativePDFDocument.Create();

			NativePDFDocument pdfPage = null;
			int startFrame = 0;

			// Tracks ownership of pdfPage. A source that comes from an ImGearPDFPage belongs to
			// that page's document and is not disposed here, while a temporary document created
			// here is disposed.
			bool deletePage = true;

			if (page is ImageGear.Formats.PDF.ImGearPDFPage)
			{
				pdfPage = ((ImageGear.Formats.PDF.ImGearPDFPage)page).PageReference.Document;
				startFrame = ((ImageGear.Formats.PDF.ImGearPDFPage)page).PageReference.PageIndex;
				deletePage = false;
			}
			else if (page is ImageGear.Core.ImGearVectorPage)
			{
				// Vector pages that are not ImGearPDFPage instances are reported as
				// INCORRECT_FORMAT.
				ImageGear.Core.ImGearException.ThrowError(ImageGear.Core.ImGearErrorCodes.INCORRECT_FORMAT);
			}
			else if (page != null)
			{
				// A raster page is placed at index 0 of a new one-page temporary document, after
				// ImGearLicense.PreparePage. ForceColorspace comes from options when they are
				// given, and is SAME otherwise.
				pdfPage = NativePDFDocument.Create();
				ImageGear.Core.ImGearColorSpaceIDs fixColorSpace = ImageGear.Core.ImGearColorSpaceIDs.SAME;

				if (options != null)
					fixColorSpace = options.ForceColorspace;

				ImageGear.Core.ImGearPage page2 = ImageGear.Core.ImGearLicense.PreparePage(page);
				pdfPage.InsertImagePage(0, page2, compression, saveOptions.TextEncoding, saveOptions.TextFlag, saveOptions.ResolutionX, saveOptions.ResolutionY, fixColorSpace);
				startFrame = 0;
			}
			else
				pdfPage = NativePDFDocument.Create();

			// Save page
			switch (mode)
			{
				// The mode chooses the position argument: OVERWRITE passes -1, APPEND passes -2,
				// and INSERT and REPLACE pass pageNumber. In every case one page is taken from
				// startFrame.
				case ImageGear.Formats.ImGearSavingModes.OVERWRITE:
					doc.InsertPages(-1, pdfPage, startFrame, 1, 0);
					break;

				case ImageGear.Formats.ImGearSavingModes.APPEND:
					doc.InsertPages(-2, pdfPage, startFrame, 1, 0);
					break;

				case ImageGear.Formats.ImGearSavingModes.INSERT:
					doc.InsertPages(pageNumber, pdfPage, startFrame, 1, 0);
					break;

				case ImageGear.Formats.ImGearSavingModes.REPLACE:
					doc.ReplacePages(pageNumber, pdfPage, startFrame, 1, true);
					break;
			}

			// Moves back to the start of the stream so the saved document is written from the
			// beginning, over the content read earlier.
			file.Rewind(); // Rewind

			doc.Save(saveOptions.PSType, saveOptions.PSLevel, saveOptions.TextEncoding, file);

			// Only the temporary source built in this method is disposed.
			if (deletePage)
				pdfPage.Dispose();

			doc.Dispose();
		}

		// Loads the document from the file.
		public override ImageGear.Core.ImGearDocument LoadDocument(FormatStream file, int firstPageNumber, int pageCount, ImGearLoadPurpose purpose, ImGearLoadSaveOptions options)
		{
			// Loads only the page range structure; each page slot starts out as a null
			// placeholder.
			PDFLoadSaveOptions pdfOptions = (PDFLoadSaveOptions)options;

			// Load the document.
			ImageGear.Formats.PDF.ImGearPDFDocument pdfDocument = null;

			{
				NativePDFDocument doc = NativePDFDocument.Open(file, pdfOptions.ResolutionX, pdfOptions.ResolutionY, pdfOptions.Password, pdfOptions.OpenFlag);
				pdfDocument = new ImageGear.Formats.PDF.ImGearPDFDocument(doc, purpose);

				// Correct zero based "firstPageNumber" value 
				int firstPage = 0;
				// Clamping example: with 5 pages, firstPageNumber 7 gives firstPage 4. pageCount
				// -1 or 10 then gives actualCount 1, and pageCount 0 gives 0.
				if (firstPageNumber < 0)
				{
					firstPage = 0;
				}
				else if (firstPageNumber >= doc.Count)
				{
					firstPage = doc.Count - 1;
				}
				else
				{
					firstPage = firstPageNumber;
				}

				// Correct "pageCount" value
				int actualCount = 0;
				// A negative pageCount, or one that runs past the end, selects every page from
				// firstPage to the last page.
				if (pageCount < 0 || pageCount > doc.Count - firstPage)
				{
					actualCount = doc.Count - firstPage;
				}
				else
				{
					actualCount = pageCount;
				}

				// Fill pages with null objects
				for (int i = firstPage; i < firstPage + actualCount; i++)
				{
					((ImageGear.Formats.PDF.ImGearPDFDocumentPageArray)pdfDocument.Pages).AddInternal(null);
				}

				// Fill "ActualStart" and "ActualCount" properties
				pdfDocument.ActualStart = firstPage;
				// ActualStart and ActualCount record which native pages the placeholders stand
				// for. SaveDocument copies exactly that range.
				pdfDocument.ActualCount = actualCount;

				// Add metadata
				pdfDocument.Metadata.Format = ImageGear.Formats.ImGearMetadataFormats.PDF;
				// Makes sure the metadata root has a PDF tree tagged 15. An existing tree is
				// retagged in place, and its first child is retagged 16 when that child is also a
				// tree.
				if (pdfDocument.Metadata.Child == null)
				{
					pdfDocument.Metadata.Child = new ImageGear.Core.ImGearMetadataTree(ImageGear.Formats.ImGearMetadataFormats.PDF, 15);
				}
				else
				{
					ImageGear.Core.ImGearMetadataNode child1 = pdfDocument.Metadata.Child;
					if (child1 is ImageGear.Core.ImGearMetadataTree)
					{
						child1.Format = ImageGear.Formats.ImGearMetadataFormats.PDF;
						child1.Tag = 15;

						child1 = ((ImageGear.Core.ImGearMetadataTree)child1).Children[0];
						if (child1 is ImageGear.Core.ImGearMetadataTree)
						{
							child1.Format = ImageGear.Formats.ImGearMetadataFormats.PDF;
							child1.Tag = 16;
						}
					}
				}
			}

			return pdfDocument;
		}

		// Retrieves the document metadata from one file stored in specified format.
		public override ImageGear.Core.ImGearMetadataHead GetMetadata(FormatStream file, ImageGear.Formats.ImGearLoadOptions options)
		{
			// Returns an empty head when the loaded document is not an ImGearPDFDocument.
			ImageGear.Core.ImGearMetadataHead head = new ImageGear.Core.ImGearMetadataHead();

			ImGearLoadSaveOptions loadOptions = this.GetLoadSaveOptions();
			// Uses the filter's current parameters from GetLoadSaveOptions rather than the options
			// argument. A pageCount of 0 passes the clamp unchanged, so no page placeholders are
			// created.
			ImageGear.Core.ImGearDocument doc = this.LoadDocument(file, 0, 0, ImGearLoadPurpose.METADATA, loadOptions);

			if (doc is ImageGear.Formats.PDF.ImGearPDFDocument)
			{
				ImageGear.Formats.PDF.ImGearPDFDocument doc1 = doc as ImageGear.Formats.PDF.ImGearPDFDocument;
				head = (doc as ImageGear.Formats.PDF.ImGearPDFDocument).Metadata;
				doc1.Dispose();
			}

			return head;
		}

		// Retrieves the page metadata from one file stored in specified format
		public override ImageGear.Core.ImGearMetadataHead GetPageMetadata(FormatStream file, int pageNumber, ImageGear.Formats.ImGearLoadOptions options)
		{
			// Returns a new head with an empty PDF tree tagged 15 and does not read the file.
			ImageGear.Core.ImGearMetadataHead ipmd = new ImageGear.Core.ImGearMetadataHead();

			ipmd.Child = new ImageGear.Core.ImGearMetadataTree(ImageGear.Formats.ImGearMetadataFormats.PDF, 15);

			return ipmd;
		}

		// Writes metadata to existing file.
		public override void SetMetadata(FormatStream file, FormatStream newFileStream, ImageGear.Core.ImGearMetadataHead head)
		{
			// Loads the whole document through the general loader with count -1. It sets the
			// metadata and saves to the new stream in OVERWRITE mode. When the result is not a PDF
			// document, nothing is written.
			ImageGear.Core.ImGearDocument doc = ImageGear.Formats.ImGearFileFormats.LoadDocument(file.BaseStream, 0, -1);
			if (doc is ImageGear.Formats.PDF.ImGearPDFDocument)
			{
				(doc as ImageGear.Formats.PDF.ImGearPDFDocument).SetMetadata(head);
				(doc as ImageGear.Formats.PDF.ImGearPDFDocument).SaveDocument(newFileStream.BaseStream, ImageGear.Formats.ImGearSavingFormats.PDF, 0, 0, -1, ImageGear.Formats.ImGearSavingModes.OVERWRITE);
				(doc as ImageGear.Formats.PDF.ImGearPDFDocument).Dispose();
			}
		}

		// Writes array of documents to specified output file.
		public override void SaveDocument(ImageGear.Core.ImGearDocument document, FormatStream file, int pageCount, ImageGear.Formats.ImGearCompressions compression, ImageGear.Formats.ImGearSavingModes mode, ImageGear.Formats.ImGearSaveOptions options, ImGearLoadSaveOptions pOptions)
		{
			// Follows the same target-loading steps as SavePage, but copies a range of pages
			// instead of a single page.
			ImageGear.Core.ImGearLicense.VerifySaving(true);

			if (compression == ImageGear.Formats.ImGearCompressions.NONE)
				compression = ImageGear.Formats.ImGearCompressions.JPEG; // Force JPEG compression

			PDFLoadSaveOptions saveOptions = (PDFLoadSaveOptions)pOptions;
			string mimeType = (string)ImageGear.Formats.ImGearFileFormats.Filters.Get(ImageGear.Formats.ImGearFormats.TIFF).Parameters.GetByName(StringTable.Get(667)).Value;

			NativePDFDocument doc = null;
			if (mode != ImageGear.Formats.ImGearSavingModes.OVERWRITE)
			{
				switch (ImageGear.Formats.PDF.ImGearPDF.GetMetadataFormat(file))
				{
					case ImageGear.Formats.ImGearMetadataFormats.TIFF:
						doc = NativePDFDocument.FromTiff(file, mimeType);
						break;

					case ImageGear.Formats.ImGearMetadataFormats.PDF:
						doc = NativePDFDocument.Open(file, saveOptions.SaveResolutionX, saveOptions.SaveResolutionY, saveOptions.Password, saveOptions.OpenFlag);
						break;
				}
			}

			if (doc == null)
				doc = NativePDFDocument.Create();


			NativePDFDocument pdfDoc = null;

			// A PDF document supplies its own native document, which is not disposed here. Any
			// other document is rebuilt into a temporary native document.
			if (document is ImageGear.Formats.PDF.ImGearPDFDocument)
			{
				pdfDoc = ((ImageGear.Formats.PDF.ImGearPDFDocument)document).PDFDoc;
			}
			else if (document != null)
			{
				pdfDoc = NativePDFDocument.Create();
				ImageGear.Core.ImGearColorSpaceIDs fixColorSpace = ImageGear.Core.ImGearColorSpaceIDs.SAME;

				if (options != null)
					fixColorSpace = options.ForceColorspace;

				// Save last page first, thus it will be added to document from beginning
				for (int i = document.Pages.Count; i > 0; i--)
				{
					// Inserting every page at index 0 in reverse order keeps the original order.
					// For pages A, B, C, the inserts of C, then B, then A give A, B, C.
					ImageGear.Core.ImGearPage page = ImageGear.Core.ImGearLicense.PreparePage(document.Pages[i - 1]);
					pdfDoc.InsertImagePage(0, page, compression, saveOptions.TextEncoding, saveOptions.TextFlag, saveOptions.ResolutionX, saveOptions.ResolutionY, fixColorSpace);
				}
			}
			else
				pdfDoc = NativePDFDocument.Create();

			// A rebuilt document is copied in full from index 0. A PDF document uses the range
			// recorded by LoadDocument, because its page indexes refer to the native document.
			int start = 0, count = (document != null) ? document.Pages.Count : 0;
			if (document is ImageGear.Formats.PDF.ImGearPDFDocument)
			{
				start = ((ImageGear.Formats.PDF.ImGearPDFDocument)document).ActualStart;
				count = ((ImageGear.Formats.PDF.ImGearPDFDocument)document).ActualCount;
			}

			// Save page
			switch (mode)
			{
				case ImageGear.Formats.ImGearSavingModes.OVERWRITE:
					doc.InsertPages(-1, pdfDoc, start, count, 0);
					break;

				case ImageGear.Formats.ImGearSavingModes.APPEND:
					doc.InsertPages(-2, pdfDoc, start, count, 0);
					break;

				// For INSERT and REPLACE, the pageCount argument is used as the target position.
				case ImageGear.Formats.ImGearSavingModes.INSERT:
					doc.InsertPages(pageCount, pdfDoc, start, count, 0);
					break;

				case ImageGear.Formats.ImGearSavingModes.REPLACE:
					doc.ReplacePages(pageCount, pdfDoc, start, count, true);
					break;
			}

			// Saves document to output stream.
			long basePosition = file.Seek(0L, StreamSeekOrigin.Begin);
			try
			{
				doc.Save(saveOptions.PSType, saveOptions.PSLevel, saveOptions.TextEncoding, file);
			}
			catch (System.Exception) // resetting PDF memory on an error
			{
				// After a failed save, the PDF memory is released and initialized again before the
				// exception is rethrown. The finally block still disposes the documents.
				ImageGear.Formats.PDF.ImGearPDF.ReleaseMemory();
				ImageGear.Formats.PDF.ImGearPDF.InitializeMemory();
				throw;
			}
			finally
			{
				// Disposes pdfDoc only when this method created it, leaving a PDF document's own
				// native document alive.
				if (document is ImageGear.Formats.PDF.ImGearPDFDocument == false)
					pdfDoc.Dispose();

				doc.Dispose();
			}
		}

		// Determines whether specified page is compatible with this codec.
		public override bool CanSavePage(ImageGear.Core.ImGearPage page, ImageGear.Formats.ImGearCompressions compression, ImageGear.Formats.ImGearSaveOptions options)
		{
			// The compatibility decision is delegated entirely to
			// ImGearPDF.IsPageSupportedForSaving.
			return ImageGear.Formats.PDF.ImGearPDF.IsPageSupportedForSaving(page, compression, options);
		}

		/// <summary>
		/// Hold the PDF saving options.
		/// </summary>
		private class PDFLoadSaveOptions : ImGearLoadSaveOptions
		{
			/// <summary>
			/// Each field mirrors one registered filter parameter. ResolutionX and ResolutionY are
			/// used when loading and when inserting images, while SaveResolutionX and
			/// SaveResolutionY are used when an existing PDF target is reopened for saving.
			/// </summary>
			public ImageGear.Formats.PDF.ImGearPDFTextEncoding TextEncoding;
			public bool TextFlag;
			public int ResolutionX;
			public int ResolutionY;
			public int BkMode;
			public int SecondaryBkMode;
			public ImageGear.Formats.PDF.ImGearPSType PSType;
			public ImageGear.Formats.PDF.ImGearPSLevel PSLevel;
			public int MinBlackWhiteRes;
			public int SaveResolutionX;
			public int SaveResolutionY;
			public ImageGear.Formats.PDF.ImGearPDFSmoothFlags SmoothFlags;
			public string Password;
			public bool OpenFlag;
		}
	}
}
