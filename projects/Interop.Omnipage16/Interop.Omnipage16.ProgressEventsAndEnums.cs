/*
 * Declares COM interop types for a document-processing automation library. WorkflowsClass is a COM
 * class whose only member, GetEnumerator, exposes the COM enumerator as a .NET IEnumerator so
 * callers can foreach over it. _DOPProgress is a dispatch interface of four progress callbacks,
 * and the four delegate types mirror its signatures as event handlers. The remaining enums carry
 * the integer option and result codes the COM side expects, so their numeric values must stay as
 * declared.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Omnipage16
{
	[Guid("1938A307-7FD2-4425-BBDE-F1ED73D76669")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class WorkflowsClass : IWorkflows, Workflows, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enum slot; the custom marshaler wraps the returned COM
		/// enumerator as an IEnumerator, and InternalCall leaves the body to the runtime's COM
		/// binding.
		/// </summary>
		[TypeLibFunc(1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();
	}

	[ComVisible(false)]
	public delegate void _DOPProgress_SetPageNumberEventHandler(int pageno);

	[ComVisible(false)]
	public delegate void _DOPProgress_StartEventHandler(int proctype);

	[ComVisible(false)]
	public delegate void _DOPProgress_StopEventHandler(int proctype);

	/// <summary>
	/// Unlike the other three handlers this returns an int, matching _DOPProgress.Progress, so a
	/// handler's result is passed back to whoever raised the callback.
	/// </summary>
	[ComVisible(false)]
	public delegate int _DOPProgress_ProgressEventHandler(int proctype, int percent);

	/// <summary>
	/// Values run -2, -1, then 0, 1, 2 implicitly, so OP_CHECKREC_ALLPAGES is 2; tag_eProofReadFlag
	/// repeats the same numbers.
	/// </summary>
	public enum eProofReadFlag
	{
		OP_CHECKREC_MODAL = -2,
		OP_CHECKREC_DEFAULT = -1,
		OP_CHECKREC_OFF,
		OP_CHECKREC_CURRPAGE,
		OP_CHECKREC_ALLPAGES
	}

	public enum eZoning
	{
		OP_ZONE_DEFAULT = -1,
		OP_ZONE_MANUAL,
		OP_ZONE_AUTO
	}

	/// <summary>
	/// InterfaceType 2 makes this an IDispatch-only interface, so calls are matched by DispId
	/// rather than vtable order, and changing a DispId breaks the binding.
	/// </summary>
	[TypeLibType(4096)]
	[ComImport]
	[Guid("1470DB17-A578-4B77-AE60-A1D276AE9E9C")]
	[InterfaceType(2)]
	public interface _DOPProgress
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Start(int proctype);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Progress(int proctype, int percent);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void SetPageNumber(int pageno);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Stop(int proctype);
	}

	public enum tagEXPFILEOPT
	{
		eExpOneFile,
		eExpSeparatePerPage,
		eExpSeparatePerBlank
	}

	public enum tagEXPTRG
	{
		eExpUndefined = -1,
		eExpToDisk,
		eExpToMail,
		eExpToClipboard
	}

	public enum tagFMTLVL
	{
		eFmtLvlRemove,
		eFmtLvlIgnoreAll,
		eFmtLvlRFP,
		eFmtLvlTruePage,
		eFmtLvlRFC,
		eFmtLvlSpreadSheet
	}

	public enum tagIMAGEFORMATTYPE
	{
		eEnumInputFormats,
		eEnumOutputFormats,
		eEnumAllFormats
	}

	public enum tagIMGFILEOPT
	{
		eImgExpMultiPage,
		eImgExpSinglePage
	}

	public enum tagIMGSRC
	{
		IMGSRC_DISKFILE,
		IMGSRC_SCANNER
	}

	public enum tagINSERTMODE
	{
		INSERT_LAST,
		INSERT_AFTERCURRENT,
		INSERT_BEFORECURRENT,
		INSERT_FIRST
	}

	public enum tagLYTDESCR
	{
		eLytFmtAuto,
		eLytFmtSingleColNoTbl,
		eLytFmtMultiColNoTbl,
		eLytFmtSingleColTbl,
		eLytFmtSpreadsheet,
		eLytFmtForm,
		eLytFmtCustom,
		eLytFmtTemplate,
		eLytFmtLegal
	}

	public enum tagORIENTATION
	{
		eOrient_Portrait,
		eOrient_Landscape
	}

	/// <summary>
	/// ps_Letter takes 1 implicitly after 0, and each later member is the next power of two, so
	/// every named size has a distinct single bit.
	/// </summary>
	public enum tagPAPERSIZE
	{
		ps_UnassignedSize = 0,
		ps_Letter,
		ps_A3 = 2,
		ps_A4 = 4,
		ps_A5 = 8,
		ps_B4 = 16,
		ps_B5 = 32,
		ps_Legal = 64,
		ps_DLetter = 128
	}

	public enum tagPROCESSTYPES
	{
		prog_LoadImages,
		prog_ScanImages,
		prog_Recognize,
		prog_SaveDocumentAs,
		prog_SaveDocument,
		prog_OpenDocument,
		prog_SaveImages,
		prog_ConvertImage
	}

	public enum tagRECMODE
	{
		RM_PROCESSALL,
		RM_PROCESSNOTREC
	}

	public enum tagRETAINCOLOROPT
	{
		eRetainCol_Off,
		eRetainCol_InvertedText,
		eRetainCol_On
	}

	public enum tagSCANMODE
	{
		eScnMode_Undef = -1,
		eScnMode_BW,
		eScnMode_Gray,
		eScnMode_Color
	}

	/// <summary>
	/// Numbering starts at 1, so eScnRes300dpi is 2 and 0 has no name.
	/// </summary>
	public enum tagSCANRESOLUTION
	{
		eScnRes200dpi = 1,
		eScnRes300dpi
	}

	/// <summary>
	/// Codes count up from OPOLE_SUCCESS at 0, so OPOLE_BLANKPAGES is 21; inserting a member would
	/// shift every later code.
	/// </summary>
	public enum tag_OPOLE_ERROR
	{
		OPOLE_SUCCESS,
		OPOLE_INIT,
		OPOLE_INTERNAL,
		OPOLE_UNSAVEDFILE,
		OPOLE_NOFILENAME,
		OPOLE_DOCOPENFAILED,
		OPOLE_EMPTYDOC,
		OPOLE_DOCSAVEFAILED,
		OPOLE_IMGSOURCE,
		OPOLE_CREATENEWPAGE,
		OPOLE_INVALIDPARAM,
		OPOLE_IMAGESIZEERROR,
		OPOLE_PROCESSNOTCOMPLETE,
		OPOLE_ACTIONCANCELED,
		OPOLE_TTSNOTAVAIL,
		OPOLE_TTSDISABLED,
		OPOLE_OUTOFPAGERANGE,
		OPOLE_NOTEXT,
		OPOLE_IMAGECONVERSION,
		OPOLE_IMAGESAVECOLOR,
		OPOLE_NOTUILANGUAGE,
		OPOLE_BLANKPAGES
	}

	/// <summary>
	/// Each page is a distinct power of two, from 1 up to 8192 for OP_TABLE_PAGE.
	/// </summary>
	public enum tag_OptionDlgPage
	{
		OP_ACCURACY_PAGE = 1,
		OP_EXPORT_PAGE = 2,
		OP_LANGUAGE_PAGE = 4,
		OP_CONFIGURE_PAGE = 8,
		OP_SCANNER_PAGE = 16,
		OP_DIRECT_PAGE = 32,
		OP_DIRECT_MINI_PAGE = 64,
		OP_CHECK_REC_PAGE = 128,
		OP_PAPERPORT_PAGE = 256,
		OP_OPUSACCURACY_PAGE = 512,
		OP_EXPORTCR_PAGE = 1024,
		OP_KIMCHEE_LANG_PAGE = 2048,
		OP_KIMCHEE_ACCU_PAGE = 4096,
		OP_TABLE_PAGE = 8192
	}

	public enum tag_eProofReadFlag
	{
		OP_CHECKREC_MODAL = -2,
		OP_CHECKREC_DEFAULT = -1,
		OP_CHECKREC_OFF,
		OP_CHECKREC_CURRPAGE,
		OP_CHECKREC_ALLPAGES
	}

	public enum tag_eZoning
	{
		OP_ZONE_DEFAULT = -1,
		OP_ZONE_MANUAL,
		OP_ZONE_AUTO
	}
}
