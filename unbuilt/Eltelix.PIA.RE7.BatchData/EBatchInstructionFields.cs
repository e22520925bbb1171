/*
 * Numbers batch instruction fields from 1 to 12 in declaration order. The first nine match
 * EBatchPrenoteFields in name and value. Here BatchInstruction_fld_BatchHeaderId is 11, where the
 * prenote header id is 10.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("C8BD0C16-9E69-46FD-A895-E955EA7FEF4B")]
	public enum EBatchInstructionFields
	{
		BatchInstruction_FLD_ID = 1,
		BatchInstruction_fld_Gift_Id,
		BatchInstruction_fld_Rejection_Code,
		BatchInstruction_fld_Account_Number,
		BatchInstruction_fld_Constit_Id,
		BatchInstruction_fld_Constituent_Name,
		BatchInstruction_fld_Constituent_Id,
		BatchInstruction_fld_Bank_Description,
		BatchInstruction_fld_ConstituentBankId,
		BatchInstruction_fld_InstructionType,
		BatchInstruction_fld_BatchHeaderId,
		BatchInstruction_fld_SortCode
	}
}
