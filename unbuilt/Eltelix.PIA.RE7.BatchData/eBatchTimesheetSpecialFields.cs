/*
 * These values start at 200, one past 199, the highest eBatchConstitFieldFlags value.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1bcf6165-2563-492a-846b-c185e65b8057")]
	public enum eBatchTimesheetSpecialFields
	{
		TIMESHEET_CONSTITUENTID = 200,
		TIMESHEET_VALUE = 201
	}
}
