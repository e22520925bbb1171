/*
 * Three-way outcome where Cancel is 0, so default(TrimActionResult) is Cancel and Error is -1.
 */
using Interop.TRIMSDK;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[DataContract]
	public enum TrimActionResult
	{
		[EnumMember]
		Cancel = 0,
		[EnumMember]
		Success = 1,
		[EnumMember]
		Error = -1,
	}
}
