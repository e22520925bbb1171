/*
 * A managed COM interop class for an EFT batch component. new creates the COM object registered
 * under the Guid below, and the runtime forwards each member call to that object, with error
 * HRESULTs surfacing as exceptions. Init takes a session context together with batch-temp and
 * batch-header objects. SaveEFTPayment and ApplyToInstallment pass amounts as COM CURRENCY values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("727A3EAC-659C-4196-9691-F7B271BF45F2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CEFTBatchClass : _CEFTBatch, CEFTBatch
    {
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Init([In][MarshalAs(UnmanagedType.Interface)] IBBSessionContext oSC, [In][MarshalAs(UnmanagedType.Interface)] CBatchTemp oBatchTemp, [In][MarshalAs(UnmanagedType.Interface)] CBatchHeader oBatchHeader);
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CloseDown();
        /// <summary>
        /// curPaymentAmount is marshalled as COM CURRENCY and dteGiftDate as an OLE DATE, while
        /// sPostDate goes as a BSTR. oGiftObject is passed through IDispatch, so any COM-visible
        /// object compiles here. The method returns an int.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SaveEFTPayment([In][MarshalAs(UnmanagedType.IDispatch)] object oGiftObject, [In][MarshalAs(UnmanagedType.Currency)] decimal curPaymentAmount, [In] int lInstallmentID, [In] DateTime dteGiftDate, [In][MarshalAs(UnmanagedType.BStr)] string sGiftReference, [In][MarshalAs(UnmanagedType.BStr)] string sGiftLetter, [In][MarshalAs(UnmanagedType.BStr)] string sPostStatus, [In][MarshalAs(UnmanagedType.BStr)] string sPostDate, [In][MarshalAs(UnmanagedType.BStr)] string sReferenceNumber, [In] EST_EFTTransactionCodes eTransactionCode, [In] int lTypeOfAccount, [In][MarshalAs(UnmanagedType.Interface)] IBBStandardCollection ocolRenewalIDs, [In] bool bAutoApplyToMembership);
        /// <summary>
        /// curAmount is also marshalled as CURRENCY, and the three IDs are 32-bit ints.
        /// </summary>
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ApplyToInstallment([In] int lPaymentBatchGiftID, [In] int lPledgeID, [In] int lInstallmentID, [In][MarshalAs(UnmanagedType.Currency)] decimal curAmount);
    }
}
