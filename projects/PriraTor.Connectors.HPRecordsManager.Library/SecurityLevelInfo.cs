using System;
using System.Runtime.Serialization;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	/// <summary>
	/// Uri and Name are DataMember members, so serialization carries their values.
	/// </summary>
	[DataContract]
	public partial class SecurityLevelInfo : ISecurityLevelInfo
	{
		#region Constructors

		public SecurityLevelInfo()
		{
		}

		#endregion

		[DataMember]
		public int Uri { get; set; }
		[DataMember]
		public string Name { get; set; }
	}
}
