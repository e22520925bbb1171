/*
 * Declares the COM contract for a batch component whose implementation lives in a COM object, not
 * in managed code. Managed callers reach it through a runtime-callable wrapper, and each call is
 * routed by the DispId on its member. Arguments cross as COM types: strings as BSTRs, object
 * parameters as IDispatch, interface pointers or VARIANTs, and arrays as SAFEARRAYs. Many
 * parameters are [In][Out], so the component can write results back into the caller's variables as
 * well as return them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltelix.PIA.RE7.BBInterfaces;


namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// ComImport with this Guid binds the interface to the component's type library entry. With no
    /// InterfaceType attribute it is treated as dual, so calls may bind by vtable slot in
    /// declaration order as well as by DispId. Members must not be reordered, inserted or removed,
    /// and DispIds must not be changed, unless the component changes to match.
    /// </summary>
    [ComImport]
    [TypeLibType(4304)]
    [Guid("6AE313B1-0686-4A7C-AB20-F16DC4268305")]
    public interface _CBatchTemp
    {
        [DispId(1610809350)]
        void CloseDown();

        /// <summary>
        /// Both interface arguments are passed by reference, so the component may hand back
        /// different objects in oSC and oBatchHeader. Omitting sWebTempPath sends an empty BSTR.
        /// </summary>
        [DispId(1610809351)]
        void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBSessionContext oSC, [In][Out][MarshalAs(UnmanagedType.Interface)] ref CBatchHeader oBatchHeader, [In][MarshalAs(UnmanagedType.BStr)] string sWebTempPath = "");

        [DispId(1610809353)]
        void LoadBatchIntoTempDB();

        [DispId(1610809366)]
        void SaveConstitBatchRecFieldInfo();

        /// <summary>
        /// The string array crosses as a SAFEARRAY in both directions, so the caller's array
        /// reference may come back replaced or resized. bCacheSQL is false when omitted.
        /// </summary>
        [DispId(1610809372)]
        int SaveBatchRow([In][Out] ref string[] s, [In] int lRow, [In] bool bCacheSQL = false);

        [DispId(1610809373)]
        void SaveBatchData([In][Out] ref string[] s);

        [DispId(1610809374)]
        void DeleteBatchGiftFromTempDB([In] int lTempBatchGiftID);

        [DispId(1610809375)]
        void DeleteBatchGifts();

        [DispId(1610809376)]
        void SaveGiftBatchChildObjects();

        [DispId(1610809377)]
        void DeleteGiftBatchData([In] int lBatchGiftID);

        [DispId(1610809378)]
        void DeleteGiftBatchChildObjects();

        [DispId(1610809386)]
        void LoadBatchInstallments();

        /// <summary>
        /// When a C# caller omits them, the two flags arrive as false and eTransactionCode as
        /// EST_EFT_Deposit. lTypeOfAccount is optional but carries no default attribute, and the
        /// component may write back into it.
        /// </summary>
        [DispId(1610809398)]
        void SaveGiftToDB([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object oGift, [In][Optional][DefaultParameterValue(false)] bool bAddMissingFields, [In][Optional][DefaultParameterValue(false)] bool bFromBatch, [In][Optional][DefaultParameterValue(EST_EFTTransactionCodes.EST_EFT_Deposit)] EST_EFTTransactionCodes eTransactionCode, [In][Out][Optional] ref int lTypeOfAccount);

        /// <summary>
        /// Because of IDispatchConstant, omitting oGiftFromAddPayment passes an IDispatch wrapper
        /// around null rather than a missing-argument marker.
        /// </summary>
        [DispId(1610809399)]
        void SaveGift([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object oGift, [In] int lBatchGiftID, [In] eBatchGiftLoadTypes eLoadOption, [In][Out][Optional][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant] ref object oGiftFromAddPayment);

        /// <summary>
        /// The result comes back as an IDispatch object, while the ids, the use-grid flag, the
        /// rejection code, the transaction code, the account type and the template can all be
        /// written back through their ref parameters. lRow and bIgnoreErrors are the only inputs
        /// that are not passed back.
        /// </summary>
        [DispId(1610809400)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetGiftForProcessing([In] int lRow, [In][Out] ref int lBatchGiftID, [In][Out] ref int lTempGiftID, [In][Out] ref int lEFTID, [In][Out] ref bool bUseGridArray, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string sRejectionCode, [In][Out][Optional][DefaultParameterValue(EST_EFTTransactionCodes.EST_EFT_Deposit)] ref EST_EFTTransactionCodes eTransactionCode, [In][Out][Optional] ref int lTypeOfAccount, [In][Out][Optional][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant] ref object oPayTemplate, [In] bool bIgnoreErrors = false);

        /// <summary>
        /// The gift object itself is passed by reference, so the component can replace the caller's
        /// object rather than only filling it. eLoadGiftFor is optional with no explicit default.
        /// </summary>
        [DispId(1610809401)]
        void GetGiftForRow([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object oGift, [In][Out] ref int lTempBatchGiftID, [In][Optional] eBatchGiftLoadTypes eLoadGiftFor, [In][Out][Optional][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant] ref object oGiftFromAddPayment, [In] bool bIgnoreErrors = false);

        [DispId(1610809402)]
        void GetGiftArray([In] int lRow, [In][Out] ref string[] s, [In][Out] ref bool bLockCell);

        /// <summary>
        /// bFromTempTable is an optional by-reference flag that defaults to false, and the
        /// component may change it on return.
        /// </summary>
        [DispId(1610809403)]
        int NumRowsinBatch([In][Out][Optional][DefaultParameterValue(false)] ref bool bFromTempTable);

        [DispId(1610809404)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSolicitorString([In] int lTempBatchGiftID);

        [DispId(1610809408)]
        void RefreshFA();

        [DispId(1610809409)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldAttribElements GetFA();

        /// <summary>
        /// vContents is marshaled as a VARIANT, so any value convertible to a VARIANT may be
        /// passed, and it can be written back.
        /// </summary>
        [DispId(1610809448)]
        void PutMemoField([In][MarshalAs(UnmanagedType.BStr)] string sTableName, [In][MarshalAs(UnmanagedType.BStr)] string sPrimaryKeyName, [In] int lPrimaryKeyValue, [In][MarshalAs(UnmanagedType.BStr)] string sMemoFieldname, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object vContents);

        [DispId(1610809449)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMemoField([In][MarshalAs(UnmanagedType.BStr)] string sTableName, [In][MarshalAs(UnmanagedType.BStr)] string sPrimaryKeyName, [In] int lPrimaryKeyValue, [In][MarshalAs(UnmanagedType.BStr)] string sMemoFieldname);

        /// <summary>
        /// Each of the four trailing strings is sent as an empty BSTR when omitted.
        /// </summary>
        [DispId(1610809450)]
        void AddException([In] int lRow, [In] int lBatchID, [In] int lTempBatchID, [In][MarshalAs(UnmanagedType.BStr)] string sReason, [In][MarshalAs(UnmanagedType.BStr)] string sConstitName, [In][MarshalAs(UnmanagedType.BStr)] string sGiftDate = "", [In][MarshalAs(UnmanagedType.BStr)] string sGiftType = "", [In][MarshalAs(UnmanagedType.BStr)] string sGiftAmount = "", [In][MarshalAs(UnmanagedType.BStr)] string sConstituentID = "");

        [DispId(1610809451)]
        void GetExceptions([In][Out] ref string[] s);

        [DispId(1610809452)]
        int ExceptionCount();

        [DispId(1610809453)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExceptionsTable();

        /// <summary>
        /// The result is a VARIANT surfaced as object, so callers must inspect its runtime type
        /// rather than assume one.
        /// </summary>
        [DispId(1610809454)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ClearExceptions();

        [DispId(1610809455)]
        bool HasCreditCardFields();

        [DispId(1610809456)]
        void DoBatchPostProcesses([In] bool bClearRejectionCodes);

        [DispId(1610809457)]
        bool GetConstituentBatchRow([In] int lRow, [In][Out] ref string[] s);

        [DispId(1610809460)]
        int GetRecIDInfo([In] int lRow, [In] int lCol);

        [DispId(1610809461)]
        void GetConstitBatchNameInfo([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oDataObject, [In] int lRow, [In] int lCol);

        [DispId(1610809462)]
        void PutConstitBatchNameInfo([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oDataObject, [In] int lRow, [In] int lCol);

        [DispId(1610809463)]
        void GetConstitBatchAddressInfo([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oAddress, [In] int lRow, [In] int lCol);

        [DispId(1610809464)]
        void PutConstitBatchAddressInfo([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBDataObject oAddress, [In] int lRow, [In] int lCol);

        [DispId(1610809465)]
        bool RecIDLinked([In] int lRow, [In] int lCol);

        [DispId(1610809469)]
        void DeleteConstitBatchData();

        /// <summary>
        /// lLinked is declared bool and crosses as a Boolean, whatever its prefix suggests.
        /// </summary>
        [DispId(1610809470)]
        void SaveRecIdInfoToTempDB([In] int lRow, [In] int lCol, [In] int lKeyId, [In] bool lLinked, [In] int lTableNumber);

        [DispId(1610809471)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetConstituentForProcessing([In] int lRow);

        [DispId(1610809472)]
        void PutFieldInConstituentObject([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object oConstituent, [In] int lRow, [In] int lCol, [In][MarshalAs(UnmanagedType.BStr)] string sField, [In] int lID = 0);

        /// <summary>
        /// oSC is passed by value here, unlike in Init, so the component cannot replace the
        /// caller's reference. lBatchLockHandle is optional and may be written back.
        /// </summary>
        [DispId(1610809473)]
        bool OpenBatch([In][MarshalAs(UnmanagedType.Interface)] IBBSessionContext oSC, [In] int lBatchID, [In] bool bOpenExclusive, [In] bool bShowMsg, [In][Out][Optional] ref int lBatchLockHandle);

        /// <summary>
        /// SpecialName together with the shared DispId 1745027073 makes this method and
        /// get_BatchLockHandle the put and get accessors of one COM property. The setter receives
        /// its value by reference.
        /// </summary>
        [SpecialName]
        [DispId(1745027073)]
        void set_BatchLockHandle([In][Out] ref int p0);

        [SpecialName]
        [DispId(1745027073)]
        int get_BatchLockHandle();

        [DispId(1610809474)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBatchHelper BatchHelper();

        [DispId(1610809475)]
        void SaveConstituentBatchRow([In][Out] ref string[] s, [In] int lRow);

        [DispId(1610809476)]
        void UpdateBatchTempWithTempRecords();

        /// <summary>
        /// The object array crosses as a SAFEARRAY of VARIANTs, and the component may replace it on
        /// return.
        /// </summary>
        [DispId(1610809477)]
        void SetBatchArrayForValidate([In][Out] ref object[] s);

        [DispId(1610809478)]
        void PutFieldInAssociatedObject([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object oObject, [In] bbMetaObjects lMetaObjectID, [In] int lCol, [In][MarshalAs(UnmanagedType.BStr)] string sField, [In] int lID = 0);

        [DispId(1610809480)]
        int GetFieldNumberForNameObject([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber);

        [DispId(1610809482)]
        int GetColFromFlag([In] eBatchConstitFieldFlags eBatchFlags);

        [DispId(1610809485)]
        void CreateAssociatedObject([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object oConstituent, [In] bbMetaObjects lMetaObjectID, [In] int lRelationID, [In] int lRow, [In] int lCol);

        [DispId(1610809490)]
        void DeleteConstitBatchRow([In] int lRow);

        /// <summary>
        /// When omitted, lRow2 is 0 and bDelete is false.
        /// </summary>
        [DispId(1610809491)]
        void ShiftRecIdInfo([In] int lRow1, [In] int lRow2 = 0, [In] bool bDelete = false);

        [DispId(1610809492)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBankName([In] int lBankID);

        [DispId(1610809493)]
        bool CheckPromptFlag([In] ePromptFlags ePromptFlag, [In] int lTempGiftID);

        [DispId(1610809494)]
        void UpdatePromptFlag([In] ePromptFlags ePromptFlag, [In] int lTempGiftID);

        [DispId(1610809497)]
        bool IsAttribute([In] bbMetaObjects lMetaObjectID);

        [DispId(1610809498)]
        void ConvertToEFTBatch();

        /// <summary>
        /// The result is a VARIANT whose type can vary; lFieldConstant chooses which value is
        /// requested.
        /// </summary>
        [DispId(1610809502)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetLegendProperty([In] int lBatchGiftID, [In] EBatchLegendFields lFieldConstant);

        [DispId(1610809503)]
        int GetEFTId([In] int lTempBatchGiftID);

        [DispId(1610809504)]
        void RemoveLiveTransactions([In] int lEFTID);

        [DispId(1610809505)]
        void UpdateAuthorizationCodesFromEFT([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBStandardCollection colReturnCodes);

        /// <summary>
        /// The return value is a VARIANT surfaced as object.
        /// </summary>
        [DispId(1610809508)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ClearInstallments([In] int lBatchTempGiftID);

        [DispId(1610809509)]
        bool GiftHasATransactionPending([In] int lGiftId);

        /// <summary>
        /// curAmountPaidInBatch is marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000.
        /// Precision beyond four decimal places is not kept, and the component may write a new
        /// amount back.
        /// </summary>
        [DispId(1610809510)]
        bool IsInstallmentPaid([In] int lInstallmentID, [In][Out][MarshalAs(UnmanagedType.Currency)] ref decimal curAmountPaidInBatch);

        [DispId(1610809511)]
        int GetNumberOfRGPayments([In] int lGiftId);

        [DispId(1610809512)]
        bool IsValidBatchField([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber);

        [DispId(1610809513)]
        bool BooleanAttributeIsRequired([In] bbAttributeRecordTypes lAttributeRecordType, [In] int lAttributeTypeId);

        /// <summary>
        /// The result is a BSTR converted to a managed string.
        /// </summary>
        [DispId(1610809632)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBankIBAN([In] int lBankID);
    }
}
