/*
 * Numbers two timesheet validation rules, 1 and 2, so the default value 0 names no rule.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("B86115AA-42AA-4533-B096-5B225F4CD2B3")]
	public enum eBatchTimesheetRules 
	{
		eBTS_Rule_ValidJobId = 1,
		eBTS_Rule_ValidConstitId = 2
	}
}
