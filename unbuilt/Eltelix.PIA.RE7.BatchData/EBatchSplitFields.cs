/*
 * Numbers batch split fields from 1 to 8 in declaration order. BatchSPLIT_fld_Amount is 7 and
 * BatchSPLIT_fld_Sequence is 8.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED8601-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchSplitFields
	{
		BatchSPLIT_fld_BatchSplitId = 1,
		BatchSPLIT_fld_BatchHeaderId,
		BatchSPLIT_fld_FundId,
		BatchSPLIT_fld_CampaignId,
		BatchSPLIT_fld_AppealId,
		BatchSPLIT_fld_PackageId,
		BatchSPLIT_fld_Amount,
		BatchSPLIT_fld_Sequence
	}
}
