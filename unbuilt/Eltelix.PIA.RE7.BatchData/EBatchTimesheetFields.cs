/*
 * Numbers batch timesheet fields from 1 to 19 in declaration order. BatchTimesheet_fld_Hours is
 * 15, HourlyWage 16, Value 17, ApplyToMandate 18 and Sequence 19. Inserting a member renumbers all
 * those after it.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("93D4DD85-6E78-4834-8B84-75A1692E60EF")]
	public enum EBatchTimesheetFields
	{
		BatchTimesheet_fld_ID = 1,
		BatchTimesheet_fld_BatchHeaderID,
		BatchTimesheet_fld_ConstitName,
		BatchTimesheet_fld_ConstitID,
		BatchTimesheet_fld_Date,
		BatchTimesheet_fld_Job,
		BatchTimesheet_fld_JobName,
		BatchTimesheet_fld_Department,
		BatchTimesheet_fld_Location,
		BatchTimesheet_fld_Category,
		BatchTimesheet_fld_Position,
		BatchTimesheet_fld_Task,
		BatchTimesheet_fld_VolunteerType,
		BatchTimesheet_fld_Notes,
		BatchTimesheet_fld_Hours,
		BatchTimesheet_fld_HourlyWage,
		BatchTimesheet_fld_Value,
		BatchTimesheet_fld_ApplyToMandate,
		BatchTimesheet_fld_Sequence
	}
}
