/*
 * Numbers batch field columns from 1 to 11 in declaration order. BatchField_fld_FieldName is 10
 * and BatchField_fld_COLWIDTH is 11.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED85FD-4D14-11D4-80B5-00B0D0119B1C")]
	public enum EBatchFieldFields
	{
		BatchField_fld_BatchFieldId = 1,
		BatchField_fld_BatchHeaderId,
		BatchField_fld_MetaObjectId,
		BatchField_fld_FieldNumber,
		BatchField_fld_DefaultData,
		BatchField_fld_Hidden,
		BatchField_fld_Sequence,
		BatchField_fld_ObjectID,
		BatchField_fld_ObjectSequence,
		BatchField_fld_FieldName,
		BatchField_fld_COLWIDTH
	}
}
