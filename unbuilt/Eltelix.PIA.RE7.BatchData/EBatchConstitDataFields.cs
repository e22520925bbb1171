/*
 * Numbers the batch constituent data fields from 1 to 9 in order. BatchConstitData_fld_Data is 5
 * and BatchConstitData_fld_Token is 9.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED863E-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchConstitDataFields
	{
		BatchConstitData_fld_BatchConstitDataID = 1,
		BatchConstitData_fld_BatchHeaderID,
		BatchConstitData_fld_BatchRow,
		BatchConstitData_fld_BatchColumn,
		BatchConstitData_fld_Data,
		BatchConstitData_fld_KeyID,
		BatchConstitData_fld_Linked,
		BatchConstitData_fld_TableNumber,
		BatchConstitData_fld_Token
	}
}
