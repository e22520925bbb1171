/*
 * Wraps a native PDF document and exposes it to managed callers. Documents are created empty or
 * opened from a file path or a byte buffer as PDF or PostScript, then queried, edited, secured,
 * printed or saved through calls into igPDF25nu.dll, each per-document call taking the inherited S
 * as pNativePDDoc. Opening registers this instance's Authorize method as the native password
 * callback, and Authorize stores its verdict in the authorized field, which the opening
 * constructors read when opening fails to choose the error they raise. Raster pages become PDF
 * pages through a chain that picks candidate color formats (CW), builds a color space, filter
 * specs and an image element from the pixel data, optionally adds an alpha soft mask, and places
 * the result on a newly inserted page. Saving copies native output into a WDB or a file,
 * PostScript export routes printer output through a callback into a buffered writer, and disposal
 * releases S only when the native reference count allows it.
 */
using ImageGear.Core;
using ImageGear.Formats;
using ImageGear.Formats.JPG;
using ImageGear.Formats.PDF;
using ImageGear.Formats.PDF.Forms;
using ImageGear.Formats.PDF.Signatures;
using ImageGear.Formats.Vector;
using ImageGear.Processing;
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace A
{
	// Summary:
	//     Provides a wrapper for native PDF document objects.
	internal class EPC : ImGearPDFObject
	{
		/// <summary>
		/// Shape of the native password callback: it takes the native document pointer and the
		/// password string and returns a ushort verdict. Authorize matches it and builds its return
		/// value with ImGearPDF.EB.
		/// </summary>
		public delegate ushort APC(nint pNativePDDoc, string Password);

		public struct BPC
		{
			[MarshalAs(UnmanagedType.I1)]
			public bool A;

			[MarshalAs(UnmanagedType.I1)]
			public bool B;

			[MarshalAs(UnmanagedType.I1)]
			public bool C;

			[MarshalAs(UnmanagedType.I1)]
			public bool D;

			[MarshalAs(UnmanagedType.I1)]
			public bool E;

			public int F;

			public int G;

			public int H;

			[MarshalAs(UnmanagedType.I1)]
			public bool I;
		}

		/// <summary>
		/// Holds the callback that the opening constructors pass to native code. Because the
		/// delegate sits in a field, it stays reachable as long as this object does, so the garbage
		/// collector cannot reclaim it while native code may still call it.
		/// </summary>
		private APC authorizationProc;

		/// <summary>
		/// Becomes true only once the last native reference has been released. After a release that
		/// left other references it stays false, so a later Dispose runs the release logic again.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Managed document wrapper built around this object after a successful open. The
		/// parameterless constructor leaves it null.
		/// </summary>
		internal ImGearPDFDocument X;

		/// <summary>
		/// Length of the character marker that StripPasswordMarker removes from each password. The
		/// scan loops depend on this length to keep their index arithmetic inside the string.
		/// </summary>
		private const int PasswordMarkerLength = 9;

		/// <summary>
		/// Verdict of the last Authorize call. It starts true so that an open that fails before the
		/// callback ever runs is not reported as a refused password.
		/// </summary>
		private bool authorized = true;

		//
		// Summary:
		//     The number of optional content groups.
		public int QU
		{
			get
			{
				// Stays 0 when the native call throws and AR hands control back instead of
				// throwing.
				int result = 0;
				try
				{
					result = CPDDoc_GetOCGsCount(S);
				}
				catch (Exception e)
				{
					AR(e);
				}

				return result;
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetOCGsCount")]
		private static extern int CPDDoc_GetOCGsCount(nint pNativePDDoc);

		//
		// Summary:
		//     Checks whether the passed document has been modified after it was opened.
		public bool SU()
		{
			// Starts at true, so a native call that throws, followed by AR returning, reports the
			// document as modified.
			bool result = true;
			try
			{
				result = CPDFDocument_IsModified(S);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_IsModified")]
		private static extern bool CPDFDocument_IsModified(nint pNativePDDoc);

		//
		// Summary:
		//     Gets host encoding of strings that are returned from wrapper functions.
		public static int UU => CPDDoc_GetHostEncoding();

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetHostEncoding")]
		private static extern int CPDDoc_GetHostEncoding();

		//
		// Summary:
		//     Reference count for PDF Document.
		public int FQ
		{
			get
			{
				int result = 0;
				try
				{
					// A zero S gives 0 without any native call. This is the case once the last
					// reference has been released and S cleared.
					if (S != IntPtr.Zero)
					{
						result = CPDDoc_GetRefCount(S);
					}
				}
				catch (Exception e)
				{
					AR(e);
				}

				return result;
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetRefCount")]
		private static extern int CPDDoc_GetRefCount(nint pNativePDDoc);

		//
		// Summary:
		//     The number of pages in the document.
		public int XU
		{
			get
			{
				int result = 0;
				try
				{
					// IX, JX and KX read this count on every call to validate or clamp page
					// indexes, so each of those calls makes a native query.
					result = CPDDoc_GetPageCount(S);
				}
				catch (Exception e)
				{
					AR(e);
				}

				return result;
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetPageCount")]
		private static extern int CPDDoc_GetPageCount(nint pNativePDDoc);

		//
		// Summary:
		//     Deletes acroform from the PDF document, removing all associations with fields
		//     but retaining all other annotations.
		public void ZU()
		{
			// There is no try/catch here: a native failure propagates straight to the caller
			// instead of going to AR.
			CPDDoc_DeleteAcroform(S);
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_DeleteAcroform")]
		private static extern void CPDDoc_DeleteAcroform(nint pNativePDDoc);

		//
		// Summary:
		//     Gets the format that this document was opened as.
		public ImGearFormats BV
		{
			get
			{
				ImGearFormats result = ImGearFormats.UNKNOWN;
				try
				{
					// Reverses the mapping the opening constructors use: PQC.B maps back to PDF
					// and PQC.C to POSTSCRIPT. Any other value, including PQC.A, leaves the result
					// UNKNOWN.
					PQC documentFormat = CPDFDocument_GetFormat(S);
					if (documentFormat == PQC.B)
					{
						result = ImGearFormats.PDF;
					}
					else if (documentFormat == PQC.C)
					{
						result = ImGearFormats.POSTSCRIPT;
					}
				}
				catch (Exception e)
				{
					AR(e);
				}

				return result;
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetFormat")]
		private static extern PQC CPDFDocument_GetFormat(nint pNativePDDoc);

		//
		// Summary:
		//     Gets the XFA content type for this document (whether it is anywhere from none
		//     to static to dynamic XFA).
		public ImGearPDFXFAContentTypes DV
		{
			get
			{
				ImGearPDFXFAContentTypes result;
				// The dynamic check runs only when XFA is present, so a document without XFA is
				// NONE whatever the second query would say. Neither native call is wrapped in
				// try/catch.
				if (CPDFDocument_HasXFA(S))
				{
					if (CPDFDocument_HasDynamicXFA(S))
					{
						result = ImGearPDFXFAContentTypes.DYNAMIC;
					}
					else
					{
						result = ImGearPDFXFAContentTypes.STATIC;
					}
				}
				else
				{
					result = ImGearPDFXFAContentTypes.NONE;
				}

				return result;
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_HasXFA")]
		private static extern bool CPDFDocument_HasXFA(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_HasDynamicXFA")]
		private static extern bool CPDFDocument_HasDynamicXFA(nint pNativePDDoc);

		//
		// Summary:
		//     Gets the PDF document's CosDoc object.
		internal ZOC GV
		{
			get
			{
				ZOC result = null;
				try
				{
					// The native pointer is wrapped without a zero check.
					result = new ZOC(CPDDoc_GetCosDoc(S));
				}
				catch (Exception e)
				{
					AR(e);
				}

				return result;
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetCosDoc")]
		private static extern nint CPDDoc_GetCosDoc(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_Create")]
		private static extern nint CPDFDocument_Create();

		//
		// Summary:
		//     Creates a document object that contains no pages.
		//
		// Returns:
		//     A new empty document.
		public static EPC SE()
		{
			// Goes through the private parameterless constructor, which creates the native
			// document but registers no password callback, builds no X wrapper and does not call
			// BR.
			return new EPC();
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_OpenBuffer")]
		private static extern nint CPDFDocument_OpenBuffer(PQC format, byte[] buf, int bufLen, [MarshalAs(UnmanagedType.LPStr)] string password, [MarshalAs(UnmanagedType.FunctionPtr)] APC pProc);

		//
		// Summary:
		//     Detects whether the file is a PDF or a PostScript document and opens it using
		//     the parameters of the matching format filter.
		//
		// Returns:
		//     The opened document, or null if the format is not supported.
		public static EPC JV(string A)
		{
			ImGearMetadataFormats imGearMetadataFormats = ImGearMetadataFormats.None;
			using (FileStream fileStream = new FileStream(A, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// The branch depends on the metadata format that ImGearPDF.Y returns for the open
				// stream. Any result other than PDF or POSTSCRIPT makes the method return null.
				imGearMetadataFormats = ImGearPDF.Y(WDB.VB(fileStream));
				if (imGearMetadataFormats == ImGearMetadataFormats.PDF)
				{
					// The password is not a parameter of this method. It is read from the PDF
					// format filter's parameter named by BVC.B(667), so callers set it on that
					// filter before opening.
					string Password = (string)ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters.GetByName(BVC.B(667)).Value;
					// KV opens by the stream's file name, not its contents. The using block closes
					// this stream once KV returns.
					return KV(fileStream, Password);
				}

				if (imGearMetadataFormats == ImGearMetadataFormats.POSTSCRIPT)
				{
					// The four PostScript settings are read from the POSTSCRIPT filter's
					// parameters and passed to MV in this order: page number, resolution, password
					// and the temp-file flag.
					int pageNumber = (int)ImGearFileFormats.Filters.Get(ImGearFormats.POSTSCRIPT).Parameters.GetByName(BVC.B(684)).Value;
					int resolution = (int)ImGearFileFormats.Filters.Get(ImGearFormats.POSTSCRIPT).Parameters.GetByName(BVC.B(695)).Value;
					string password = (string)ImGearFileFormats.Filters.Get(ImGearFormats.POSTSCRIPT).Parameters.GetByName(BVC.B(708)).Value;
					bool useTempFile = (bool)ImGearFileFormats.Filters.Get(ImGearFormats.POSTSCRIPT).Parameters.GetByName(BVC.B(737)).Value;
					return MV(fileStream, pageNumber, resolution, password, useTempFile);
				}

				return null;
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_OpenFileName")]
		private static extern nint CPDFDocument_OpenFileName(PQC format, [MarshalAs(UnmanagedType.LPStr)] string fileName, [MarshalAs(UnmanagedType.LPStr)] string password, [MarshalAs(UnmanagedType.FunctionPtr)] APC pProc);

		//
		// Summary:
		//     Opens the file behind the passed stream as a PDF document with the given
		//     password.
		//
		// Returns:
		//     The opened PDF document.
		public static EPC KV(FileStream A, string B)
		{
			// Only A.Name is used. The stream's position and contents play no part in opening.
			return new EPC(ImGearFormats.PDF, A.Name, B);
		}

		private static bool CanOpenForReading(Stream stream)
		{
			// Only a file-backed stream has a path that can be opened again, so any other stream
			// returns false at once.
			if (!(stream is FileStream))
			{
				return false;
			}

			FileStream fileStream = null;
			try
			{
				// The probe opens a second read handle on the same path with FileShare.ReadWrite.
				// Any exception from that open, whatever its cause, is reported as false.
				fileStream = new FileStream(((FileStream)stream).Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
			catch (Exception)
			{
				return false;
			}

			// The probe handle is closed at once, because only the success of the open matters.
			fileStream.Close();
			return true;
		}

		/// <summary>
		/// Copies a span of A into a byte array and opens that buffer as PDF. The length is the
		/// difference between A.GB before and after OB(0, SDB.C). For example, a start GB of 100
		/// that reads 5100 afterwards gives a 5000-byte buffer. A length of zero or less returns
		/// null without opening anything.
		/// </summary>
		public static EPC KV(WDB A, string B)
		{
			EPC result = null;
			long position = 0L;
			try
			{
				position = A.GB;
				A.OB(0L, SDB.C);
				// The difference is cast to int, so the buffer size is bounded by the int range.
				int length = (int)(A.GB - position);
				if (length > 0)
				{
					A.OB(position, SDB.A);
					byte[] buf = new byte[length];
					A.MB(buf, 0, length);
					result = new EPC(ImGearFormats.PDF, buf, B);
				}
			}
			finally
			{
				// Runs even when reading or opening throws, passing the recorded start position
				// back to OB with SDB.A, the same call made before reading.
				A.OB(position, SDB.A);
			}

			return result;
		}

		//
		// Summary:
		//     Converts a PostScript document to PDF, and then opens it.
		//
		// Returns:
		//     The opened PDF document.
		public static EPC MV(FileStream A, int B, int C, string D, bool E)
		{
			// ImGearPDF.BB receives the source path and all four settings and returns a file name.
			// That file is opened as POSTSCRIPT with an empty password, so D reaches only BB.
			string fileName = ImGearPDF.BB(A.Name, B, C, D, E);
			return new EPC(ImGearFormats.POSTSCRIPT, fileName, "");
		}

		public static EPC MV(WDB A, int B, int C, string D, bool E)
		{
			EPC ePC = null;
			// The path-based conversion is tried first, when the stream is file-backed and its
			// path can be opened again. If that conversion throws, the empty catch falls through
			// to the stream-based BB overload below.
			if (A.FB is FileStream && CanOpenForReading(A.FB))
			{
				try
				{
					string fileName = ImGearPDF.BB(((FileStream)A.FB).Name, B, C, D, E);
					ePC = new EPC(ImGearFormats.POSTSCRIPT, fileName, "");
					return ePC;
				}
				catch (Exception)
				{
				}
			}

			// Fallback path: BB returns a WDB whose length is measured the same way as in KV(WDB).
			// Its bytes are then opened as a POSTSCRIPT buffer with an empty password.
			WDB wDB = ImGearPDF.BB(A, B, C, D, E);
			long position = 0L;
			try
			{
				position = wDB.GB;
				wDB.OB(0L, SDB.C);
				int length = (int)(wDB.GB - position);
				if (length > 0)
				{
					wDB.OB(position, SDB.A);
					byte[] buf = new byte[length];
					wDB.MB(buf, (int)position, length);
					ePC = new EPC(ImGearFormats.POSTSCRIPT, buf, "");
				}
			}
			finally
			{
				wDB.OB(position, SDB.A);
			}

			return ePC;
		}

		//
		// Summary:
		//     Sets the authorization procedure to the internal authentication procedure.
		private void SetAuthorizationProc()
		{
			// Each opening constructor calls this before its native open call, because
			// authorizationProc is what they pass as pProc.
			authorizationProc = new APC(Authorize);
		}

		public static void PV(ref string A)
		{
			// The builder starts with the string as both its content and its capacity, and the
			// native call rewrites it in place. The int the call returns is not used.
			StringBuilder stringBuilder = new StringBuilder(A);
			int num = CPDDoc_TranslateToHostEncoding(stringBuilder, stringBuilder.Length);
			A = stringBuilder.ToString();
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_TranslateToHostEncoding")]
		private static extern int CPDDoc_TranslateToHostEncoding([MarshalAs(UnmanagedType.LPStr)] StringBuilder pStr, int strLen);

		//
		// Summary:
		//     Sets a new authorization procedure.
		public void RV(APC A)
		{
			try
			{
				// The delegate is not stored here, so the caller must keep A reachable for as long
				// as native code may call it. The user-data pointer passed is always zero.
				CPDFDocument_RegisterAuthProc(A, IntPtr.Zero);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_RegisterAuthProc")]
		private static extern void CPDFDocument_RegisterAuthProc([MarshalAs(UnmanagedType.FunctionPtr)] APC pAuthProc, nint pUserData);

		//
		// Summary:
		//     Converts the text on the PDF pages to paths.
		internal void TV()
		{
			try
			{
				// The native int result is ignored; only an exception is passed on, to AR.
				int num = CPDFDocument_ConvertTextToPaths(S);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_ConvertTextToPaths")]
		private static extern int CPDFDocument_ConvertTextToPaths(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_Delete")]
		private static extern void CPDFDocument_Delete(nint pNativePDDoc);

		//
		// Summary:
		//     Called internally when the SDK object needs to be freed.
		internal override void HC()
		{
			try
			{
				// ReleaseDocument calls this when other native references remain. It calls the
				// delete entry point but leaves S set.
				CPDFDocument_Delete(S);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetBookmarkRoot")]
		private static extern nint CPDDoc_GetBookmarkRoot(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetSecurityData")]
		private static extern nint CPDDoc_GetSecurityData(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetNewCryptHandler")]
		private static extern nint CPDDoc_GetNewCryptHandler(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetNewSecurityData")]
		private static extern nint CPDDoc_GetNewSecurityData(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetNewSecurityInfo")]
		private static extern ImGearPDFSecurityInfoFlags CPDDoc_GetNewSecurityInfo(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_SetNewCryptHandler")]
		private static extern ImGearPDFSecurityInfoFlags CPDDoc_SetNewCryptHandler(nint pNativePDDoc, nint newDictValue, nint _cAPI);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_SetNewSecurityData")]
		private static extern ImGearPDFSecurityInfoFlags CPDDoc_SetNewSecurityData(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStruct)] ImGearPDFSecurityData SecurityData);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetOCG")]
		private static extern nint CPDDoc_GetOCG(nint pNativePDDoc, int idx);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_SetInfoAuto")]
		private static extern void CPDFDocument_SetInfoAuto(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string pField, [MarshalAs(UnmanagedType.LPStr)] string pInfo, int InfoLen);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetInfoAuto")]
		private static extern int CPDFDocument_GetInfoAuto(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string pField, [MarshalAs(UnmanagedType.LPStr)] StringBuilder pInfo, int InfoLen);

		/// <summary>
		/// Pointer overload so that CX can pass IntPtr.Zero with a length of 0 to ask only for the
		/// required size.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetInfoAuto")]
		private static extern int CPDFDocument_GetInfoAuto(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string pField, nint pInfo, int InfoLen);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetInfoNonXmp")]
		private static extern int CPDFDocument_GetInfoNonXmp(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string pField, byte[] pInfo, int InfoLen);

		/// <summary>
		/// Pointer overload used by EX for its first, size-only call.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetInfoNonXmp")]
		private static extern int CPDFDocument_GetInfoNonXmp(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string pField, nint pInfo, int InfoLen);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_IsSame")]
		private static extern bool CPDFDocument_IsSame(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string Filename);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_Print")]
		private static extern void CPDDoc_Print(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStruct)] ImGearPDFPrintOptions Options);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_SetDrariVanCreator")]
		private static extern void CPDFDocument_SetCreator(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_SetXAPMetadata")]
		private static extern void CPDDoc_SetXAPMetadata(nint pNativePDDoc, nint newDictValue);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetXAPMetadata")]
		private static extern nint CPDDoc_GetXAPMetadata(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetRoot")]
		private static extern void CPDDoc_GetRoot(nint pNativePDDoc, ref nint ppPDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_InsertPages")]
		private static extern void CPDDoc_InsertPages(nint pNativePDDoc, int position, nint pPDDocInsert, int startPage, int toInsert, ushort flags);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_ReplacePages")]
		private static extern void CPDDoc_ReplacePages(nint pNativePDDoc, int position, nint pPDDocInsert, int startPage, int toReplace, ushort flags);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_DeletePages")]
		private static extern void CPDDoc_DeletePages(nint pNativePDDoc, int position, int toDelete);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_Release")]
		private static extern void CPDDoc_Release(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_AcquirePDPage")]
		private static extern nint CPDDoc_AcquirePDPage(nint pNativePDDoc, int page);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_Authorize")]
		private static extern ImGearPDFPermsFlags CPDDoc_Authorize(nint pNativePDDoc, ImGearPDFPermsFlags flags, [MarshalAs(UnmanagedType.LPStr)] string password);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_PermRequest")]
		private static extern ImGearPDFPermReqStatus CPDDoc_PermRequest(nint pNativePDDoc, ImGearPDFPermReqObj obj, ImGearPDFPermReqOpr opr, [MarshalAs(UnmanagedType.LPStr)] string password);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetUserOrOwnerPassword")]
		private static extern int CPDFDocument_GetUserOrOwnerPassword(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder Password, int PasswordLength);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetUserPassword")]
		private static extern int CPDFDocument_GetUserPassword(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder Password, int PasswordLength);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_GetOwnerPassword")]
		private static extern int CPDFDocument_GetOwnerPassword(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder Password, int PasswordLength);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_SaveCopyToTemp")]
		private static extern void CPDFDocument_SaveCopyToTemp(nint pNativePDDoc, ImGearPDFSaveFlags wFlags, int startpage, int endpage, ref nint pWriteProc, ref nint pRelease);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_SaveToPDFFile")]
		private static extern void CPDFDocument_SaveToPDFFile(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string FileName, QQC targetFormat, ImGearPDFSaveFlags wFlags, int startpage, int endPage);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_SaveCompressedCopyToTempEx")]
		private static extern void CPDFDocument_SaveCompressedCopyToTempEx(nint pNativePDDoc, ImGearPDFSaveFlags wFlags, int startpage, int endPage, ref nint pWriteProc, ref nint pRelease, ref BPC options);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_SaveCompressedToPDFFileEx")]
		private static extern void CPDFDocument_SaveCompressedToPDFFileEx(nint pNativePDDoc, [MarshalAs(UnmanagedType.LPStr)] string FileName, QQC targetFormat, ImGearPDFSaveFlags wFlags, int startpage, int endPage, ref BPC options);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_VerifySignatures")]
		private static extern int CPDDoc_VerifySignatures(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_RemoveXFA")]
		private static extern void CPDFDocument_RemoveXFA(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDDoc_GetCASFile")]
		private static extern nint CPDDoc_GetCASFile(nint pNativePDDoc);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_CreatePDEFormFromAnnotation")]
		private static extern nint CPDFDocument_CreatePDEFormFromAnnotation(nint pNativePDDoc, nint pdfAnnotation);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_FlattenAnnotation")]
		private static extern nint CPDFDocument_FlattenAnnotation(nint pNativePDDoc, nint pdfAnnotation, bool bDestroy);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_FlattenFormField")]
		private static extern void CPDFDocument_FlattenFormField(nint pNativePDDoc, nint field, bool bDestroy);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFDocument_FlattenFormFields")]
		private static extern void CPDFDocument_FlattenFormFields(nint pNativePDDoc, bool bGenerateAp);

		//
		// Summary:
		//     Initializes an empty document.
		private EPC()
		{
			try
			{
				// This path registers no password callback and builds no X wrapper, unlike the two
				// opening constructors.
				S = CPDFDocument_Create();
				if (S == IntPtr.Zero)
				{
					// This throw happens inside the try, so it lands in the catch below and goes
					// to AR.
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1617));
				}
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Initializes a document from an existing buffer.
		private EPC(ImGearFormats format, byte[] buffer, string password)
		{
			// The callback must exist before the open call below, because native code receives it
			// there as pProc.
			SetAuthorizationProc();
			// PQC.A remains for any format other than PDF or POSTSCRIPT, and the native call then
			// receives that value.
			PQC pdfFormat = PQC.A;
			switch (format)
			{
				case ImGearFormats.PDF:
					pdfFormat = PQC.B;
					break;
				case ImGearFormats.POSTSCRIPT:
					pdfFormat = PQC.C;
					break;
			}

			try
			{
				S = CPDFDocument_OpenBuffer(pdfFormat, buffer, buffer.Length, password, authorizationProc);
				if (S == IntPtr.Zero)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1664));
				}

				X = new ImGearPDFDocument(this, global::A.MY.A);
			}
			catch (Exception e)
			{
				// Order matters here. A refused password is checked first, so its BVC.B(1707)
				// message takes priority over the generic open failure. Both raise PDF_OutOfMemory
				// and differ only in message. authorized was set by Authorize during the native
				// open call.
				if (!authorized)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1707));
				}

				// A zero S here covers both a zero return from the native open, whose throw above
				// landed in this catch, and any exception raised before S was assigned.
				if (S == IntPtr.Zero)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1664));
				}

				// Reached only when S is non-zero, that is, when the native open succeeded but a
				// later step such as building X threw.
				AR(e);
			}

			BR();
		}

		//
		// Summary:
		//     Initializes a document from an existing file.
		private EPC(ImGearFormats format, string fileName, string password)
		{
			// Follows the same sequence as the buffer constructor, except that the native side
			// opens the document from fileName instead of an in-memory array.
			SetAuthorizationProc();
			PQC pdfFormat = PQC.A;
			switch (format)
			{
				case ImGearFormats.PDF:
					pdfFormat = PQC.B;
					break;
				case ImGearFormats.POSTSCRIPT:
					pdfFormat = PQC.C;
					break;
			}

			try
			{
				S = CPDFDocument_OpenFileName(pdfFormat, fileName, password, authorizationProc);
				if (S == IntPtr.Zero)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1664));
				}

				X = new ImGearPDFDocument(this, global::A.MY.A);
			}
			catch (Exception e)
			{
				// Uses the same error order as the buffer constructor: refused authorization
				// first, then a zero S, then AR.
				if (!authorized)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1707));
				}

				if (S == IntPtr.Zero)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1664));
				}

				AR(e);
			}

			BR();
		}

		//
		// Summary:
		//     Frees all resources owned by the object when it is reclaimed.
		~EPC()
		{
			// Passes false, so ReleaseDocument makes no release or delete call. It queries FQ and
			// clears S only when this object holds the last reference.
			ReleaseDocument(false);
		}

		//
		// Summary:
		//     Free all resources owned by the object, prior to reclaiming it.
		public override void Dispose()
		{
			ReleaseDocument(true);
			// Runs even when other native references remain and S was kept, so any later release
			// must come from another explicit Dispose.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Chooses a full or partial release from the native reference count FQ. With FQ at 2,
		/// Dispose calls HC, keeps S and leaves disposed false. With FQ at 1, it calls
		/// base.Dispose, zeroes S and sets disposed, and every call after that does nothing.
		/// </summary>
		private void ReleaseDocument(bool disposing)
		{
			bool lastReference = true;
			if (!disposed)
			{
				// A count above one means another holder still needs S.
				if (FQ > 1)
				{
					lastReference = false;
				}

				if (disposing)
				{
					if (lastReference)
					{
						base.Dispose();
					}
					else
					{
						HC();
					}
				}

				if (lastReference)
				{
					S = IntPtr.Zero;
				}
			}

			// This assignment is outside the if. Once disposed is true it stays true, because
			// lastReference starts true and can only be lowered inside the block that is then
			// skipped.
			disposed = lastReference;
		}

		/// <summary>
		/// Removes the first occurrence of a fixed nine-character marker from UserPW and then from
		/// OwnerPW, scanning each string left to right. For example, in a 14-character password
		/// whose marker starts at index 2, characters 2 to 10 are cut and 5 characters remain.
		/// Strings shorter than the marker are left as they are, and a null data returns at once.
		/// </summary>
		private void StripPasswordMarker(ref ImGearPDFSecurityData data)
		{
			if (data == null)
			{
				return;
			}

			if (data.UserPW.Length >= PasswordMarkerLength)
			{
				int num = 0;
				// The upper bound of length minus nine keeps index plus 8 inside the string. For a
				// nine-character string only index 0 is tested.
				while (num <= data.UserPW.Length - PasswordMarkerLength)
				{
					if (data.UserPW[num] == '(' && data.UserPW[num + 1] == '\u0457' && data.UserPW[num + 2] == 'N' && data.UserPW[num + 3] == '^' && data.UserPW[num + 4] == 'N' && data.UserPW[num + 5] == 'u' && data.UserPW[num + 6] == '\u0409' && data.UserPW[num + 7] == 'A' && data.UserPW[num + 8] == 'd')
					{
						data.UserPW = data.UserPW.Remove(num, PasswordMarkerLength);
						break;
					}

					num++;
				}
			}

			if (data.OwnerPW.Length >= PasswordMarkerLength)
			{
				int num2 = 0;
				while (num2 <= data.OwnerPW.Length - PasswordMarkerLength)
				{
					if (data.OwnerPW[num2] == '(' && data.OwnerPW[num2 + 1] == '\u0457' && data.OwnerPW[num2 + 2] == 'N' && data.OwnerPW[num2 + 3] == '^' && data.OwnerPW[num2 + 4] == 'N' && data.OwnerPW[num2 + 5] == 'u' && data.OwnerPW[num2 + 6] == '\u0409' && data.OwnerPW[num2 + 7] == 'A' && data.OwnerPW[num2 + 8] == 'd')
					{
						data.OwnerPW = data.OwnerPW.Remove(num2, PasswordMarkerLength);
						break;
					}

					num2++;
				}
			}
		}

		// Computes the color space that represents the image content described by the passed properties.
		private ImGearPDEColorSpace CreateColorSpace(ImGearDIB dib, XY properties)
		{
			ImGearPDEColorSpace result = null;
			ImGearPDEColorSpace imGearPDEColorSpace = null;
			bool flag = false;
			ImGearPDEColorDataIndexed imGearPDEColorDataIndexed = null;
			try
			{
				ImGearRGBQuad[] b = properties.B.B;
				// The value GBB.N gives for properties.C chooses the space. Values 1 to 8 with no
				// palette, or with a palette EDB.E accepts, give BVC.B(762). Values 1 to 8 with
				// any other palette build an indexed space over BVC.B(783). 24 gives BVC.B(783)
				// directly, 32 gives BVC.B(29), and anything else throws NOT_SUPPORTED.
				int a = GBB.N(properties.C);
				switch (a)
				{
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 8:
						if (b == null || EDB.E(b))
						{
							result = new ImGearPDEColorSpace(new ImGearPDFAtom(BVC.B(762)));
						}
						else
						{
							flag = true;
							imGearPDEColorSpace = new ImGearPDEColorSpace(new ImGearPDFAtom(BVC.B(783)));
						}

						break;
					case 24:
						result = new ImGearPDEColorSpace(new ImGearPDFAtom(BVC.B(783)));
						break;
					default:
						if (a != 32)
						{
							ImGearException.ThrowError(ImGearErrorCodes.NOT_SUPPORTED);
							break;
						}

						result = new ImGearPDEColorSpace(new ImGearPDFAtom(BVC.B(29)));
						break;
				}

				if (flag)
				{
					// EDB.C(a) gives the palette entry count n. HiVal is n minus 1, and LookUp
					// holds three bytes per entry in red, green, blue order, read from b[0] to
					// b[n-1]. For example, n = 16 gives HiVal 15 and a 48-byte table, with entry 5
					// at bytes 15 to 17.
					int num = EDB.C(a);
					imGearPDEColorDataIndexed = new ImGearPDEColorDataIndexed();
					imGearPDEColorDataIndexed.BaseColorSpace = imGearPDEColorSpace;
					imGearPDEColorDataIndexed.HiVal = num - 1;
					imGearPDEColorDataIndexed.LookUp = new byte[num * 3];
					for (int i = 0; i < num; i++)
					{
						imGearPDEColorDataIndexed.LookUp[i * 3] = b[i].Red;
						imGearPDEColorDataIndexed.LookUp[i * 3 + 1] = b[i].Green;
						imGearPDEColorDataIndexed.LookUp[i * 3 + 2] = b[i].Blue;
					}

					result = new ImGearPDEColorSpace(new ImGearPDFAtom(BVC.B(14)), imGearPDEColorDataIndexed);
				}
			}
			finally
			{
				// The base space is non-null only on the palette path. It is disposed here whether
				// or not the indexed space was built.
				imGearPDEColorSpace?.Dispose();
			}

			return result;
		}

		// Computes the JPEG quality factor from the current JPEG save quality.
		private double GetJpegQFactor()
		{
			// Maps the save quality KB onto a factor in two pieces that meet at 75, so a higher
			// quality gives a smaller factor. Below 75 the curve is logarithmic: 1 gives 25 and 50
			// gives about 2.84. From 75 up it is linear: 75 gives 0.54234 and 100 gives about
			// 0.0083.
			int kB = ImGearCommonFormats.C().KB;
			double num;
			if (kB < 75)
			{
				num = -24.45766 / Math.Log(75.0) * Math.Log(kB) + 25.0;
			}
			else
			{
				num = (double)(kB - 75) * -0.5340066666666667 / 25.0 + 0.54234;
			}

			return num;
		}

		// Fills the horizontal and vertical sampling arrays from the current JPEG decimation setting.
		private void FillJpegSamplingArrays(ImGearPDFBasArray hSamples, ref uint hSampleCount, ImGearPDFBasArray vSamples, ref uint vSampleCount)
		{
			// Works in two passes. Called with null arrays, it only reports the counts, which are
			// 3 each, so AW can size the arrays; the second call fills them. Each case writes
			// three horizontal and three vertical factors, one per component. A decimation type
			// with no case leaves the arrays unwritten.
			ImGearDecimationTypes lB = ImGearCommonFormats.C().LB;
			if (hSamples != null && vSamples != null)
			{
				switch (lB)
				{
					case ImGearDecimationTypes._4_2_2_4_1_1_4_1_1_:
						hSamples.PutInt(0, false, 1);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 1);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_2_1_4_1_1_:
						hSamples.PutInt(0, false, 2);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 1);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_1_1_4_2_1_:
						hSamples.PutInt(0, false, 1);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 2);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_2_1_4_2_1_:
						hSamples.PutInt(0, false, 2);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 2);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_2_2_4_1_1_:
						hSamples.PutInt(0, false, 2);
						hSamples.PutInt(1, false, 2);
						hSamples.PutInt(2, false, 2);
						vSamples.PutInt(0, false, 2);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_4_1_4_1_1_:
						hSamples.PutInt(0, false, 4);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 2);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_2_1_4_4_1_:
						hSamples.PutInt(0, false, 2);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 4);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_4_1_4_2_1_:
						hSamples.PutInt(0, false, 4);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 1);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_4_2_4_1_1_:
						hSamples.PutInt(0, false, 1);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 4);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_4_2_4_2_2_:
						hSamples.PutInt(0, false, 4);
						hSamples.PutInt(1, false, 2);
						hSamples.PutInt(2, false, 2);
						vSamples.PutInt(0, false, 1);
						vSamples.PutInt(1, false, 1);
						vSamples.PutInt(2, false, 1);
						break;
					case ImGearDecimationTypes._4_2_2_4_1_1_4_4_2_2_:
						hSamples.PutInt(0, false, 1);
						hSamples.PutInt(1, false, 1);
						hSamples.PutInt(2, false, 1);
						vSamples.PutInt(0, false, 4);
						vSamples.PutInt(1, false, 2);
						vSamples.PutInt(2, false, 2);
						break;
					case ImGearDecimationTypes._4_2_2_4_4_2_4_4_2_2_:
						hSamples.PutInt(0, false, 4);
						hSamples.PutInt(1, false, 2);
						hSamples.PutInt(2, false, 2);
						vSamples.PutInt(0, false, 4);
						vSamples.PutInt(1, false, 2);
						vSamples.PutInt(2, false, 2);
						break;
				}
			}

			// The counts are set on every call, with or without arrays.
			hSampleCount = 3u;
			vSampleCount = 3u;
		}

		// Sets up the filter specification for the passed compression method.
		// For CCITT, JPEG and JPEG 2000 compression it also builds the parameters dictionary.
		internal ImGearPDFBasDict AW(ref ImGearPDEFilterSpec A, ImGearCompressions B, ImGearDIB C, int D)
		{
			// The dictionary built here is also returned, and FW and MX dispose it once their
			// image is built. A compression with no case, such as NONE, leaves the spec's name
			// untouched and sets both parameter slots to null.
			ImGearPDFBasDict imGearPDFBasDict = null;
			ImGearPDFBasArray A2 = null;
			ImGearPDFBasArray imGearPDFBasArray = null;
			uint B2 = 0u;
			uint D2 = 0u;
			switch (B)
			{
				// The three CCITT variants share the filter name and the width entry. They differ
				// only in the integer stored under BVC.B(831): 0, 4 and -1.
				case ImGearCompressions.CCITT_G3:
					A.Name = new ImGearPDFAtom(BVC.B(802));
					imGearPDFBasDict = new ImGearPDFBasDict(this, false, 2u);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(831)), false, 0);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(834)), false, C.Width);
					break;
				case ImGearCompressions.CCITT_G3_2D:
					A.Name = new ImGearPDFAtom(BVC.B(802));
					imGearPDFBasDict = new ImGearPDFBasDict(this, false, 2u);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(831)), false, 4);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(834)), false, C.Width);
					break;
				case ImGearCompressions.CCITT_G4:
					A.Name = new ImGearPDFAtom(BVC.B(802));
					imGearPDFBasDict = new ImGearPDFBasDict(this, false, 2u);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(831)), false, -1);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(834)), false, C.Width);
					break;
				case ImGearCompressions.JPEG:
					A.Name = new ImGearPDFAtom(BVC.B(849));
					// The JPEG dictionary holds the width, the height, the component count D, the
					// quality factor in fixed point, and the two sampling arrays.
					imGearPDFBasDict = new ImGearPDFBasDict(this, false, 6u);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(834)), false, C.Width);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(868)), false, C.Height);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(877)), false, D);
					imGearPDFBasDict.PutFixed(new ImGearPDFAtom(BVC.B(890)), false, ImGearPDF.DoubleToFixed(GetJpegQFactor()));
					// The first pass only fetches the array sizes, 3 each, so both arrays can be
					// created with the right capacity before the second pass fills them.
					FillJpegSamplingArrays(null, ref B2, null, ref D2);
					A2 = new ImGearPDFBasArray(this, false, B2);
					imGearPDFBasArray = new ImGearPDFBasArray(this, false, D2);
					FillJpegSamplingArrays(A2, ref B2, imGearPDFBasArray, ref D2);
					imGearPDFBasDict.Put(new ImGearPDFAtom(BVC.B(905)), A2);
					imGearPDFBasDict.Put(new ImGearPDFAtom(BVC.B(922)), imGearPDFBasArray);
					break;
				// DEFLATE, LZW and RLE set only the filter name and carry no parameters
				// dictionary.
				case ImGearCompressions.DEFLATE:
					A.Name = new ImGearPDFAtom(BVC.B(939));
					break;
				case ImGearCompressions.JPEG2K:
					A.Name = new ImGearPDFAtom(BVC.B(962));
					imGearPDFBasDict = new ImGearPDFBasDict(this, false, 2u);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(684)), false, C.Width);
					imGearPDFBasDict.PutInt(new ImGearPDFAtom(BVC.B(695)), false, C.Height);
					break;
				case ImGearCompressions.LZW:
					A.Name = new ImGearPDFAtom(BVC.B(981));
					break;
				case ImGearCompressions.RLE:
					A.Name = new ImGearPDFAtom(BVC.B(1000));
					break;
			}

			// The same dictionary, or null, serves as both the decode and the encode parameters.
			A.DecodeParams = imGearPDFBasDict;
			A.EncodeParams = imGearPDFBasDict;
			return imGearPDFBasDict;
		}

		// Sets up the filter specification for text encoding (if specified).
		private void SetEncodingFilter(ref ImGearPDEFilterSpec spec, ImGearPDFTextEncoding encoding)
		{
			// An encoding other than ASCII_85 or ASCII_HEX leaves the name as it was. The
			// parameter slots are cleared in every case.
			if (encoding == ImGearPDFTextEncoding.ASCII_85)
			{
				spec.Name = new ImGearPDFAtom(BVC.B(1031));
			}
			else if (encoding == ImGearPDFTextEncoding.ASCII_HEX)
			{
				spec.Name = new ImGearPDFAtom(BVC.B(1058));
			}

			spec.DecodeParams = null;
			spec.EncodeParams = null;
		}

		// Queries image properties for the color formats supported by the passed compression.
		internal XY CW(ImGearPage A, bool B, ImGearColorSpaceIDs C, ImGearCompressions D)
		{
			// Builds the list of color formats the chosen compression can hold and lets GZ.U pick
			// the page's properties from it, with ForceColorspace set to C. NONE, RLE, LZW,
			// DEFLATE and JPEG2K share one list with exclusions: JPEG drops 1- and 4-bit Binary,
			// and LZW drops both Grayscale entries. CCITT allows only 1-bit Binary. Any other
			// compression allows Binary at 1 to 8, Grayscale, Alpha_Grayscale, and RGB at 8 and
			// 16.
			ArrayList arrayList = new ArrayList();
			ImGearSaveOptions iH;
			switch (D)
			{
				case ImGearCompressions.NONE:
				case ImGearCompressions.JPEG:
				case ImGearCompressions.RLE:
				case ImGearCompressions.LZW:
				case ImGearCompressions.DEFLATE:
				case ImGearCompressions.JPEG2K:
					if (D != ImGearCompressions.JPEG)
					{
						arrayList.Add(new EZ(ImGearColorSpaceIDs.Binary, 1, 0, null));
						arrayList.Add(new EZ(ImGearColorSpaceIDs.Binary, 4, 0, null));
					}

					arrayList.Add(new EZ(ImGearColorSpaceIDs.Binary, 8, 0, null));
					if (D != ImGearCompressions.LZW)
					{
						arrayList.Add(new EZ(ImGearColorSpaceIDs.Grayscale, 8, 0, null));
						arrayList.Add(new EZ(ImGearColorSpaceIDs.Alpha_Grayscale, 8, 0, null));
					}

					arrayList.Add(new EZ(ImGearColorSpaceIDs.RGB, 8, 0, null));
					break;
				case ImGearCompressions.CCITT_G3:
				case ImGearCompressions.CCITT_G4:
				case ImGearCompressions.CCITT_G3_2D:
					arrayList.Add(new EZ(ImGearColorSpaceIDs.Binary, 1, 0, null));
					break;
				default:
					for (int i = 1; i <= 8; i++)
					{
						arrayList.Add(new EZ(ImGearColorSpaceIDs.Binary, i, 0, null));
					}

					arrayList.Add(new EZ(ImGearColorSpaceIDs.Grayscale, 8, 0, null));
					arrayList.Add(new EZ(ImGearColorSpaceIDs.Alpha_Grayscale, 8, 0, null));
					arrayList.Add(new EZ(ImGearColorSpaceIDs.RGB, 8, 0, null));
					arrayList.Add(new EZ(ImGearColorSpaceIDs.RGB, 16, 0, null));
					break;
			}

			iH = ImGearSaveOptions.H;
			iH.ForceColorspace = C;
			// MX treats a null result as an unsupported color space and throws.
			return global::A.GZ.U(A, arrayList, iH, B, true);
		}

		// Queries image properties for a 24-bit RGB representation of the page.
		private XY GetRgbProperties(ImGearPage page, bool flag)
		{
			// Offers only 8-bit RGB as a candidate. CreateSoftMask uses it for the copied alpha
			// channel.
			ArrayList arrayList = new ArrayList();
			arrayList.Add(new EZ(ImGearColorSpaceIDs.RGB, 8, 0, null));
			return global::A.GZ.U(page, arrayList, ImGearSaveOptions.H, flag);
		}

		// Builds an image element from the decoded rows of the passed DIB.
		private ImGearPDEImage CreateDecodedImage(ImGearDIB dib, XY properties, double scaleX, double scaleY, ImGearPDEColorSpace colorSpace, ImGearPDEFilterArray filters)
		{
			ImGearPDEImage result = null;
			ImGearPDEImageAttrs imGearPDEImageAttrs = new ImGearPDEImageAttrs();
			ImGearPDFFixedMatrix imGearPDFFixedMatrix = new ImGearPDFFixedMatrix();
			MOC mOC = null;
			NOC nOC = null;
			OOC oOC = null;
			ImGearPDFStream imGearPDFStream = null;
			try
			{
				// Rows are written one at a time into a MOC built on an NOC and OOC pair. The
				// finally block takes these apart in the opposite order of creation.
				nOC = new NOC();
				oOC = nOC.OD(null);
				mOC = new MOC(nOC, oOC, RQC.H);
				int num = 0;
				// The row size rounds bits up to whole bytes, and values 9 to 16 are sized as 16
				// bits. For example, a width of 10 gives (10+7)/8 = 2 bytes at 1, 30 bytes at 24
				// and 20 bytes at 12.
				int num2 = GBB.N(properties.C);
				switch (num2)
				{
					case 9:
					case 10:
					case 11:
					case 12:
					case 13:
					case 14:
					case 15:
					case 16:
						num = (dib.Width * 16 + 7) / 8;
						break;
					default:
						num = (dib.Width * num2 + 7) / 8;
						break;
				}

				byte[] array = new byte[num];
				// One buffer is reused for every row, so each row must be passed to mOC.KD before
				// the next iteration overwrites it.
				for (int i = 0; i < dib.Height; i++)
				{
					ImGearArrayRef row = properties.K(dib, i, properties);
					// There are three copy paths. An int[] row is used when HDB.H reports
					// HDB.FDB.A. HDB.FB is used with twice the row length when properties.C is the
					// single value 4. Otherwise the bytes are copied directly from row.Offset.
					if (HDB.H(properties.C) == HDB.FDB.A)
					{
						HDB.S((int[])row.Content, array, 0, num);
					}
					else if (properties.C.Length == 1 && properties.C[0] == 4)
					{
						HDB.FB((byte[])row.Content, row.Offset, array, 0, num * 2);
					}
					else
					{
						Array.Copy((byte[])row.Content, row.Offset, array, 0, num);
					}

					mOC.KD(array);
				}

				mOC.GD(0);
				imGearPDFStream = new ImGearPDFStream(mOC, (ushort)0);
				imGearPDEImageAttrs.Flags = ImGearPDEImageAttrFlags.EXTERNAL;
				// An indexed space, which CreateColorSpace builds for a palette, adds the INDEXED
				// flag.
				if (colorSpace.Name.String == BVC.B(14))
				{
					imGearPDEImageAttrs.Flags |= ImGearPDEImageAttrFlags.INDEXED;
				}

				imGearPDEImageAttrs.Width = dib.Width;
				imGearPDEImageAttrs.Height = dib.Height;
				// Values 1 to 7 pass through as bits per component and 16 stays 16. Anything else,
				// including 8, 24 and 32, becomes 8.
				switch (num2)
				{
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
						imGearPDEImageAttrs.BitsPerComponent = num2;
						break;
					case 16:
						imGearPDEImageAttrs.BitsPerComponent = 16;
						break;
					default:
						imGearPDEImageAttrs.BitsPerComponent = 8;
						break;
				}

				// The matrix scales the image to width times scaleX by height times scaleY, with
				// no skew or offset. In MX, scaleX is the page width over the pixel width, so the
				// image fills the page. For example, 850 pixels on a 425-wide page gives scaleX
				// 0.5 and A = 425.
				imGearPDFFixedMatrix.A = ImGearPDF.IntToFixed((int)((double)dib.Width * scaleX));
				imGearPDFFixedMatrix.D = ImGearPDF.IntToFixed((int)((double)dib.Height * scaleY));
				imGearPDFFixedMatrix.B = (imGearPDFFixedMatrix.C = 0);
				imGearPDFFixedMatrix.H = ImGearPDF.IntToFixed(0);
				imGearPDFFixedMatrix.V = ImGearPDF.IntToFixed(0);
				result = new ImGearPDEImage(imGearPDEImageAttrs, imGearPDFFixedMatrix, ImGearPDEImageDataFlags.DECODED, colorSpace, null, filters, imGearPDFStream, null);
			}
			finally
			{
				// The returned image is not disposed here, so the caller owns it. Only the stream
				// objects are released.
				imGearPDFStream?.Dispose();
				mOC?.Dispose();
				if (nOC != null)
				{
					if (oOC != null)
					{
						int num3 = nOC.SD(oOC);
						nOC.QD(oOC);
						oOC.Dispose();
					}

					nOC.Dispose();
				}
			}

			return result;
		}

		// Builds an image element from the decoded rows of the passed DIB, compressed with the passed method.
		internal ImGearPDEImage FW(ImGearDIB A, XY B, ImGearPDFFixedMatrix C, ImGearCompressions D)
		{
			// Uses the same row pipeline as CreateDecodedImage, but builds the color space and a
			// single compression filter itself and takes the placement matrix C from the caller.
			ImGearPDEImage result = null;
			ImGearPDEImageAttrs imGearPDEImageAttrs = new ImGearPDEImageAttrs();
			MOC mOC = null;
			NOC nOC = null;
			OOC oOC = null;
			ImGearPDFStream imGearPDFStream = null;
			ImGearPDEColorSpace imGearPDEColorSpace = null;
			ImGearPDFBasDict imGearPDFBasDict = null;
			ImGearPDEFilterArray imGearPDEFilterArray = null;
			try
			{
				nOC = new NOC();
				oOC = nOC.OD(null);
				mOC = new MOC(nOC, oOC, RQC.H);
				int num = 0;
				int num2 = GBB.N(B.C);
				switch (num2)
				{
					case 9:
					case 10:
					case 11:
					case 12:
					case 13:
					case 14:
					case 15:
					case 16:
						num = (A.Width * 16 + 7) / 8;
						break;
					default:
						num = (A.Width * num2 + 7) / 8;
						break;
				}

				byte[] array = new byte[num];
				for (int i = 0; i < A.Height; i++)
				{
					ImGearArrayRef row = B.K(A, i, B);
					if (HDB.H(B.C) == HDB.FDB.A)
					{
						HDB.S((int[])row.Content, array, 0, num);
					}
					else if (B.C.Length == 1 && B.C[0] == 4)
					{
						HDB.FB((byte[])row.Content, row.Offset, array, 0, num * 2);
					}
					else
					{
						Array.Copy((byte[])row.Content, row.Offset, array, 0, num);
					}

					int written = mOC.KD(array);
				}

				mOC.GD(0);
				imGearPDFStream = new ImGearPDFStream(mOC, (ushort)0);
				imGearPDEImageAttrs.Flags = ImGearPDEImageAttrFlags.EXTERNAL;
				imGearPDEColorSpace = CreateColorSpace(A, B);
				if (imGearPDEColorSpace.Name.String == BVC.B(14))
				{
					imGearPDEImageAttrs.Flags |= ImGearPDEImageAttrFlags.INDEXED;
				}

				imGearPDEImageAttrs.Width = A.Width;
				imGearPDEImageAttrs.Height = A.Height;
				switch (num2)
				{
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
						imGearPDEImageAttrs.BitsPerComponent = num2;
						break;
					case 16:
						imGearPDEImageAttrs.BitsPerComponent = 16;
						break;
					default:
						imGearPDEImageAttrs.BitsPerComponent = 8;
						break;
				}

				imGearPDEFilterArray = new ImGearPDEFilterArray();
				ImGearPDEFilterSpec imGearPDEFilterSpec = new ImGearPDEFilterSpec();
				// The color space's component count feeds the JPEG parameters that AW writes.
				imGearPDFBasDict = AW(ref imGearPDEFilterSpec, D, A, imGearPDEColorSpace.ColorComponents);
				imGearPDEFilterArray.AddSpec(imGearPDEFilterSpec);
				result = new ImGearPDEImage(imGearPDEImageAttrs, C, ImGearPDEImageDataFlags.DECODED, imGearPDEColorSpace, null, imGearPDEFilterArray, imGearPDFStream, null);
			}
			finally
			{
				// Besides the stream objects, the parameters dictionary and the color space made
				// here are disposed. The returned image is left to the caller.
				imGearPDFBasDict?.Dispose();
				imGearPDEColorSpace?.Dispose();
				imGearPDFStream?.Dispose();
				mOC?.Dispose();
				if (nOC != null)
				{
					if (oOC != null)
					{
						int released = nOC.SD(oOC);
						nOC.QD(oOC);
						oOC.Dispose();
					}

					nOC.Dispose();
				}
			}

			return result;
		}

		// Builds an image element from the page saved in encoded JPEG 2000 form.
		private ImGearPDEImage CreateEncodedImage(ImGearPage page, XY properties, double scaleX, double scaleY, ImGearPDEColorSpace colorSpace, ImGearPDEFilterArray filters)
		{
			// Instead of raw rows, the whole page is saved as a JPEG 2000 file in memory, and that
			// file becomes the image's ENCODED data.
			ImGearPDEImage result = null;
			ImGearPDEImageAttrs imGearPDEImageAttrs = new ImGearPDEImageAttrs();
			ImGearPDFFixedMatrix imGearPDFFixedMatrix = new ImGearPDFFixedMatrix();
			MOC mOC = null;
			NOC nOC = null;
			OOC oOC = null;
			ImGearPDFStream imGearPDFStream = null;
			try
			{
				// properties.F, when set, is applied to this clone, and the clone is what gets
				// saved and measured.
				ImGearRasterPage inputPage = page.Clone() as ImGearRasterPage;
				if (properties.F != null)
				{
					((LR)properties.F).Q(inputPage);
				}

				WDB wDB = WDB.ZB();
				ImGearFileFormats.I(inputPage, wDB, 0, ImGearSavingModes.OVERWRITE, ImGearSavingFormats.JPEG2K, null);
				wDB.OB(0L, SDB.A);
				nOC = new NOC();
				oOC = nOC.OD(null);
				mOC = new MOC(nOC, oOC, RQC.H);
				int m = mOC.KD(wDB);
				mOC.GD(0);
				imGearPDFStream = new ImGearPDFStream(mOC, (ushort)0);
				imGearPDEImageAttrs.Flags = ImGearPDEImageAttrFlags.EXTERNAL;
				if (colorSpace.Name.String == BVC.B(14))
				{
					imGearPDEImageAttrs.Flags |= ImGearPDEImageAttrFlags.INDEXED;
				}

				imGearPDEImageAttrs.Width = inputPage.DIB.Width;
				imGearPDEImageAttrs.Height = inputPage.DIB.Height;
				// Bits per component come from the clone's DIB.BitDepth, with the same rule as the
				// decoded path: 1 to 7 pass through, 16 stays 16, and everything else becomes 8.
				switch (inputPage.DIB.BitDepth)
				{
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
						imGearPDEImageAttrs.BitsPerComponent = inputPage.DIB.BitDepth;
						break;
					case 16:
						imGearPDEImageAttrs.BitsPerComponent = 16;
						break;
					default:
						imGearPDEImageAttrs.BitsPerComponent = 8;
						break;
				}

				imGearPDFFixedMatrix.A = ImGearPDF.IntToFixed((int)((double)inputPage.DIB.Width * scaleX));
				imGearPDFFixedMatrix.D = ImGearPDF.IntToFixed((int)((double)inputPage.DIB.Height * scaleY));
				imGearPDFFixedMatrix.B = (imGearPDFFixedMatrix.C = 0);
				imGearPDFFixedMatrix.H = ImGearPDF.IntToFixed(0);
				imGearPDFFixedMatrix.V = ImGearPDF.IntToFixed(0);
				// wDB.JB is passed as the encoded length. Afterwards, two entries named by
				// BVC.B(1087) and BVC.B(1108) are removed from the new image's dictionary.
				result = new ImGearPDEImage(imGearPDEImageAttrs, imGearPDFFixedMatrix, ImGearPDEImageDataFlags.ENCODED, colorSpace, null, filters, imGearPDFStream, null, (int)wDB.JB);
				ImGearPDFBasDict dictionary = result.GetDictionary();
				dictionary.Remove(new ImGearPDFAtom(BVC.B(1087)));
				dictionary.Remove(new ImGearPDFAtom(BVC.B(1108)));
			}
			finally
			{
				imGearPDFStream?.Dispose();
				mOC?.Dispose();
				if (nOC != null)
				{
					if (oOC != null)
					{
						nOC.SD(oOC);
						nOC.QD(oOC);
						oOC.Dispose();
					}

					nOC.Dispose();
				}
			}

			return result;
		}

		//
		// Summary:
		//     Gets the bookmark information in the PDF document.
		//
		// Returns:
		//     The root bookmark of the PDF document.
		public ImGearPDFBookmark HW()
		{
			ImGearPDFBookmark result = null;
			try
			{
				// Returns null when the native root is zero or the call throws.
				nint intPtr = CPDDoc_GetBookmarkRoot(S);
				if (intPtr != IntPtr.Zero)
				{
					result = new ImGearPDFBookmark(intPtr);
				}
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Gets the security data of the PDF document.
		//
		// Returns:
		//     The ImGearPDFSecurityData.
		public ImGearPDFSecurityData JW()
		{
			ImGearPDFSecurityData result = null;
			try
			{
				nint intPtr = CPDDoc_GetSecurityData(S);
				if (intPtr != IntPtr.Zero)
				{
					// The native block is copied into a managed object by PtrToStructure before
					// the marker is stripped from its passwords. A zero pointer gives null, which
					// OY reads as having no security data.
					result = (ImGearPDFSecurityData)Marshal.PtrToStructure(intPtr, typeof(ImGearPDFSecurityData));
					StripPasswordMarker(ref result);
				}
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Gets crypt handler.
		//
		// Returns:
		//     The ImGearPDFAtom.
		public ImGearPDFAtom LW()
		{
			ImGearPDFAtom result = null;
			try
			{
				// Null when the native call returns zero or throws.
				nint intPtr = CPDDoc_GetNewCryptHandler(S);
				if (intPtr != IntPtr.Zero)
				{
					result = new ImGearPDFAtom(intPtr);
				}
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Gets a new security data of the PDF document.
		//
		// Returns:
		//     The ImGearPDFSecurityData.
		public ImGearPDFSecurityData NW()
		{
			ImGearPDFSecurityData result = null;
			try
			{
				nint intPtr = CPDDoc_GetNewSecurityData(S);
				if (intPtr != IntPtr.Zero)
				{
					// Same steps as JW, but applied to the new security data.
					result = (ImGearPDFSecurityData)Marshal.PtrToStructure(intPtr, typeof(ImGearPDFSecurityData));
					StripPasswordMarker(ref result);
				}
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Gets a new security info flags.
		//
		// Returns:
		//     The ImGearPDFSecurityInfoFlags.
		public ImGearPDFSecurityInfoFlags PW()
		{
			// The result stays CHANGE_SECURITY_NONE when the native call throws.
			ImGearPDFSecurityInfoFlags result = ImGearPDFSecurityInfoFlags.CHANGE_SECURITY_NONE;
			try
			{
				result = CPDDoc_GetNewSecurityInfo(S);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Sets new crypt handler.
		public void RW(ImGearPDFAtom A)
		{
			try
			{
				// A.S is read inside the try, so a null A goes to AR. The flags the native call
				// returns are ignored.
				ImGearPDFSecurityInfoFlags imGearPDFSecurityInfoFlags = CPDDoc_SetNewCryptHandler(S, A.S, IntPtr.Zero);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Sets new security data.
		public void TW(ImGearPDFSecurityData A)
		{
			try
			{
				CPDDoc_SetNewSecurityData(S, A);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Gets the layer object of the PDF document.
		//
		// Returns:
		//     The ImGearPDFLayer.
		public ImGearPDFLayer VW(int A)
		{
			ImGearPDFLayer result = null;
			try
			{
				// A zero native result, or a throw, gives null.
				nint intPtr = CPDDoc_GetOCG(S, A);
				if (intPtr != IntPtr.Zero)
				{
					result = new ImGearPDFLayer(intPtr);
				}
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Adds the new layer with the specified name to the document.
		//
		// Returns:
		//     The added layer.
		public ImGearPDFLayer XW(string A)
		{
			ImGearPDFLayer result = null;
			try
			{
				// ImGearPDFLayer.SE does the work. On failure the exception goes to AR and null is
				// returned.
				result = ImGearPDFLayer.SE(this, A);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Removes the specified layer from the document.
		public void YW(ImGearPDFLayer A)
		{
			// There is no try/catch, so a null A throws straight to the caller.
			A.KS();
		}

		//
		// Summary:
		//     Creates new ImGearPDFDictionary object using layers and specified visibility
		//     policies.
		//
		// Returns:
		//     The created dictionary.
		public ImGearPDFDictionary ZW(ImGearPDFLayer[] A, ImGearPDFOCMDVisPolicy B)
		{
			return ImGearPDFDictionary.SE(this, A, B);
		}

		//
		// Summary:
		//     Sets document information of a certain field.
		public void AX(string A, string B)
		{
			try
			{
				// B.Length is read inside the try, so a null B goes to AR.
				CPDFDocument_SetInfoAuto(S, A, B, B.Length);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Gets document information of a certain field.
		//
		// Returns:
		//     The returned field value.
		public string CX(string A)
		{
			StringBuilder stringBuilder = null;
			try
			{
				// Two-call pattern: the first call, with a zero buffer, returns the size, which
				// becomes the builder's capacity; the second call fills the builder.
				stringBuilder = new StringBuilder(CPDFDocument_GetInfoAuto(S, A, IntPtr.Zero, 0));
				int num = CPDFDocument_GetInfoAuto(S, A, stringBuilder, stringBuilder.Capacity);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return stringBuilder.ToString();
		}

		//
		// Summary:
		//     Gets non-XMP document information of a certain field.
		//
		// Returns:
		//     The value of the field.
		internal string EX(string A)
		{
			byte[] array = null;
			char[] trimChars;
			try
			{
				// Same two-call pattern as CX, with a byte array sized by the first call.
				int num = CPDFDocument_GetInfoNonXmp(S, A, IntPtr.Zero, 0);
				array = new byte[num];
				CPDFDocument_GetInfoNonXmp(S, A, array, num);
			}
			catch (Exception e)
			{
				AR(e);
			}

			trimChars = new char[1];
			if (array != null)
			{
				if (array.GetLength(0) > 0)
				{
					// A value starting with FE FF is read as UTF-16 big-endian: the two marker
					// bytes are skipped and the final byte is dropped. For example, FE FF plus six
					// text bytes plus one trailing byte is 9 bytes, and bytes 2 to 7 decode to
					// three characters. Other values go through PdfDocEncoding with trailing NUL
					// characters trimmed.
					if (array.GetLength(0) > 2 && array[0] == 254 && array[1] == byte.MaxValue)
					{
						return Encoding.BigEndianUnicode.GetString(array, 2, array.GetLength(0) - 3);
					}

					return PdfDocEncoding.Decode(array).TrimEnd(trimChars);
				}
			}

			// An empty buffer, or one left null by a failed call, yields an empty string.
			return string.Empty;
		}

		//
		// Summary:
		//     Tells whether the current document is the same as the passed filename.
		//
		// Returns:
		//     Returns `true` if the document object is the same as the passed file.
		public bool GX(string A)
		{
			bool result = false;
			try
			{
				result = CPDFDocument_IsSame(S, A);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Gets the page's object.
		//
		// Returns:
		//     The page object.
		public SPC IX(int A)
		{
			// Indexes are zero-based. With 5 pages, 0 to 4 are accepted and any other value raises
			// NULLPOINTER.
			if (A < 0 || A >= XU)
			{
				ImGearException.ThrowError(ImGearErrorCodes.NULLPOINTER);
			}

			return SPC.OAB(this, A);
		}

		//
		// Summary:
		//     Inserts a new page into the PDF document.
		//
		// Returns:
		//     A new page.
		public SPC JX(int A, IImGearRectangle B)
		{
			ImGearPDFFixedRect imGearPDFFixedRect = new ImGearPDFFixedRect();
			// Maps the caller's index to the native insert position. With 5 pages, -2 and any
			// value of 5 or more become 4, any other value below 1 becomes -1, and 3 becomes 2.
			if (A == -2 || A >= XU)
			{
				A = XU - 1;
			}
			else if (A < 1)
			{
				A = -1;
			}
			else
			{
				A--;
			}

			imGearPDFFixedRect.Top = ImGearPDF.IntToFixed(B.Top);
			imGearPDFFixedRect.Left = ImGearPDF.IntToFixed(B.Left);
			imGearPDFFixedRect.Right = ImGearPDF.IntToFixed(B.Right);
			imGearPDFFixedRect.Bottom = ImGearPDF.IntToFixed(B.Bottom);
			return SPC.SE(this, A, imGearPDFFixedRect);
		}

		//
		// Summary:
		//     Appends specified page to the specified location in the current PDF file.
		public void KX(int A, SPC B)
		{
			// The mapping differs from JX: -2 and -1 pass through, a value at or past the page
			// count becomes -2, other values below 1 become -1, and the rest drop by one. With 5
			// pages, 5 becomes -2, 0 becomes -1 and 3 becomes 2.
			if (A != -2)
			{
				if (A != -1)
				{
					if (A >= XU)
					{
						A = -2;
					}
					else if (A < 1)
					{
						A = -1;
					}
					else
					{
						A--;
					}
				}
			}

			// Inserts one page, with flags 0, from the document B.CAB starting at B.BAB.
			ZX(A, B.CAB, B.BAB, 1, 0);
		}

		// Saves a vector page by rasterizing it first.
		internal void LX(int A, NQD B, ImGearCompressions C, ImGearPDFTextEncoding D, bool E, int F, int G, ImGearColorSpaceIDs H)
		{
			// The vector page is rasterized first, and the raster result goes through MX with the
			// same remaining arguments.
			ImGearRasterPage page = ((ImGearVectorPage)B).Rasterize();
			MX(A, page, C, D, E, F, G, H);
		}

		//
		// Summary:
		//     Saves the passed raster page in the current PDF as a new PDF page, using the
		//     passed compression and text encoding.
		public void MX(int A, ImGearPage B, ImGearCompressions C, ImGearPDFTextEncoding D, bool E, int F, int G, ImGearColorSpaceIDs H)
		{
			// When E is set and F and G are both positive, they give the page size. Otherwise the
			// DIB size is scaled by ImGearPDF.O over DIB.I() and DIB.J(), falling back to the
			// pixel counts when those divisors are zero or less.
			ImGearRectangle imGearRectangle = new ImGearRectangle(0, 0);
			ImGearPDFBasDict imGearPDFBasDict = null;
			if (E && F > 0 && G > 0)
			{
				imGearRectangle.Left = 0;
				imGearRectangle.Right = F;
				imGearRectangle.Top = G;
				imGearRectangle.Bottom = 0;
			}
			else
			{
				imGearRectangle.Left = 0;
				if (B.DIB.I() > 0)
				{
					imGearRectangle.Right = B.DIB.Width * ImGearPDF.O / B.DIB.I();
				}
				else
				{
					imGearRectangle.Right = B.DIB.Width;
				}

				if (B.DIB.J() > 0)
				{
					imGearRectangle.Top = B.DIB.Height * ImGearPDF.O / B.DIB.J();
				}
				else
				{
					imGearRectangle.Top = B.DIB.Height;
				}

				imGearRectangle.Bottom = 0;
				// Caps the longer side at 14400 while keeping the aspect ratio. For example, 28800
				// by 14400 gives a factor of 0.5 and a page of 14400 by 7200.
				if (Math.Max(imGearRectangle.Right, imGearRectangle.Top) > 14400)
				{
					double num = 14400.0 / (double)Math.Max(imGearRectangle.Right, imGearRectangle.Top);
					imGearRectangle.Right = (int)(num * (double)imGearRectangle.Right);
					imGearRectangle.Top = (int)(num * (double)imGearRectangle.Top);
				}
			}

			// The using block disposes x once the page is finished or an exception leaves the
			// block.
			using (XY x = CW(B, true, H, C))
			{
				if (x == null)
				{
					ImGearException.ThrowError(ImGearErrorCodes.DIBWrongColorSpace, BVC.B(1141), 13);
				}

				// For JPEG2K, Binary data at 1, 4 or 8 with no palette in x.B.B raises NULLPOINTER
				// before any page is inserted.
				if (C == ImGearCompressions.JPEG2K && x.A.Value == ImGearColorSpaceIDs.Binary && (x.C[0] == 1 || x.C[0] == 4 || x.C[0] == 8) && x.B.B == null)
				{
					ImGearException.ThrowError(ImGearErrorCodes.NULLPOINTER, BVC.B(1240));
				}

				// The page is inserted only after both checks pass, so a rejected image adds no
				// page.
				SPC sPC = JX(A, imGearRectangle);
				ImGearPDEContent imGearPDEContent = sPC.WFB();
				ImGearPDEColorSpace imGearPDEColorSpace = CreateColorSpace(B.DIB, x);
				ImGearPDEFilterArray imGearPDEFilterArray = new ImGearPDEFilterArray();
				// There are two filter arrays. The first gets the text encoding and then the
				// compression spec for the main image. The second gets only the encoding, and
				// CreateSoftMask appends its own compression spec to it.
				ImGearPDEFilterArray imGearPDEFilterArray2 = new ImGearPDEFilterArray();
				if (D != ImGearPDFTextEncoding.NONE)
				{
					ImGearPDEFilterSpec A2 = new ImGearPDEFilterSpec();
					SetEncodingFilter(ref A2, D);
					imGearPDEFilterArray.AddSpec(A2);
					imGearPDEFilterArray2.AddSpec(A2);
				}

				if (C != ImGearCompressions.NONE)
				{
					ImGearPDEFilterSpec A3 = new ImGearPDEFilterSpec();
					imGearPDFBasDict = AW(ref A3, C, B.DIB, imGearPDEColorSpace.ColorComponents);
					imGearPDEFilterArray.AddSpec(A3);
				}

				// These factors make the image fill the page rectangle. For example, 850 pixels
				// across a 425-wide page gives 0.5.
				double c = (double)imGearRectangle.Right / (double)B.DIB.Width;
				double c2 = (double)imGearRectangle.Top / (double)B.DIB.Height;
				ImGearPDEImage imGearPDEImage;
				// JPEG2K stores the page as an encoded JPEG 2000 file. Every other compression
				// goes through the decoded row path.
				if (C == ImGearCompressions.JPEG2K)
				{
					imGearPDEImage = CreateEncodedImage(B, x, c, c2, imGearPDEColorSpace, imGearPDEFilterArray);
				}
				else
				{
					imGearPDEImage = CreateDecodedImage(B.DIB, x, c, c2, imGearPDEColorSpace, imGearPDEFilterArray);
				}

				// Null unless the page's color space contains alpha.
				ImGearPDEImage maskImage = CreateSoftMask(B, C, c, c2, imGearPDEFilterArray2);
				if (maskImage != null)
				{
					imGearPDEImage.SetSoftMask(maskImage);
				}

				// The image is added at index int.MaxValue - 1, and YFB is called before the local
				// image, mask, dictionary and color space are disposed.
				imGearPDEContent.AddElement(int.MaxValue - 1, imGearPDEImage);
				sPC.YFB();
				maskImage?.Dispose();
				imGearPDEImage.Dispose();
				imGearPDFBasDict?.Dispose();
				imGearPDEColorSpace.Dispose();
				sPC.AGB();
				sPC.DBB(B.H, null);
				imGearPDEContent.Dispose();
				sPC.Dispose();
			}
		}

		private ImGearPDEImage CreateSoftMask(ImGearPage page, ImGearCompressions compression, double scaleX, double scaleY, ImGearPDEFilterArray filters)
		{
			// Only a page whose color space contains alpha gets a mask. That channel is copied
			// into its own page, offered as 8-bit RGB, and built as a decoded image with the same
			// scale as the main image.
			ImGearPDEImage result = null;
			if (page.DIB.ColorSpace.ContainsAlpha)
			{
				int alphaIndex = page.DIB.ColorSpace.AlphaIndex;
				ImGearRasterPage inputPage = ImGearRasterProcessing.CreateChannelCopy((ImGearRasterPage)page, alphaIndex);
				XY xY = GetRgbProperties(inputPage, true);
				if (compression == ImGearCompressions.JPEG2K && xY.A.Value == ImGearColorSpaceIDs.Binary && (xY.C[0] == 1 || xY.C[0] == 4 || xY.C[0] == 8) && xY.B.B == null)
				{
					ImGearException.ThrowError(ImGearErrorCodes.NULLPOINTER, BVC.B(1240));
				}

				using (ImGearPDEColorSpace A2 = CreateColorSpace(inputPage.DIB, xY))
				{
					ImGearPDEFilterSpec A3 = new ImGearPDEFilterSpec();
					// The mask's compression spec is appended to the passed filters, after any
					// encoding spec already in them.
					ImGearPDFBasDict imGearPDFBasDict = AW(ref A3, GetMaskCompression(compression), inputPage.DIB, A2.ColorComponents);
					filters.AddSpec(A3);
					result = CreateDecodedImage(inputPage.DIB, xY, scaleX, scaleY, A2, filters);
				}
			}

			return result;
		}

		private ImGearCompressions GetMaskCompression(ImGearCompressions compression)
		{
			// RLE and DEFLATE are kept for the mask. Every other compression, including JPEG,
			// JPEG2K and CCITT, becomes DEFLATE.
			if (compression == ImGearCompressions.RLE || compression == ImGearCompressions.DEFLATE)
			{
				return compression;
			}

			return ImGearCompressions.DEFLATE;
		}

		//
		// Summary:
		//     Prints the current PDF document.
		public void PX(ImGearPDFPrintOptions A)
		{
			try
			{
				CPDDoc_Print(S, A);
			}
			catch (Exception e)
			{
				// YOC.MQ runs before the exception goes to AR.
				YOC.MQ();
				AR(e);
			}
		}

		//
		// Summary:
		//     Sets the value in the Producer field of the document properties to the
		//     library's creator.
		public void RX()
		{
			try
			{
				// CZ calls this before printing, so PostScript export also updates this field.
				CPDFDocument_SetCreator(S);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Sets the XML string as PDF's metadata.
		public void TX(string A)
		{
			try
			{
				// The SOC built from A is disposed in the inner finally even when the native call
				// throws, before the outer catch inspects the error.
				SOC sOC = new SOC(A);
				try
				{
					CPDDoc_SetXAPMetadata(S, sOC.S);
				}
				finally
				{
					if (sOC != null)
					{
						((IDisposable)sOC).Dispose();
					}
				}
			}
			catch (Exception e)
			{
				StringBuilder stringBuilder = new StringBuilder(256);
				// One native error, code -5531 with the message equal to BVC.B(1321), becomes a
				// PDF_Version_Change warning instead of an error. Any other failure goes to AR.
				if (ImGearPDFObject.DR(S, stringBuilder, 256u) == -5531 && stringBuilder.ToString() == BVC.B(1321))
				{
					ImGearWarning.D(ImGearErrorCodes.PDF_Version_Change, BVC.B(1434));
				}
				else
				{
					AR(e);
				}
			}
		}

		//
		// Summary:
		//     Gets the XML string of PDF's metadata.
		//
		// Returns:
		//     Returns the xml string.
		public string VX()
		{
			string xml = string.Empty;
			try
			{
				// Returns an empty string when there is no metadata pointer or the call throws.
				nint intPtr = CPDDoc_GetXAPMetadata(S);
				if (intPtr != IntPtr.Zero)
				{
					SOC sOC = new SOC(intPtr);
					xml = sOC.KE();
					sOC.Dispose();
				}
			}
			catch (Exception e)
			{
				AR(e);
			}

			return xml;
		}

		//
		// Summary:
		//     Gets the Document Catalog of the current PDF.
		//
		// Returns:
		//     The root dictionary of the current PDF.
		public ImGearPDFBasDict XX()
		{
			ImGearPDFBasDict result = null;
			try
			{
				nint ppPDDoc = IntPtr.Zero;
				// The root pointer comes back through the ref argument and is wrapped without a
				// zero check.
				CPDDoc_GetRoot(S, ref ppPDDoc);
				result = new ImGearPDFBasDict(ppPDDoc);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Inserts pages of the source document at the specified location in the current
		//     PDF file.
		public void ZX(int A, EPC B, int C, int D, ushort E)
		{
			try
			{
				// B.S is used as the source handle. C is the first page taken from B and D is the
				// number of pages.
				CPDDoc_InsertPages(S, A, B.S, C, D, E);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Replaces pages at the specified position with pages of the source document.
		public void BY(int A, EPC B, int C, int D, bool E)
		{
			try
			{
				// ImGearPDF.EB converts E into the ushort flags the native call takes.
				CPDDoc_ReplacePages(S, A, B.S, C, D, ImGearPDF.EB(E));
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Removes specified page(s) from a PDF file.
		public void DY(int A, int B)
		{
			try
			{
				CPDDoc_DeletePages(S, A, B);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Releases the document and decreases the ref count.
		public void FY()
		{
			try
			{
				// Unlike Dispose, this only calls the native release and leaves S and the disposed
				// flag unchanged.
				CPDDoc_Release(S);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Gets the native page handle for the page with the passed index.
		//
		// Returns:
		//     The native page handle.
		public nint HY(int A)
		{
			nint result = IntPtr.Zero;
			try
			{
				// Returns IntPtr.Zero when the call throws.
				return CPDDoc_AcquirePDPage(S, A);
			}
			catch (Exception e)
			{
				AR(e);
				return result;
			}
		}

		/// <summary>
		/// The native password callback that the opening constructors register. When
		/// ImGearPDFDocument.Z holds a user handler, that handler decides. Otherwise
		/// CPDDoc_Authorize is asked for all permissions with the given password. In both cases the
		/// verdict goes into authorized, which the constructors read if opening fails.
		/// </summary>
		private ushort Authorize(nint document, string password)
		{
			if (ImGearPDFDocument.Z != null)
			{
				// For the duration of the handler call, S is swapped to the pointer this callback
				// received, so the temporary ImGearPDFDocument wraps the document being opened. S
				// is restored afterwards.
				nint s = S;
				S = document;
				ImGearPDFDocument imGearPDFDocument = new ImGearPDFDocument(this, global::A.MY.C);
				authorized = ImGearPDFDocument.Z(imGearPDFDocument, ImGearPDFDocument.AB);
				imGearPDFDocument.PDFDoc = null;
				imGearPDFDocument.Dispose();
				S = s;
			}
			else
			{
				// Without a user handler, access counts as granted when any requested
				// permission comes back. A partial grant, such as print-only, counts as
				// authorized.
				ImGearPDFPermsFlags imGearPDFPermsFlags = ImGearPDFPermsFlags.ALL;
				ImGearPDFPermsFlags imGearPDFPermsFlags2 = CPDDoc_Authorize(document, imGearPDFPermsFlags, password);
				authorized = imGearPDFPermsFlags2 != ImGearPDFPermsFlags.NONE;
			}

			// ImGearPDF.EB turns the bool into the ushort that the callback signature returns.
			return ImGearPDF.EB(authorized);
		}

		//
		// Summary:
		//     Requests for permissions that currently exist within this document.
		//
		// Returns:
		//     The requested permissions that are currently granted.
		public ImGearPDFPermsFlags KY(ImGearPDFPermsFlags A, string B)
		{
			ImGearPDFPermsFlags result = ImGearPDFPermsFlags.NONE;
			try
			{
				// Returns the requested permissions that are granted for password B, or NONE when
				// the call throws.
				result = CPDDoc_Authorize(S, A, B);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Requests that a PDF document object or operation is granted certain permissions.
		//
		// Returns:
		//     The status of the permission request.
		public ImGearPDFPermReqStatus MY(ImGearPDFPermReqObj A, ImGearPDFPermReqOpr B, string C)
		{
			ImGearPDFPermReqStatus result = ImGearPDFPermReqStatus.DENIED;
			try
			{
				// Returns DENIED when the call throws.
				return CPDDoc_PermRequest(S, A, B, C);
			}
			catch (Exception e)
			{
				AR(e);
				return result;
			}
		}

		/// <summary>
		/// Copies this document's security onto A, but only when this document has security data
		/// and A has none. The password flags and strings are reset first, then refilled from RY
		/// and TY when those are non-empty, so A gets exactly the passwords this document reports.
		/// </summary>
		internal void OY(EPC A)
		{
			ImGearPDFSecurityData imGearPDFSecurityData = JW();
			ImGearPDFSecurityData imGearPDFSecurityData2 = A.JW();
			if (imGearPDFSecurityData != null && imGearPDFSecurityData2 == null)
			{
				// This is the same object JW returned, not a new one, so the edits below apply to
				// that object.
				imGearPDFSecurityData2 = imGearPDFSecurityData;
				imGearPDFSecurityData2.NewUserPW = false;
				imGearPDFSecurityData2.HasUserPW = false;
				imGearPDFSecurityData2.UserPW = string.Empty;
				imGearPDFSecurityData2.NewOwnerPW = false;
				imGearPDFSecurityData2.HasOwnerPW = false;
				imGearPDFSecurityData2.OwnerPW = string.Empty;
				string text = RY();
				if (!string.IsNullOrEmpty(text))
				{
					imGearPDFSecurityData2.NewUserPW = true;
					imGearPDFSecurityData2.HasUserPW = true;
					imGearPDFSecurityData2.UserPW = text;
				}

				string text2 = this.TY();
				if (!string.IsNullOrEmpty(text2))
				{
					imGearPDFSecurityData2.NewOwnerPW = true;
					imGearPDFSecurityData2.HasOwnerPW = true;
					imGearPDFSecurityData2.OwnerPW = text2;
				}

				// The crypt handler is set on A before the security data.
				A.RW(LW());
				A.TW(imGearPDFSecurityData2);
			}
		}

		//
		// Summary:
		//     Gets the UserOrOwnerPassword for this document.
		//
		// Returns:
		//     The user or owner password.
		internal string PY()
		{
			// Each of the three password getters passes a 256-character buffer and returns
			// whatever the native call wrote into it. The int the call returns is not used.
			int num = 256;
			StringBuilder stringBuilder = new StringBuilder(num);
			int num2 = CPDFDocument_GetUserOrOwnerPassword(S, stringBuilder, num);
			return stringBuilder.ToString();
		}

		//
		// Summary:
		//     Gets the UserPassword for this document.
		//
		// Returns:
		//     The user password.
		internal string RY()
		{
			int num = 256;
			StringBuilder stringBuilder = new StringBuilder(num);
			CPDFDocument_GetUserPassword(S, stringBuilder, num);
			return stringBuilder.ToString();
		}

		//
		// Summary:
		//     Gets the OwnerPassword for this document.
		//
		// Returns:
		//     The owner password.
		internal string TY()
		{
			int num = 256;
			StringBuilder stringBuilder = new StringBuilder(num);
			int num2 = CPDFDocument_GetOwnerPassword(S, stringBuilder, num);
			return stringBuilder.ToString();
		}

		//
		// Summary:
		//     Saves the document, or a range of its pages, to the passed stream.
		public void VY(ImGearPDFSaveFlags A, int B, int C, WDB D)
		{
			try
			{
				// Both out pointers must be handled afterwards. A2 is wrapped in a MOC that feeds
				// the copy into D. A3 is released through NOC.SD and QD, the same teardown the
				// image builders use.
				nint A2 = IntPtr.Zero;
				nint A3 = IntPtr.Zero;
				CPDFDocument_SaveCopyToTemp(S, A, B, C, ref A2, ref A3);
				MOC mOC = new MOC(A2);
				mOC.GD(0);
				int num = mOC.ED();
				mOC.GD(0);
				mOC.ID(num, D);
				mOC.Dispose();
				NOC nOC = new NOC();
				OOC A4 = new OOC(A3);
				nOC.SD(A4);
				nOC.QD(A4);
				A4.Dispose();
				nOC.Dispose();
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Saves the existing PDF document to a specified file.
		public void VY(QQC A, ImGearPDFSaveFlags B, int C, int D, string E)
		{
			try
			{
				// C and D give the page range, and A selects the target format.
				CPDFDocument_SaveToPDFFile(S, E, A, B, C, D);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Saves a compressed copy of the document, or a range of its pages, to the
		//     passed stream.
		public void YY(ImGearPDFSaveFlags A, int B, int C, WDB D, ImGearCompressOptions E, bool F)
		{
			try
			{
				nint A2 = IntPtr.Zero;
				nint A3 = IntPtr.Zero;
				BPC options = default(BPC);
				options.D = E.IsRemoveImageThumbnailEnabled;
				options.A = E.IsDownsampleImagesEnabled;
				options.C = E.IsRemoveMetadataEnabled;
				options.B = E.RecompressUsingJpeg2k;
				options.E = E.IsFieldFlatteningEnabled;
				options.F = (int)E.RecompressImageJpegCompressionLevel;
				options.G = (int)E.RecompressImageJbig2CompressionLevel;
				options.H = (int)E.RecompressImageJpeg2kCompressionLevel;
				options.I = F;
				CPDFDocument_SaveCompressedCopyToTempEx(S, A, B, C, ref A2, ref A3, ref options);
				MOC mOC = new MOC(A2);
				mOC.GD(0);
				int num = mOC.ED();
				mOC.GD(0);
				mOC.ID(num, D);
				mOC.Dispose();
				NOC nOC = new NOC();
				OOC A4 = new OOC(A3);
				int num2 = nOC.SD(A4);
				nOC.QD(A4);
				A4.Dispose();
				nOC.Dispose();
			}
			catch (Exception)
			{
				// Any failure, native or managed, is reported as PDF_OutOfMemory with the
				// BVC.B(1543) message instead of going to AR.
				ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1543));
			}
		}

		//
		// Summary:
		//     Saves a compressed copy of the document to the specified file. Unless forced,
		//     the file is written only when the compressed result is smaller than the
		//     original.
		public void YY(QQC A, ImGearPDFSaveFlags B, int C, int D, string E, ImGearCompressOptions F, bool G)
		{
			// H starts as the force flag. When saving is not forced, the size test below decides
			// it.
			bool H = G;
			BPC options = default(BPC);
			options.A = F.IsDownsampleImagesEnabled;
			options.C = F.IsRemoveMetadataEnabled;
			options.B = F.RecompressUsingJpeg2k;
			options.E = F.IsFieldFlatteningEnabled;
			options.F = (int)F.RecompressImageJpegCompressionLevel;
			options.G = (int)F.RecompressImageJbig2CompressionLevel;
			options.D = F.IsRemoveImageThumbnailEnabled;
			options.H = (int)F.RecompressImageJpeg2kCompressionLevel;
			options.I = true;
			if (!G)
			{
				try
				{
					nint A2 = IntPtr.Zero;
					nint A3 = IntPtr.Zero;
					CPDFDocument_SaveCompressedCopyToTempEx(S, B, C, D, ref A2, ref A3, ref options);
					MOC mOC = new MOC(A2);
					int num = mOC.ED();
					mOC.Dispose();
					// The file is written only when the compressed temp copy is smaller than
					// HZ().ED(). If HZ returns null, the ED call throws and the catch raises the
					// PDF_OutOfMemory error.
					H = num < HZ().ED();
					NOC nOC = new NOC();
					OOC A4 = new OOC(A3);
					nOC.SD(A4);
					nOC.QD(A4);
					A4.Dispose();
					nOC.Dispose();
				}
				catch (Exception)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PDF_OutOfMemory, BVC.B(1543));
				}
			}

			if (H)
			{
				try
				{
					// The temp result from the size test is not reused: the file save compresses
					// again with the same options.
					CPDFDocument_SaveCompressedToPDFFileEx(S, E, A, B, C, D, ref options);
				}
				catch (Exception e)
				{
					AR(e);
				}
			}
		}

		/// <summary>
		/// Writer callback for CZ. It returns data.Length when the bytes went to the
		/// BufferedStreamWriter, and 0 when state is something else or the write raised
		/// IOException.
		/// </summary>
		private int WritePostScriptData(byte[] data, object state)
		{
			int result = 0;
			if (state is BufferedStreamWriter)
			{
				BufferedStreamWriter writer = state as BufferedStreamWriter;
				try
				{
					writer.Write(data);
				}
				catch (IOException)
				{
					return 0;
				}

				result = data.Length;
			}

			return result;
		}

		//
		// Summary:
		//     Saves the document contents into the passed stream as PostScript data.
		//     I/O Exceptions are not handled.
		public void CZ(ImGearPSType A, ImGearPSLevel B, ImGearPDFTextEncoding C, WDB D)
		{
			// Exports by printing into a stream. The print options are fixed here, the text
			// encoding chooses binary or ASCII output, and the printer output reaches D through
			// WritePostScriptData and a BufferedStreamWriter.
			ImGearPDFPrintOptions imGearPDFPrintOptions = new ImGearPDFPrintOptions();
			ImGearPDFStream.ImGearPDFStreamWriter imGearPDFStreamWriter = WritePostScriptData;
			ImGearPDFStream imGearPDFStream = null;
			BufferedStreamWriter writer = new BufferedStreamWriter();
			// RX runs before printing, so exporting also changes the document's producer
			// information.
			RX();
			imGearPDFPrintOptions.ShrinkToFit = true;
			imGearPDFPrintOptions.TB = B;
			imGearPDFPrintOptions.UB = A;
			imGearPDFPrintOptions.VB = OQC.C;
			imGearPDFPrintOptions.WB = OQC.A;
			imGearPDFPrintOptions.XB = OQC.A;
			imGearPDFPrintOptions.YB = OQC.B;
			imGearPDFPrintOptions.ZB = OQC.A;
			imGearPDFPrintOptions.AC = OQC.A;
			imGearPDFPrintOptions.BC = OQC.A;
			imGearPDFPrintOptions.CC = OQC.A;
			imGearPDFPrintOptions.DC = true;
			imGearPDFPrintOptions.EC = true;
			imGearPDFPrintOptions.FC = true;
			imGearPDFPrintOptions.GC = true;
			imGearPDFPrintOptions.HC = false;
			imGearPDFPrintOptions.JC = false;
			imGearPDFPrintOptions.KC = true;
			imGearPDFPrintOptions.LC = 100f;
			imGearPDFPrintOptions.MC = true;
			imGearPDFPrintOptions.NC = false;
			imGearPDFPrintOptions.OC = true;
			imGearPDFPrintOptions.PC = false;
			imGearPDFPrintOptions.QC = true;
			imGearPDFPrintOptions.RC = false;
			imGearPDFPrintOptions.SC = false;
			imGearPDFPrintOptions.TC = false;
			imGearPDFPrintOptions.UC = true;
			imGearPDFPrintOptions.VC = true;
			imGearPDFPrintOptions.WC = true;
			imGearPDFPrintOptions.XC = true;
			// NONE allows binary output, while ASCII_85 and ASCII_HEX turn both switches off. Any
			// other value keeps the defaults of a new ImGearPDFPrintOptions.
			switch (C)
			{
				case ImGearPDFTextEncoding.NONE:
					imGearPDFPrintOptions.IC = true;
					imGearPDFPrintOptions.BinaryOK = true;
					break;
				case ImGearPDFTextEncoding.ASCII_85:
				case ImGearPDFTextEncoding.ASCII_HEX:
					imGearPDFPrintOptions.IC = false;
					imGearPDFPrintOptions.BinaryOK = false;
					break;
			}

			// SetTarget must run before printing, so that full batches have a destination.
			writer.SetTarget(D);
			imGearPDFStream = new ImGearPDFStream(imGearPDFStreamWriter, null, writer);
			imGearPDFPrintOptions.QB = NQC.B;
			imGearPDFPrintOptions.RB = imGearPDFStream;
			try
			{
				PX(imGearPDFPrintOptions);
			}
			catch (ImGearException ex)
			{
				// Rethrows through ThrowError with the same code and message.
				ImGearException.ThrowError(ex.ErrorCode, ex.Message);
			}
			finally
			{
				// The stream is disposed before the writer is flushed. The flush sends the last
				// partial batch, which the threshold alone would leave in the buffer.
				imGearPDFStream.Dispose();
				writer.Flush();
			}
		}

		//
		// Summary:
		//     Saves the document contents into the specified output file as PostScript
		//     data.
		public void CZ(ImGearPSType A, ImGearPSLevel B, ImGearPDFTextEncoding C, string D)
		{
			// Create truncates an existing file, so no old bytes remain past the written length.
			using (FileStream fileStream = new FileStream(D, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				CZ(A, B, C, WDB.VB(fileStream));
			}
		}

		//
		// Summary:
		//     Tells whether the passed document is signed and the signature is valid.
		//
		// Returns:
		//     The result of signature verification.
		public SignatureVerificationResult DZ()
		{
			SignatureVerificationResult result = SignatureVerificationResult.INTEGRITY_PROBLEM;
			try
			{
				result = (SignatureVerificationResult)CPDDoc_VerifySignatures(S);
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Removes XFA form from the PDF document.
		public void FZ()
		{
			// There is no try/catch, so errors reach the caller directly.
			CPDFDocument_RemoveXFA(S);
		}

		//
		// Summary:
		//     Gets the stream of the CAS component file.
		//
		// Returns:
		//     The CAS file stream, or null if it is not present.
		internal MOC HZ()
		{
			MOC result = null;
			try
			{
				// Returns null when the native pointer is zero or the call throws. YY's size test
				// compares against this stream's ED().
				nint intPtr = CPDDoc_GetCASFile(S);
				if (intPtr != IntPtr.Zero)
				{
					result = new MOC(intPtr);
				}
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Creates a PDEForm object from the specified annotation.
		//
		// Returns:
		//     The PDEForm, or null if none was created.
		internal ImGearPDEForm JZ(ImGearPDFAnnotation A)
		{
			ImGearPDEForm result = null;
			try
			{
				nint intPtr = CPDFDocument_CreatePDEFormFromAnnotation(S, A.S);
				ImGearPDEForm imGearPDEForm;
				if (intPtr != IntPtr.Zero)
				{
					imGearPDEForm = new ImGearPDEForm(intPtr);
				}
				else
				{
					imGearPDEForm = null;
				}

				result = imGearPDEForm;
			}
			catch (Exception e)
			{
				AR(e);
			}

			return result;
		}

		//
		// Summary:
		//     Flattens the specified annotation. The annotation object is no longer usable
		//     afterwards.
		internal void LZ(ImGearPDFAnnotation A, bool B)
		{
			try
			{
				// A.S is cleared only after the native flatten returns, so a flatten that throws
				// leaves the annotation handle unchanged.
				CPDFDocument_FlattenAnnotation(S, A.S, B);
				A.S = IntPtr.Zero;
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Flattens the field into a static image, and deletes both the field and Widget
		//     Annots that reference the field.
		internal void NZ(Field A, bool B)
		{
			try
			{
				// The PDF_FormFilling feature check runs first. If it throws, the native flatten
				// is skipped and the exception goes to AR.
				TAB.R.X(ImGearLicenseFeature.PDF_FormFilling, BVC.B(1586));
				CPDFDocument_FlattenFormField(S, A.S, B);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		//
		// Summary:
		//     Flattens all interactive form fields in an AcroForm document, deleting both
		//     the fields and Widget Annots that reference the fields.
		internal void PZ(bool A)
		{
			try
			{
				// The check's bool result is not used; only an exception from it stops the
				// flatten.
				bool licensed = TAB.R.X(ImGearLicenseFeature.PDF_FormFilling, BVC.B(1586));
				CPDFDocument_FlattenFormFields(S, A);
			}
			catch (Exception e)
			{
				AR(e);
			}
		}

		/// <summary>
		/// Decodes single-byte document strings through a lookup table with one entry per byte
		/// value.
		/// </summary>
		private static class PdfDocEncoding
		{
			private static int[] CodePoints = new int[]
			{
				0, 65533, 65533, 65533, 65533, 65533, 65533, 65533, 65533, 9, 10, 65533, 12, 13, 65533, 65533,
				65533, 65533, 65533, 65533, 65533, 65533, 65533, 65533, 728, 711, 710, 729, 733, 731, 730, 732,
				32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47,
				48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63,
				64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79,
				80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95,
				96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111,
				112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 65533,
				8226, 8224, 8225, 8230, 8212, 8211, 402, 8260, 8249, 8250, 8722, 8240, 8222, 8220, 8221, 8216,
				8217, 8218, 8482, 64257, 64258, 321, 338, 352, 376, 381, 305, 322, 339, 353, 382, 65533,
				8364, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 65533, 174, 175,
				176, 177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187, 188, 189, 190, 191,
				192, 193, 194, 195, 196, 197, 198, 199, 200, 201, 202, 203, 204, 205, 206, 207,
				208, 209, 210, 211, 212, 213, 214, 215, 216, 217, 218, 219, 220, 221, 222, 223,
				224, 225, 226, 227, 228, 229, 230, 231, 232, 233, 234, 235, 236, 237, 238, 239,
				240, 241, 242, 243, 244, 245, 246, 247, 248, 249, 250, 251, 252, 253, 254, 255
			};

			public static string Decode(byte[] data)
			{
				StringBuilder stringBuilder = new StringBuilder(data.Length);
				for (int i = 0; i < data.Length; i++)
				{
					byte value = data[i];
					// Each byte indexes the table directly, so every input byte becomes exactly
					// one char and the output has the same length as the input.
					char character = (char)CodePoints[value];
					stringBuilder.Append(character);
				}

				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Collects PostScript output in an in-memory WDB and passes it to the target with AC once
		/// buffer.JB reaches flushThreshold, which is 32768 unless the other constructor sets it.
		/// Flush passes whatever remains. SetTarget must be called before any Write that can reach
		/// the threshold.
		/// </summary>
		private class BufferedStreamWriter
		{
			private readonly WDB buffer;

			private WDB target;

			private readonly long flushThreshold = 32768L;

			public BufferedStreamWriter()
			{
				buffer = WDB.ZB();
			}

			public BufferedStreamWriter(long threshold)
			{
				flushThreshold = threshold;
				buffer = WDB.ZB();
			}

			public void SetTarget(WDB stream)
			{
				target = stream;
				// target.HB() is called as soon as the target is set, before any data is written.
				target.HB();
			}

			public void Write(byte[] data)
			{
				buffer.IB(data);
				// The threshold is checked only after appending, so a single large write is
				// buffered whole before it is passed on.
				if (buffer.JB >= flushThreshold)
				{
					buffer.AC(target);
					buffer.EB();
				}
			}

			public void Flush()
			{
				buffer.AC(target);
				buffer.EB();
			}
		}
	}
}
