/*
 * Pairs a chosen container's RecordInfo with a bool DialogResult, and names RecordInfo as a
 * ServiceKnownType.
 */
using System.ServiceModel;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[ServiceKnownType(typeof(RecordInfo))]
	public class ContainerRecordResult
	{
		public RecordInfo ContainerRecordInfo { get; set; }
		public bool DialogResult { get; set; }
	}
}
