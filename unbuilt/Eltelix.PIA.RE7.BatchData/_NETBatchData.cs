/*
 * Declares the managed side of a set of COM batch objects. The integer enums cross the COM
 * boundary as plain ints. The ComImport interfaces have no managed method bodies, so the runtime
 * forwards each call to the underlying COM object through the slot and dispatch ID declared here.
 * The collection interfaces offer Add, Item, Remove, Count and IsMember, and some also offer Init
 * with a session context, Save and CloseDown. The per-item interfaces expose Validate and, where
 * declared, CanBeSaved/CanBeDeleted checks. Enumeration goes through a custom marshaler, which
 * turns the COM enumerator into an IEnumerator so that foreach can walk each collection.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace Eltelix.PIA.RE7.BatchData {

	/// <summary>
	/// The Guid identifies this enum in the type library. The COM side receives only the raw int,
	/// so renumbering a member changes which field the other side reads.
	/// </summary>
	[Guid("1CED8605-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchTributeAcknowledgeeFields : int {
		/// <summary>
		/// Field identifiers run from 1 to 6 with no gaps, so 0 names no field.
		/// </summary>
		BatchTributeAcknowledgee_fld_BatchTributeAcknowledgeeID = 1,
		BatchTributeAcknowledgee_fld_BatchHeaderID = 2,
		BatchTributeAcknowledgee_fld_Letter = 3,
		BatchTributeAcknowledgee_fld_LetterDate = 4,
		BatchTributeAcknowledgee_fld_RelationshipsID = 5,
		BatchTributeAcknowledgee_fld_SelfAcknowledge = 6,
	}

	[Guid("1CED862F-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EDependencies : int {
		eDependency_Add = 0,
		eDependency_Remove = 1,
	}

	[Guid("F917656C-9B28-4B34-9FCF-F9D124EFDFAC")]
	public enum ELST_AuthorizationOptions : int {
		lstaticentryAuthorization_Commit = 0,
		lstaticentryAuthorization_Exception = 1,
	}

	[Guid("0A4F6387-4372-45FD-A1FC-D2E816C2D878")]
	public enum ELST_GiftDateOptions : int {
		lstaticentryGiftDate_Specific = 0,
		lstaticentryGiftDate_FromBatch = 1,
	}

	[Guid("BBE50B04-386F-453B-8275-57CE092FB143")]
	public enum ELST_OverpaymentOptions : int {
		lstaticentryOverpayment_Remainder = 0,
		lstaticentryOverpayment_Exception = 1,
	}

	[Guid("8444F1FC-FFAA-4E55-937B-E762F16ACCDA")]
	public enum ELST_PostDateOptions : int {
		lstaticentryPostDate_Specific = 0,
		lstaticentryPostDate_FromBatch = 1,
	}

	[Guid("009A0380-D572-40C1-AA1E-90201FACC94F")]
	public enum ELST_ReceiptNumberOptions : int {
		/// <summary>
		/// Three choices numbered 0 to 2. A caller passing 3 or more gets an int with no named
		/// member, and nothing here rejects it.
		/// </summary>
		lstaticentryReceiptNumber_AnyConstituent = 0,
		lstaticentryReceiptNumber_DifferentConstituent = 1,
		lstaticentryReceiptNumber_Commit = 2,
	}

	[Guid("584BFD26-0D59-41DF-8AB6-CAE1901819D6")]
	public enum ELST_ReportStyles : int {
		/// <summary>
		/// Unlike its neighbours, this enum starts at 1, so default(ELST_ReportStyles) is 0 and
		/// matches neither Preview nor Print.
		/// </summary>
		lstaticentryReportStyle_Preview = 1,
		lstaticentryReportStyle_Print = 2,
	}

	[Guid("B0AE970D-9EE7-4733-9588-4B67F53B83B1")]
	public enum ELST_ReportTypes : int {
		lstaticentryReportType_Summary = 0,
		lstaticentryReportType_Detail = 1,
	}

	[Guid("1CED8647-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EPreTransReportInfoFields : int {
		PreTransReportInfo_fld_Id = 1,
		PreTransReportInfo_fld_ConstituentName = 2,
		PreTransReportInfo_fld_Amount = 3,
		PreTransReportInfo_fld_PaymentType = 4,
		PreTransReportInfo_fld_Branch = 5,
		PreTransReportInfo_fld_SortCode = 6,
		PreTransReportInfo_fld_AccountNumber = 7,
		PreTransReportInfo_fld_ReferenceNumber = 8,
		PreTransReportInfo_fld_CreditType = 9,
		PreTransReportInfo_fld_CardNumber = 10,
		PreTransReportInfo_fld_ExpiresOn = 11,
		PreTransReportInfo_fld_AccountName = 12,
		PreTransReportInfo_fld_AccountType = 13,
		PreTransReportInfo_fld_TransCode = 14,
		PreTransReportInfo_fld_IsInstruction = 15,
		PreTransReportInfo_fld_InstructionType = 16,
	}

	/// <summary>
	/// ComImport means instances are COM objects reached through this interface. Each DispId below
	/// must match the COM object's own dispatch ID, or late-bound calls reach the wrong member.
	/// </summary>
	[ComImport]
	[TypeLibType(4304)]
	[Guid("452F1EF2-4403-4586-ABB4-4A60EF2D60CC")]
	public interface _CBatchCategories : IEnumerable {
		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchCategory Add();
		/// <summary>
		/// Count is declared as a method rather than a property, so callers write Count() and each
		/// call is a round trip to the COM object.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Count();
		/// <summary>
		/// The session context is passed by reference as [In][Out], so the COM object may hand back
		/// a different context object through the same variable.
		/// </summary>
		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSessionContext);
		/// <summary>
		/// IsMember takes an int ID. A name or other non-numeric key cannot be checked through this
		/// method.
		/// </summary>
		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsMember([In] int lID);
		/// <summary>
		/// The index is marshaled as a VARIANT, so one method accepts either a number or a key, and
		/// the COM object decides how to interpret it.
		/// </summary>
		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchCategory Item([In][MarshalAs(UnmanagedType.Struct)] object vIndex);
		/// <summary>
		/// Keys returns a VARIANT, so callers get an object and must cast it to whatever shape the
		/// COM object supplies.
		/// </summary>
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Keys();
		/// <summary>
		/// DispId -4 is the standard new-enumerator ID, and TypeLibFunc(64) marks it hidden. The
		/// new modifier replaces IEnumerable.GetEnumerator, so foreach uses the marshaled COM
		/// enumerator.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[DispId(1610809365)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();
		/// <summary>
		/// Like Item, Remove takes a VARIANT, so either a member object or its key can be passed.
		/// </summary>
		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Remove([In][MarshalAs(UnmanagedType.Struct)] object vObjectOrKey);
		[DispId(1610809369)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CloseDown();
		/// <summary>
		/// Begin, Commit and Rollback form a set of three calls. A Begin with neither Commit nor
		/// Rollback leaves the collection transaction open.
		/// </summary>
		[DispId(1610809371)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void BeginCollectionTransaction();
		[DispId(1610809372)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CommitCollectionTransaction();
		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RollbackCollectionTransaction();
		/// <summary>
		/// Both parameters are optional ref values. When the method returns false, the COM object
		/// can report a reason code and message through them. Omitted arguments are sent as
		/// missing.
		/// </summary>
		[DispId(1610809381)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool CanBeDeleted([In][Out][Optional] ref Eltelix.PIA.RE7.BBInterfaces.bbCantSaveReasons lDeniedReason, [In][Out][MarshalAs(UnmanagedType.BStr)][Optional] ref string sDeniedMsg);
		[DispId(1610809382)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool CanBeSaved([In][Out][Optional] ref Eltelix.PIA.RE7.BBInterfaces.bbCantSaveReasons lDeniedReason, [In][Out][MarshalAs(UnmanagedType.BStr)][Optional] ref string sDeniedMsg);
	}

	[ComImport]
	[GuidAttribute("6DB0EB4B-3E12-4507-852D-EA3235C4860E")]
	[TypeLibType(4304)]
	public interface _CBatchCategory {
		/// <summary>
		/// The same check pair as on the collection, applied to a single category.
		/// </summary>
		[DispId(1610809392)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool CanBeDeleted([In][Out][Optional] ref Eltelix.PIA.RE7.BBInterfaces.bbCantSaveReasons lDeniedReason, [In][Out][MarshalAs(UnmanagedType.BStr)][Optional] ref string sDeniedMsg);
		[DispId(1610809393)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool CanBeSaved([In][Out][Optional] ref Eltelix.PIA.RE7.BBInterfaces.bbCantSaveReasons lDeniedReason, [In][Out][MarshalAs(UnmanagedType.BStr)][Optional] ref string sDeniedMsg);
		[DispId(1610809397)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();
		/// <summary>
		/// Validate returns nothing, so a failed validation can only surface as a COM error turned
		/// into an exception.
		/// </summary>
		[DispId(1610809398)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Validate();
	}

	[ComImport]
	[TypeLibType(4304)]
	[GuidAttribute("9A47D3A4-EA70-4F26-AAB6-0EC9E1AAA3A9")]
	public interface _CBatchCommitParams {
		/// <summary>
		/// Same by-reference session-context handoff as the collection Init methods.
		/// </summary>
		[DispId(1610809387)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSessionContext);
		[DispId(1610809389)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CloseDown();
		/// <summary>
		/// When the caller omits lUserID, the default of 0 is sent.
		/// </summary>
		[DispId(1610809390)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Load([In] int lUserID = 0);
		[DispId(1610809391)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete();
		[DispId(1610809392)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();
		/// <summary>
		/// SpecialName with the get_ prefix marks a parameterized property getter, so it is called
		/// as a method returning the SQL text. With bByFKID omitted, false is sent; with sFKValue
		/// omitted, it goes as missing.
		/// </summary>
		[DispId(1745027113)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_SQLToLoad([In] bool bOneRecord, [In][MarshalAs(UnmanagedType.BStr)] string sOneIDValue, [In][Optional][DefaultParameterValue(false)] bool bByFKID, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sFKValue);
	}

	[ComImport]
	[TypeLibType(4304)]
	[GuidAttribute("1CED863C-4D14-11D4-80B5-00B0D0119B1C")]
	public interface _CBatchConstitData {
		/// <summary>
		/// Validate is this interface's only member.
		/// </summary>
		[DispId(1610809395)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Validate();
	}

	[ComImport]
	[TypeLibType(4304)]
	[GuidAttribute("1CED8623-4D14-11D4-80B5-00B0D0119B1C")]
	public interface _CBatchConstitField {
		/// <summary>
		/// Same single-member shape as _CBatchConstitData, with the same dispatch ID; dispatch IDs
		/// are scoped to each interface.
		/// </summary>
		[DispId(1610809395)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Validate();
	}

	[ComImport]
	[TypeLibType(4304)]
	[GuidAttribute("1CED8626-4D14-11D4-80B5-00B0D0119B1C")]
	[DefaultMember("Item")]
	public interface _CBatchConstitFields : IEnumerable {
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchConstitField Add();
		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CloseDown();
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Count();
		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSessionContext);
		/// <summary>
		/// Membership is tested by an int field ID only.
		/// </summary>
		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsMember([In] int lBatchConstitFieldId);
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchConstitField Item([In][MarshalAs(UnmanagedType.Struct)] object vIndex);
		/// <summary>
		/// Same hidden enumerator as on _CBatchCategories, marshaled into an IEnumerator for
		/// foreach.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Accepts either a field object or its ID as a VARIANT.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Remove([In][MarshalAs(UnmanagedType.Struct)] object vBatchConstitFieldOrID);
		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();
	}

	[ComImport]
	[TypeLibType(4304)]
	[GuidAttribute("1CED8643-4D14-11D4-80B5-00B0D0119B1C")]
	public interface _CBatchCreditCardProcessor {
		/// <summary>
		/// Init takes the session context, the batch ID and a callback object. Both object
		/// arguments are [In][Out] refs, so the COM object may replace either reference.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSC, [In] int lBatchID, [In][Out][MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBCCProcessorCallback oCCCallback);
		/// <summary>
		/// When the argument is omitted, true is sent for bUseTransactions.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AuthorizeCreditCards([In] bool bUseTransactions = true);
		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CloseDown();
		/// <summary>
		/// When the argument is omitted, false is sent for bClearDeclinedCodesOnly.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ClearAuthorizationCodes([In] bool bClearDeclinedCodesOnly = false);
	}

	[ComImport]
	[TypeLibType(4304)]
	[GuidAttribute("C460B94A-22F5-4022-90A3-FE67E74B0B74")]
	public interface _CBatchDirectDebitProcessor {
		/// <summary>
		/// Init also takes an EST_DirectDebitProcessors value to select the processor. The session
		/// and the callback are passed by [In][Out] reference, as in the credit card processor.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSC, [In] int lBatchID, [In] Eltelix.PIA.RE7.BBInterfaces.EST_DirectDebitProcessors lDirectDebitProcessor, [In][Out][MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBCCProcessorCallback oCCCallback);
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CloseDown();
		/// <summary>
		/// Takes no arguments, so the batch it works on is the one given to Init.
		/// </summary>
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AuthorizeDirectDebits();
	}

	[TypeLibType(4304)]
	[ComImport]
	[Guid("1CED85FC-4D14-11D4-80B5-00B0D0119B1C")]
	public interface _CBatchField {
		/// <summary>
		/// Validate is this interface's only member, and failures can only arrive as exceptions.
		/// </summary>
		[DispId(1610809396)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Validate();
	}

	[ComImport]
	[Guid("1CED85FE-4D14-11D4-80B5-00B0D0119B1C")]
	[DefaultMember("Item")]
	[TypeLibType(4304)]
	public interface _CBatchFields : IEnumerable {
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchField Add();
		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Count();
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool IsMember([In] int lBatchFieldId);
		/// <summary>
		/// DispId 0 and the DefaultMember attribute make Item the default member for late-bound
		/// access.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchField Item([In][MarshalAs(UnmanagedType.Struct)] object vIndex);
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Accepts either a batch field object or its ID, marshaled as a VARIANT.
		/// </summary>
		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Remove([In][MarshalAs(UnmanagedType.Struct)] object vBatchFieldOrID);
		/// <summary>
		/// Takes no arguments and returns nothing; any sort-key changes happen inside the COM
		/// object.
		/// </summary>
		[DispId(1610809369)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void UpdateSortKeys();
	}

	/// <summary>
	/// Only Validate is declared, so any other member of the gift object is not callable through
	/// this interface.
	/// </summary>
	[TypeLibType(4304)]
	[ComImport]
	[Guid("1CED861F-4D14-11D4-80B5-00B0D0119B1C")]
	public interface _CBatchGift {
		[DispId(1610809398)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Validate();
	}
}
