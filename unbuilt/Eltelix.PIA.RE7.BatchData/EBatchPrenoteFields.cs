/*
 * Numbers batch prenote fields from 1 to 10 in declaration order. The first nine line up with
 * EBatchInstructionFields, and BATCHPRENOTE_fld_BatchHeaderId is 10.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED860B-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchPrenoteFields
	{
		BATCHPRENOTE_FLD_ID = 1,
		BATCHPRENOTE_fld_Gift_Id,
		BATCHPRENOTE_fld_Rejection_Code,
		BATCHPRENOTE_fld_Account_Number,
		BATCHPRENOTE_fld_Constit_Id,
		BATCHPRENOTE_fld_Constituent_Name,
		BATCHPRENOTE_fld_Constituent_Id,
		BATCHPRENOTE_fld_Bank_Description,
		BATCHPRENOTE_fld_ConstituentBankId,
		BATCHPRENOTE_fld_BatchHeaderId
	}
}
