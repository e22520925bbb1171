/*
 * Selects the batch kind. eBatch_Gift is 0, so the default value means a gift batch.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED861B-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eBatchTypes
	{
		eBatch_Gift					= 0,
		eBatch_Constituent			= 1,
		eBatch_Timesheet			= 2
	}
}
