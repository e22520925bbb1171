/*
 * Pairs the chosen ScheduleInfo list with a DialogResult flag. The list is null until assigned.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(ScheduleInfo))]
	public class RetentionScheduleResult
	{
		public List<ScheduleInfo> SelectedRetentionSchedules { get; set; }
		public bool DialogResult { get; set; }
	}
}
