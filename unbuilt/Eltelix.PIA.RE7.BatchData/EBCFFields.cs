/*
 * Numbers batch constituent field columns from 1 to 9 in declaration order, so BCF_fld_Sequence is
 * 9.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED8625-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBCFFields
	{
		BCF_fld_BatchConstitFieldId = 1,
		BCF_fld_ConstituentType,
		BCF_fld_UserId,
		BCF_fld_MetaObjectId,
		BCF_fld_FieldNumber,
		BCF_fld_ObjectId,
		BCF_fld_DefaultValue,
		BCF_fld_ObjectSequence,
		BCF_fld_Sequence
	}
}
