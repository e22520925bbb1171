using System;
using System.Runtime.Serialization;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	/// <summary>
	/// Its DataMember members carry the schedule's values through serialization.
	/// </summary>
	[DataContract]
	public partial class ScheduleInfo : IScheduleInfo
	{
		#region Constructors

		public ScheduleInfo()
		{
		}

		#endregion

		[DataMember]
		public int Uri { get; set; }
		[DataMember]
		public string Name { get; set; }
	}
}
