/*
 * Declares a managed wrapper for a COM class whose members handle batch gift and constituent rows,
 * exceptions, record-ID links, memo fields, EFT and direct-debit details, timesheets and per-field
 * masking settings. Every member is a virtual extern stub whose body the runtime supplies, so each
 * call crosses into the COM object and no logic runs in managed code here. A session context
 * reaches the object through Init and OpenBatch, and later calls identify data by plain integer
 * rows, columns and IDs that only the COM side interprets. Strings cross as BSTRs, arrays as
 * SAFEARRAYs, objects as IDispatch, interface pointers or VARIANTs, and money as COM CURRENCY.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// The Guid is the CLSID used when the class is created with new: because of ComImport the
	/// runtime activates the registered COM class instead of running a managed constructor, and an
	/// unregistered class makes creation throw a COMException. ClassInterfaceType.None means no
	/// class interface is generated, so members are reached through the implemented interfaces
	/// listed on the class. FCanCreate marks the type library entry as creatable.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("1ced8634-4d14-11d4-80b5-00b0d0119b1c")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CBatchTempClass : _CBatchTemp, CBatchTemp, IBBBatchTemp, IBBBatchGrid, IBBDataSecurity
	{
		/// <summary>
		/// Each member carries InternalCall with MethodCodeType.Runtime: the runtime routes a call
		/// on the class to the COM object through the interface that declares it. A failing HRESULT
		/// returns to the caller as an exception, usually COMException, instead of a status value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030006)]
		public virtual extern void CloseDown();

		/// <summary>
		/// Both interface parameters are passed by reference in and out, so the COM side may hand
		/// back different references and the caller's oSC and oBatchHeader variables can point
		/// elsewhere after the call. When sWebTempPath is omitted, C# fills in the empty-string
		/// default at the call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030007)]
		public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface), Out] ref IBBSessionContext oSC, [In, MarshalAs(UnmanagedType.Interface), Out] ref CBatchHeader oBatchHeader, [In, MarshalAs(UnmanagedType.BStr)] string sWebTempPath = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030009)]
		public virtual extern void LoadBatchIntoTempDB();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030016)]
		public virtual extern void SaveConstitBatchRecFieldInfo();

		/// <summary>
		/// The string array crosses as a SAFEARRAY of BSTRs in both directions; on return the
		/// marshaler builds a new managed array and stores it in the caller's variable, so other
		/// references to the old array do not see changes. When bCacheSQL is omitted it is false.
		/// The int result comes from the COM side unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001C)]
		public virtual extern int SaveBatchRow([In, Out] ref string[] s, [In] int lRow, [In] bool bCacheSQL = false);

		/// <summary>
		/// Same in-and-out SAFEARRAY handling as SaveBatchRow, but with no row index, so the array
		/// is sent as a whole.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001D)]
		public virtual extern void SaveBatchData([In, Out] ref string[] s);

		/// <summary>
		/// This takes a temp batch gift ID, while DeleteGiftBatchData takes a batch gift ID; the
		/// declaration does no conversion between the two, so callers must pass the kind each
		/// parameter names.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001E)]
		public virtual extern void DeleteBatchGiftFromTempDB([In] int lTempBatchGiftID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001F)]
		public virtual extern void DeleteBatchGifts();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030020)]
		public virtual extern void SaveGiftBatchChildObjects();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030021)]
		public virtual extern void DeleteGiftBatchData([In] int lBatchGiftID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030022)]
		public virtual extern void DeleteGiftBatchChildObjects();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002A)]
		public virtual extern void LoadBatchInstallments();

		/// <summary>
		/// oGift crosses as IDispatch and may be replaced on return. Omitted arguments become
		/// false, false and EST_EFTTransactionCode_Immediate. lTypeOfAccount is optional with no
		/// default, so an omitted value is sent as 0, and a value the COM side writes to it is lost
		/// unless the caller passes a variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030036)]
		public virtual extern void SaveGiftToDB([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oGift, [In, Optional, DefaultParameterValue(false)] bool bAddMissingFields, [In, Optional, DefaultParameterValue(false)] bool bFromBatch, [In, Optional, DefaultParameterValue(EST_EFTTransactionCodes.EST_EFTTransactionCode_Immediate)] EST_EFTTransactionCodes eTransactionCode, [In, Out, Optional] ref int lTypeOfAccount);

		/// <summary>
		/// eLoadOption is required here but optional in GetGiftForRow. When oGiftFromAddPayment is
		/// omitted, IDispatchConstant makes the default an IDispatch value instead of a
		/// missing-parameter marker.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030037)]
		public virtual extern void SaveGift([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oGift, [In] int lBatchGiftID, [In] eBatchGiftLoadTypes eLoadOption, [In, Out, Optional, IDispatchConstant, MarshalAs(UnmanagedType.IDispatch)] ref object oGiftFromAddPayment);

		/// <summary>
		/// The gift comes back as an IDispatch object, and the four leading ref ints and the bool
		/// are written back to the caller's variables, so passing locals lets the caller read e.g.
		/// lBatchGiftID and lEFTID for lRow after the call. Omitted optionals become "", Immediate,
		/// 0 and a null IDispatch. bIgnoreErrors sits after the optionals and defaults to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030038)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetGiftForProcessing([In] int lRow, [In, Out] ref int lBatchGiftID, [In, Out] ref int lTempGiftID, [In, Out] ref int lEFTID, [In, Out] ref bool bUseGridArray, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string sRejectionCode, [In, Out, Optional, DefaultParameterValue(EST_EFTTransactionCodes.EST_EFTTransactionCode_Immediate)] ref EST_EFTTransactionCodes eTransactionCode, [In, Out, Optional] ref int lTypeOfAccount, [In, Out, Optional, IDispatchConstant, MarshalAs(UnmanagedType.IDispatch)] ref object oPayTemplate, [In] bool bIgnoreErrors = false);

		/// <summary>
		/// eLoadGiftFor is optional with no stated default, so an omitted value is sent as the
		/// enum's zero value. oGift and lTempBatchGiftID are in/out, so both caller variables may
		/// change; bIgnoreErrors defaults to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030039)]
		public virtual extern void GetGiftForRow([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oGift, [In, Out] ref int lTempBatchGiftID, [In, Optional] eBatchGiftLoadTypes eLoadGiftFor, [In, Optional, Out, IDispatchConstant, MarshalAs(UnmanagedType.IDispatch)] ref object oGiftFromAddPayment, [In] bool bIgnoreErrors = false);

		/// <summary>
		/// Both s and bLockCell are written back, so one call returns the row's values and the lock
		/// flag together.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003A)]
		public virtual extern void GetGiftArray([In] int lRow, [In, Out] ref string[] s, [In, Out] ref bool bLockCell);

		/// <summary>
		/// The flag is an optional ref bool defaulting to false; a value the COM side writes to it
		/// reaches the caller only when a variable is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003B)]
		public virtual extern int NumRowsinBatch([In, Out, Optional, DefaultParameterValue(false)] ref bool bFromTempTable);

		/// <summary>
		/// A null BSTR from the COM side arrives as a null string, not "", so callers comparing the
		/// result should handle both.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003C)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetSolicitorString([In] int lTempBatchGiftID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030040)]
		public virtual extern void RefreshFA();

		/// <summary>
		/// The result is marshaled as an interface pointer and wrapped in a runtime callable
		/// wrapper; a null pointer comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030041)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CFieldAttribElements GetFA();

		/// <summary>
		/// vContents crosses as a VARIANT in both directions, so the managed type after the call
		/// depends on the variant type the COM side leaves in it. The record is addressed by table
		/// name, key column name, an int key value and memo column name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030068)]
		public virtual extern void PutMemoField([In, MarshalAs(UnmanagedType.BStr)] string sTableName, [In, MarshalAs(UnmanagedType.BStr)] string sPrimaryKeyName, [In] int lPrimaryKeyValue, [In, MarshalAs(UnmanagedType.BStr)] string sMemoFieldname, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vContents);

		/// <summary>
		/// The VARIANT result maps to a managed object by variant type: VT_BSTR becomes string,
		/// VT_NULL becomes DBNull and VT_EMPTY becomes null, so callers should test the type before
		/// casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030069)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetMemoField([In, MarshalAs(UnmanagedType.BStr)] string sTableName, [In, MarshalAs(UnmanagedType.BStr)] string sPrimaryKeyName, [In] int lPrimaryKeyValue, [In, MarshalAs(UnmanagedType.BStr)] string sMemoFieldname);

		/// <summary>
		/// Gift date, type, amount and constituent ID are passed as text and default to "". A call
		/// with only a row, two batch IDs, a reason and a name, e.g. AddException(3, 10, 20,
		/// reason, name), sends four empty strings for the rest.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006A)]
		public virtual extern void AddException([In] int lRow, [In] int lBatchID, [In] int lTempBatchID, [In, MarshalAs(UnmanagedType.BStr)] string sReason, [In, MarshalAs(UnmanagedType.BStr)] string sConstitName, [In, MarshalAs(UnmanagedType.BStr)] string sGiftDate = "", [In, MarshalAs(UnmanagedType.BStr)] string sGiftType = "", [In, MarshalAs(UnmanagedType.BStr)] string sGiftAmount = "", [In, MarshalAs(UnmanagedType.BStr)] string sConstituentID = "");

		/// <summary>
		/// The exceptions come back through the ref array, which the marshaler replaces with a new
		/// managed array on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006B)]
		public virtual extern void GetExceptions([In, Out] ref string[] s);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006C)]
		public virtual extern int ExceptionCount();

		/// <summary>
		/// The table comes back as an untyped IDispatch object; callers use it late-bound or cast
		/// it to an interface the COM object supports.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006D)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetExceptionsTable();

		/// <summary>
		/// The result is a VARIANT, so it may arrive as null, DBNull or a boxed value depending on
		/// what the COM side returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006E)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object ClearExceptions();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006F)]
		public virtual extern bool HasCreditCardFields();

		/// <summary>
		/// Takes only the rejection-code flag; DoBatchPostProcess further down is a separate COM
		/// member that also takes a receipt-number flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030070)]
		public virtual extern void DoBatchPostProcesses([In] bool bClearRejectionCodes);

		/// <summary>
		/// Returns a bool and fills s through a SAFEARRAY of BSTRs; a second overload further down
		/// returns the row as a VARIANT and can gather unmasked data into a collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030071)]
		public virtual extern bool GetConstituentBatchRow([In] int lRow, [In, Out] ref string[] s);

		/// <summary>
		/// Record-ID members are addressed by row and column pairs; GetRecIDInfo returns an int for
		/// that cell and RecIDLinked a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030074)]
		public virtual extern int GetRecIDInfo([In] int lRow, [In] int lCol);

		/// <summary>
		/// The data object reference is in/out, so the COM side can fill the passed object or
		/// replace the caller's reference; the Put counterpart below takes the same row and column.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030075)]
		public virtual extern void GetConstitBatchNameInfo([In, Out, MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oDataObject, [In] int lRow, [In] int lCol);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030076)]
		public virtual extern void PutConstitBatchNameInfo([In, Out, MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oDataObject, [In] int lRow, [In] int lCol);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030077)]
		public virtual extern void GetConstitBatchAddressInfo([In, Out, MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oAddress, [In] int lRow, [In] int lCol);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030078)]
		public virtual extern void PutConstitBatchAddressInfo([In, Out, MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oAddress, [In] int lRow, [In] int lCol);

		/// <summary>
		/// Reads a bool for the same row and column pair used by GetRecIDInfo and
		/// SaveRecIdInfoToTempDB.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030079)]
		public virtual extern bool RecIDLinked([In] int lRow, [In] int lCol);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007D)]
		public virtual extern void DeleteConstitBatchData();

		/// <summary>
		/// lLinked is a bool passed by value despite its l prefix; the overload further down adds a
		/// token string and passes the flag by [In] ref.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007E)]
		public virtual extern void SaveRecIdInfoToTempDB([In] int lRow, [In] int lCol, [In] int lKeyId, [In] bool lLinked, [In] int lTableNumber);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007F)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetConstituentForProcessing([In] int lRow);

		/// <summary>
		/// oConstituent is in/out and may be replaced; sField is sent as a BSTR and lID defaults to
		/// 0 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030080)]
		public virtual extern void PutFieldInConstituentObject([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oConstituent, [In] int lRow, [In] int lCol, [In, MarshalAs(UnmanagedType.BStr)] string sField, [In] int lID = 0);

		/// <summary>
		/// Returns a bool instead of throwing for the outcome it reports; lBatchLockHandle is an
		/// optional ref int, so an omitted value is sent as 0 and any value written back is
		/// discarded.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030081)]
		public virtual extern bool OpenBatch([In, MarshalAs(UnmanagedType.Interface)] IBBSessionContext oSC, [In] int lBatchID, [In] bool bOpenExclusive, [In] bool bShowMsg, [In, Out, Optional] ref int lBatchLockHandle);

		/// <summary>
		/// This setter and the getter below share DispId 0x68030001, the usual COM pairing of a
		/// property's put and get under one ID. The setter takes its value by ref.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030001)]
		public virtual extern void set_BatchLockHandle([In, Out] ref int p0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030001)]
		public virtual extern int get_BatchLockHandle();

		/// <summary>
		/// Returns a separate helper object as an interface pointer, wrapped in a runtime callable
		/// wrapper on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030082)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CBatchHelper BatchHelper();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030083)]
		public virtual extern void SaveConstituentBatchRow([In, Out] ref string[] s, [In] int lRow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030084)]
		public virtual extern void UpdateBatchTempWithTempRecords();

		/// <summary>
		/// An object array crosses as a SAFEARRAY of VARIANTs, so each element's managed type
		/// decides its variant type, e.g. a string becomes VT_BSTR and an int VT_I4.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030085)]
		public virtual extern void SetBatchArrayForValidate([In, Out] ref object[] s);

		/// <summary>
		/// The target is chosen by a meta-object ID instead of a row; oObject is in/out and lID
		/// defaults to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030086)]
		public virtual extern void PutFieldInAssociatedObject([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oObject, [In] bbMetaObjects lMetaObjectID, [In] int lCol, [In, MarshalAs(UnmanagedType.BStr)] string sField, [In] int lID = 0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030088)]
		public virtual extern int GetFieldNumberForNameObject([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008A)]
		public virtual extern int GetColFromFlag([In] eBatchConstitFieldFlags eBatchFlags);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008D)]
		public virtual extern void CreateAssociatedObject([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oConstituent, [In] bbMetaObjects lMetaObjectID, [In] int lRelationID, [In] int lRow, [In] int lCol);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030092)]
		public virtual extern void DeleteConstitBatchRow([In] int lRow);

		/// <summary>
		/// Omitting the optional arguments sends lRow2 as 0 and bDelete as false, so
		/// ShiftRecIdInfo(5) passes (5, 0, false).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030093)]
		public virtual extern void ShiftRecIdInfo([In] int lRow1, [In] int lRow2 = 0, [In] bool bDelete = false);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030094)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBankName([In] int lBankID);

		/// <summary>
		/// CheckPromptFlag and UpdatePromptFlag take the same flag and temp gift ID pair, so a
		/// check and its update address the same entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030095)]
		public virtual extern bool CheckPromptFlag([In] ePromptFlags ePromptFlag, [In] int lTempGiftID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030096)]
		public virtual extern void UpdatePromptFlag([In] ePromptFlags ePromptFlag, [In] int lTempGiftID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030099)]
		public virtual extern bool IsAttribute([In] bbMetaObjects lMetaObjectID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009A)]
		public virtual extern void ConvertToEFTBatch();

		/// <summary>
		/// The property value comes back as a VARIANT and may be null, DBNull or a boxed value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009E)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetLegendProperty([In] int lBatchGiftID, [In] EBatchLegendFields lFieldConstant);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009F)]
		public virtual extern int GetEFTId([In] int lTempBatchGiftID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A0)]
		public virtual extern void RemoveLiveTransactions([In] int lEFTID);

		/// <summary>
		/// The collection is passed by ref in and out here, while the direct-debit variant further
		/// down takes it by value, so only this call can replace the caller's reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A1)]
		public virtual extern void UpdateAuthorizationCodesFromEFT([In, Out, MarshalAs(UnmanagedType.Interface)] ref IBBStandardCollection colReturnCodes);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A4)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object ClearInstallments([In] int lBatchTempGiftID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A5)]
		public virtual extern bool GiftHasATransactionPending([In] int lGiftId);

		/// <summary>
		/// curAmountPaidInBatch crosses as COM CURRENCY, a 64-bit integer scaled by 10,000 that
		/// keeps four decimal places, so a decimal such as 12.345678 cannot be carried exactly and
		/// values beyond its range fail to convert.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A6)]
		public virtual extern bool IsInstallmentPaid([In] int lInstallmentID, [In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal curAmountPaidInBatch);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A7)]
		public virtual extern int GetNumberOfRGPayments([In] int lGiftId);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A8)]
		public virtual extern bool IsValidBatchField([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A9)]
		public virtual extern bool BooleanAttributeIsRequired([In] bbAttributeRecordTypes lAttributeRecordType, [In] int lAttributeTypeId);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030120)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBankIBAN([In] int lBankID);

		/// <summary>
		/// Members from here on have no DispId attribute; calls on the class still go through the
		/// interface that declares each member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CheckForForeignKeyViolations([In, MarshalAs(UnmanagedType.BStr)] string sForeignKeyName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void DeleteRecFieldInfo([In] int lRow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BatchHasFullNameField();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BatchHasFullAddressField();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HasReceiptNumber();

		/// <summary>
		/// Separate from DoBatchPostProcesses above: this member adds a flag for clearing receipt
		/// numbers alongside the rejection-code flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void DoBatchPostProcess([In] bool bClearRejectionCodes, [In] bool bClearReceiptNumbers);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void UpdateSortOrder([In] int lSortField, [In] int lSortOrder);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBBDataObject GetBatchTimesheetObject([In] int lBatchTimesheetId);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveBatchTimesheet([In, MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oBatchTimesheet);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RemoveDeletedTimesheets();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HasLegendOptions();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool BatchGiftIsSplit([In] int lBatchGiftID);

		/// <summary>
		/// Write-only property setter taking [In] ref bool: the value is marshaled in, and nothing
		/// the COM side writes to it is copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_CreateOverpaymentForPost([In] ref bool p0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void InsertRecInfo([In] int lRow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void MoveRecIDInfo([In] int lOldCol, [In] int lNewCol);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveRecIDInfo();

		/// <summary>
		/// Unlike the string-array overload, sData is a VARIANT, so its managed type after the call
		/// depends on what the COM side stores, and colUnmaskedData is in/out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool GetConstituentBatchRow([In] int lRow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object sData, [In] bool bGatherUnmaskedData, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IBBStandardCollection colUnmaskedData);

		/// <summary>
		/// lLinked is [In] ref, so it is marshaled in only and changes made by the COM side do not
		/// reach the caller; sToken adds a string the other overload lacks.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveRecIdInfoToTempDB([In] int lRow, [In] int lCol, [In] int lKeyId, [In] ref bool lLinked, [In] int lTableNumber, [In, MarshalAs(UnmanagedType.BStr)] string sToken);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string RecIDToken([In] int lRow, [In] int lCol);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetDatabaseBatchGiftId([In] int lBatchGiftID);

		/// <summary>
		/// Write-only property setter taking its bool by value; no getter is declared, so the
		/// current setting cannot be read back through this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_CreateInMemoryArray([In] bool p0);

		/// <summary>
		/// Takes the return-code collection by value, so the caller's reference cannot be replaced,
		/// unlike UpdateAuthorizationCodesFromEFT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void UpdateAuthorizationCodesFromEFTDirectDebit([In, MarshalAs(UnmanagedType.Interface)] IBBStandardCollection colReturnCodes);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool HasDirectDebitFields();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetMerchantAccount([In, MarshalAs(UnmanagedType.BStr)] string sMerchantAccount);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCellText([In] int lRow, [In] int lCol);

		/// <summary>
		/// sContents crosses as a VARIANT, so the managed value's type decides what the COM side
		/// receives: a string becomes VT_BSTR, an int VT_I4 and null VT_EMPTY.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetCellText([In] int lRow, [In] int lCol, [In, MarshalAs(UnmanagedType.Struct)] object sContents);

		/// <summary>
		/// Returns a bool for the deletion; AfterDeleteRows is a separate no-argument member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool DeleteRow([In] int lRow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void InsertRow([In] int lRow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RowIsDirty([In] int lRow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void VirtualLoadBatch();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int RecordCount();

		/// <summary>
		/// The total arrives as COM CURRENCY converted to decimal, so it carries at most four
		/// decimal places.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Currency)]
		public virtual extern decimal RunningTotal();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void AfterDeleteRows();

		/// <summary>
		/// This and the get_ members below are getters of indexed properties taking a field
		/// constant as the index, declared as methods because C# cannot declare named indexed
		/// properties; together they return a field's encryption method, mask expression, mask
		/// character, unmasked count and position, and whether it is masked.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern EBBEncryptionMethods get_EncryptionMethod([In] int lFieldConstant);

		/// <summary>
		/// A null BSTR arrives as a null string, so callers should treat null and empty alike if
		/// both can occur.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MaskExpression([In] int lFieldConstant);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MaskCharacter([In] int lFieldConstant);

		/// <summary>
		/// Returns the unmasked character count as an int, used together with
		/// get_UnmaskedCharacterPosition below for the same field constant.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int get_UnmaskedCharacterCount([In] int lFieldConstant);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([In] int lFieldConstant);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool get_MaskField([In] int lFieldConstant);
	}
}
