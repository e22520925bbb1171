/*
 * Pairs the chosen RecordTypeInfo list with a DialogResult flag. The list is null until assigned.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(RecordTypeInfo))]
	public class RecordTypeResult
	{
		public List<RecordTypeInfo> SelectedRecordTypes { get; set; }
		public bool DialogResult { get; set; }
	}
}
