/*
 * Declares the managed view of an existing COM interface, identified by the Guid below, which
 * callers reach through the runtime's COM wrapper; no managed code implements it here. Each member
 * carries a DispId, and the marshaling attributes decide how values cross the boundary. Strings
 * travel as BSTRs, object parameters marked IDispatch or Struct travel as dispatch pointers or
 * VARIANTs, and ref arrays travel as SAFEARRAYs that the COM side may replace. Rows, columns and
 * numeric ids pass back and forth as ints, and row contents move as string arrays that the
 * interface both fills and accepts back.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Eltelix.PIA.RE7.BBInterfaces;
    
    
    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as existing COM code with
    /// that IID, so casting a COM object to it queries the object for that IID. Members map to COM
    /// slots in declaration order, so reordering, inserting or removing any of them shifts the
    /// later slots and breaks calls.
    /// </summary>
    [TypeLibType(16)]
    [Guid("1ced8633-4d14-11d4-80b5-00b0d0119b1c")]
    [ComImport]
    public interface CBatchTemp___v0
    {
        [DispId(0x60030006)]
        void CloseDown();
        
        /// <summary>
        /// oSC and oBatchHeader are passed by reference, so the COM side can hand back different
        /// objects in them. sWebTempPath is sent as a BSTR and becomes an empty string when
        /// omitted.
        /// </summary>
        [DispId(0x60030007)]
        void Init(ref IBBSessionContext oSC, ref CBatchHeader oBatchHeader, [MarshalAs(UnmanagedType.BStr)] [In] string sWebTempPath = "");
        
        [DispId(0x60030009)]
        void LoadBatchIntoTempDB();
        
        [DispId(0x60030016)]
        void SaveConstitBatchRecFieldInfo();
        
        /// <summary>
        /// The array crosses as a SAFEARRAY in both directions, so the caller's variable may refer
        /// to a new array afterwards. bCacheSQL is false when omitted, and the int result comes
        /// straight from the COM call.
        /// </summary>
        [DispId(0x6003001C)]
        int SaveBatchRow([In] [Out] ref string[] s, [In] int lRow, [In] bool bCacheSQL = false);
        
        [DispId(0x6003001D)]
        void SaveBatchData([In] [Out] ref string[] s);
        
        [DispId(0x6003001E)]
        void DeleteBatchGiftFromTempDB([In] int lTempBatchGiftID);
        
        [DispId(0x6003001F)]
        void DeleteBatchGifts();
        
        [DispId(0x60030020)]
        void SaveGiftBatchChildObjects();
        
        [DispId(0x60030021)]
        void DeleteGiftBatchData([In] int lBatchGiftID);
        
        [DispId(0x60030022)]
        void DeleteGiftBatchChildObjects();
        
        [DispId(0x6003002A)]
        void LoadBatchInstallments();
        
        /// <summary>
        /// Optional with DefaultParameterValue lets C# callers omit the trailing arguments. The
        /// compiler writes these defaults into each call site, so changing a default here only
        /// affects callers compiled afterwards.
        /// </summary>
        [DispId(0x60030036)]
        void SaveGiftToDB(
                    [MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object oGift, [Optional] [DefaultParameterValue(false)] [In] bool bAddMissingFields, 
                    [Optional] [DefaultParameterValue(false)] [In] bool bFromBatch, [Optional] [DefaultParameterValue((EST_EFTTransactionCodes)1)] [In] EST_EFTTransactionCodes eTransactionCode, [Optional] [In] [Out] ref int lTypeOfAccount);
        
        /// <summary>
        /// IDispatchConstant marks the default of oGiftFromAddPayment as a dispatch wrapper around
        /// null. An omitted argument therefore reaches the COM side as a null IDispatch rather than
        /// as a missing VARIANT.
        /// </summary>
        [DispId(0x60030037)]
        void SaveGift([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object oGift, [In] int lBatchGiftID, [In] eBatchGiftLoadTypes eLoadOption, [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant] [Optional] [In] [Out] ref object oGiftFromAddPayment);
        
        /// <summary>
        /// lBatchGiftID, lTempGiftID, lEFTID and bUseGridArray are in/out and carry results back
        /// beside the returned dispatch object. Because this is a COM import, C# lets callers pass
        /// these ref arguments without the ref keyword; in that case a temporary receives the
        /// written-back value and the caller never sees it.
        /// </summary>
        [DispId(0x60030038)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetGiftForProcessing([In] int lRow, [In] [Out] ref int lBatchGiftID, [In] [Out] ref int lTempGiftID, [In] [Out] ref int lEFTID, [In] [Out] ref bool bUseGridArray, [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string sRejectionCode, [Optional] [DefaultParameterValue((EST_EFTTransactionCodes)1)] [In] [Out] ref EST_EFTTransactionCodes eTransactionCode, [Optional] [In] [Out] ref int lTypeOfAccount, [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant] [Optional] [In] [Out] ref object oPayTemplate, [In] bool bIgnoreErrors = false);
        
        [DispId(0x60030039)]
        void GetGiftForRow([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object oGift, [In] [Out] ref int lTempBatchGiftID, [Optional] [In] eBatchGiftLoadTypes eLoadGiftFor, [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant] [Optional] [In] [Out] ref object oGiftFromAddPayment, [In] bool bIgnoreErrors = false);
        
        /// <summary>
        /// s and bLockCell are both written back, so the caller reads their values after the call
        /// returns.
        /// </summary>
        [DispId(0x6003003A)]
        void GetGiftArray([In] int lRow, [In] [Out] ref string[] s, [In] [Out] ref bool bLockCell);
        
        /// <summary>
        /// bFromTempTable is both optional and by reference. When it is omitted, false is sent and
        /// any value the COM side writes back is discarded.
        /// </summary>
        [DispId(0x6003003B)]
        int NumRowsinBatch([Optional] [DefaultParameterValue(false)] [In] [Out] ref bool bFromTempTable);
        
        [DispId(0x6003003C)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSolicitorString([In] int lTempBatchGiftID);
        
        [DispId(0x60030040)]
        void RefreshFA();
        
        [DispId(0x60030041)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldAttribElements GetFA();
        
        /// <summary>
        /// vContents here, and the result of GetMemoField, are VARIANTs because of
        /// UnmanagedType.Struct, so any VARIANT-compatible value passes through. BSTR arguments
        /// name the table, the key column and the memo column, and the int selects the key value.
        /// </summary>
        [DispId(0x60030068)]
        void PutMemoField([MarshalAs(UnmanagedType.BStr)] [In] string sTableName, [MarshalAs(UnmanagedType.BStr)] [In] string sPrimaryKeyName, [In] int lPrimaryKeyValue, [MarshalAs(UnmanagedType.BStr)] [In] string sMemoFieldname, [MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object vContents);
        
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030069)]
        object GetMemoField([MarshalAs(UnmanagedType.BStr)] [In] string sTableName, [MarshalAs(UnmanagedType.BStr)] [In] string sPrimaryKeyName, [In] int lPrimaryKeyValue, [MarshalAs(UnmanagedType.BStr)] [In] string sMemoFieldname);
        
        /// <summary>
        /// Only lRow through sConstitName must be supplied; the four trailing strings become empty
        /// strings when omitted.
        /// </summary>
        [DispId(0x6003006A)]
        void AddException(
                    [In] int lRow, [In] int lBatchID, [In] int lTempBatchID, [MarshalAs(UnmanagedType.BStr)] [In] string sReason, [MarshalAs(UnmanagedType.BStr)] [In] string sConstitName, [MarshalAs(UnmanagedType.BStr)] [In] string sGiftDate = "", [MarshalAs(UnmanagedType.BStr)] [In] string sGiftType = "", 
                    [MarshalAs(UnmanagedType.BStr)] [In] string sGiftAmount = "", [MarshalAs(UnmanagedType.BStr)] [In] string sConstituentID = "");
        
        [DispId(0x6003006B)]
        void GetExceptions([In] [Out] ref string[] s);
        
        [DispId(0x6003006C)]
        int ExceptionCount();
        
        [DispId(0x6003006D)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExceptionsTable();
        
        /// <summary>
        /// Declared with a VARIANT result rather than void, so callers receive whatever the COM
        /// side returns, boxed as object.
        /// </summary>
        [DispId(0x6003006E)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ClearExceptions();
        
        [DispId(0x6003006F)]
        bool HasCreditCardFields();
        
        [DispId(0x60030070)]
        void DoBatchPostProcesses([In] bool bClearRejectionCodes);
        
        [DispId(0x60030071)]
        bool GetConstituentBatchRow([In] int lRow, [In] [Out] ref string[] s);
        
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(0x60030074)]
        int GetRecIDInfo([In] int lRow, [In] int lCol);
        
        [DispId(0x60030075)]
        void GetConstitBatchNameInfo([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref IBBDataObject oDataObject, [In] int lRow, [In] int lCol);
        
        [DispId(0x60030076)]
        void PutConstitBatchNameInfo([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref IBBDataObject oDataObject, [In] int lRow, [In] int lCol);
        
        [DispId(0x60030077)]
        void GetConstitBatchAddressInfo([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref IBBDataObject oAddress, [In] int lRow, [In] int lCol);
        
        [DispId(0x60030078)]
        void PutConstitBatchAddressInfo([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref IBBDataObject oAddress, [In] int lRow, [In] int lCol);
        
        [DispId(0x60030079)]
        bool RecIDLinked([In] int lRow, [In] int lCol);
        
        [DispId(0x6003007D)]
        void DeleteConstitBatchData();
        
        /// <summary>
        /// lLinked is declared bool despite its prefix, so it marshals as the COM boolean type and
        /// not as an int.
        /// </summary>
        [DispId(0x6003007E)]
        void SaveRecIdInfoToTempDB([In] int lRow, [In] int lCol, [In] int lKeyId, [In] bool lLinked, [In] int lTableNumber);
        
        [DispId(0x6003007F)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetConstituentForProcessing([In] int lRow);
        
        [DispId(0x60030080)]
        void PutFieldInConstituentObject([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object oConstituent, [In] int lRow, [In] int lCol, [MarshalAs(UnmanagedType.BStr)] [In] string sField, [In] int lID = 0);
        
        /// <summary>
        /// Read-only: no setter is declared, so assigning this property does not compile.
        /// </summary>
        [DispId(0x68030002)]
        int NumConstituentsInBatch
        {
            get;
        }
        
        /// <summary>
        /// oSC is passed by value here, unlike the ref parameter in Init. lBatchLockHandle is
        /// optional and by reference, so the caller only sees a handle written back when it passes
        /// a variable.
        /// </summary>
        [DispId(0x60030081)]
        bool OpenBatch([MarshalAs(UnmanagedType.Interface)] [In] IBBSessionContext oSC, [In] int lBatchID, [In] bool bOpenExclusive, [In] bool bShowMsg, [Optional] [In] [Out] ref int lBatchLockHandle);
        
        /// <summary>
        /// The BatchLockHandle accessors are two methods that share one DispId instead of a C#
        /// property, so callers invoke set_BatchLockHandle and get_BatchLockHandle by name. The
        /// setter takes its value by reference, and the set-then-get order must stay as declared.
        /// </summary>
        [DispId(0x68030001)]
        void set_BatchLockHandle([In] [Out] ref int value);
        
        [DispId(0x68030001)]
        int get_BatchLockHandle();
        
        [DispId(0x60030082)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBatchHelper BatchHelper();
        
        [DispId(0x60030083)]
        void SaveConstituentBatchRow([In] [Out] ref string[] s, [In] int lRow);
        
        [DispId(0x60030084)]
        void UpdateBatchTempWithTempRecords();
        
        /// <summary>
        /// An object array crosses as a SAFEARRAY of VARIANTs, so each element may hold a different
        /// type.
        /// </summary>
        [DispId(0x60030085)]
        void SetBatchArrayForValidate([In] [Out] ref object[] s);
        
        /// <summary>
        /// By-value parameters without [In] are still in-only. lID is 0 when omitted.
        /// </summary>
        [DispId(0x60030086)]
        void PutFieldInAssociatedObject([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object oObject, bbMetaObjects lMetaObjectID, [In] int lCol, [MarshalAs(UnmanagedType.BStr)] [In] string sField, [In] int lID = 0);
        
        [DispId(0x60030088)]
        int GetFieldNumberForNameObject(bbMetaObjects lMetaObjectID, [In] int lFieldNumber);
        
        [DispId(0x6003008A)]
        int GetColFromFlag(eBatchConstitFieldFlags eBatchFlags);
        
        [DispId(0x6003008D)]
        void CreateAssociatedObject([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object oConstituent, bbMetaObjects lMetaObjectID, [In] int lRelationID, [In] int lRow, [In] int lCol);
        
        [DispId(0x60030092)]
        void DeleteConstitBatchRow([In] int lRow);
        
        /// <summary>
        /// When only lRow1 is supplied, lRow2 is 0 and bDelete is false.
        /// </summary>
        [DispId(0x60030093)]
        void ShiftRecIdInfo([In] int lRow1, [Optional] [DefaultParameterValue(0)] [In] int lRow2, [Optional] [DefaultParameterValue(false)] [In] bool bDelete);
        
        [DispId(0x68030000)]
        int ConstitBatchFirstRow
        {
            get;
        }
        
        [DispId(0x60030094)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBankName([In] int lBankID);
        
        [DispId(0x60030095)]
        bool CheckPromptFlag(ePromptFlags ePromptFlag, [In] int lTempGiftID);
        
        [DispId(0x60030096)]
        void UpdatePromptFlag(ePromptFlags ePromptFlag, [In] int lTempGiftID);
        
        [DispId(0x60030099)]
        bool IsAttribute(bbMetaObjects lMetaObjectID);
        
        [DispId(0x6003009A)]
        void ConvertToEFTBatch();
        
        /// <summary>
        /// The field is chosen by an EBatchLegendFields value, and the result is returned as a
        /// VARIANT, so its runtime type depends on the COM side.
        /// </summary>
        [DispId(0x6003009E)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetLegendProperty([In] int lBatchGiftID, EBatchLegendFields lFieldConstant);
        
        [DispId(0x6003009F)]
        int GetEFTId([In] int lTempBatchGiftID);
        
        [DispId(0x600300A0)]
        void RemoveLiveTransactions([In] int lEFTID);
        
        /// <summary>
        /// colReturnCodes is passed by reference, so the COM side may replace the collection the
        /// caller holds.
        /// </summary>
        [DispId(0x600300A1)]
        void UpdateAuthorizationCodesFromEFT([In] [Out] ref IBBStandardCollection colReturnCodes);
        
        [DispId(0x600300A4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ClearInstallments([In] int lBatchTempGiftID);
        
        [DispId(0x600300A5)]
        bool GiftHasATransactionPending([In] int lGiftId);
        
        /// <summary>
        /// curAmountPaidInBatch crosses as a COM CURRENCY, a fixed-point value with four decimal
        /// places. A decimal with more fractional digits cannot keep them, and the value is written
        /// back to the caller.
        /// </summary>
        [DispId(0x600300A6)]
        bool IsInstallmentPaid([In] int lInstallmentID, [MarshalAs(UnmanagedType.Currency)] [In] [Out] ref decimal curAmountPaidInBatch);
        
        [DispId(0x600300A7)]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetNumberOfRGPayments([In] int lGiftId);
        
        [DispId(0x600300A8)]
        bool IsValidBatchField(bbMetaObjects lMetaObjectID, [In] int lFieldNumber);
        
        [DispId(0x600300A9)]
        bool BooleanAttributeIsRequired(bbAttributeRecordTypes lAttributeRecordType, [In] int lAttributeTypeId);
        
        /// <summary>
        /// Like GetBankName, this takes a bank id and returns a BSTR. Because it is the last
        /// member, adding new members after it leaves every earlier slot unchanged.
        /// </summary>
        [DispId(0x60030120)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBankIBAN([In] int lBankID);
    }
}
