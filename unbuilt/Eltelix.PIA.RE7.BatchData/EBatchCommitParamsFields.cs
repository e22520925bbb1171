/*
 * Numbers the batch commit parameter fields from 1 to 24, each member one above the one before it.
 * BatchCommitParams_fld_ID is 1 and BatchCommitParams_fld_CheckForDuplicates is 24.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("7E9FC61A-4F89-468C-98C2-323C6C2805FE")]
	public enum EBatchCommitParamsFields
	{
		BatchCommitParams_fld_ID = 1,
		BatchCommitParams_fld_UserID,
		BatchCommitParams_fld_ValidateBatch,
		BatchCommitParams_fld_CreateOutputQuery,
		BatchCommitParams_fld_CreateExceptionBatch,
		BatchCommitParams_fld_CreateControlReport,
		/// <summary>
		/// ReportType is 7 and ReportStyle is 8.
		/// </summary>
		BatchCommitParams_fld_ReportType,
		BatchCommitParams_fld_ReportStyle,
		BatchCommitParams_fld_PurgeBatch,
		BatchCommitParams_fld_AutoApplyGift,
		BatchCommitParams_fld_ApplySameFunds,
		BatchCommitParams_fld_OverPaymentOption,
		BatchCommitParams_fld_ApplyToSameMembership,
		BatchCommitParams_fld_CheckAuthorization,
		BatchCommitParams_fld_AuthorizationOption,
		/// <summary>
		/// Each option field sits just before its specific-date field: GiftDateOption is 16 and
		/// GiftDateSpecificDate 17, PostDateOption 18 and PostDateSpecificDate 19.
		/// </summary>
		BatchCommitParams_fld_GiftDateOption,
		BatchCommitParams_fld_GiftDateSpecificDate,
		BatchCommitParams_fld_PostDateOption,
		BatchCommitParams_fld_PostDateSpecificDate,
		BatchCommitParams_fld_ClearAuthorizations,
		BatchCommitParams_fld_ClearRejections,
		BatchCommitParams_fld_ReceiptNumberOption,
		BatchCommitParams_fld_ClearReceiptNumbers,
		BatchCommitParams_fld_CheckForDuplicates
	}
}
