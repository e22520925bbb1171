using System;
using System.Runtime.Serialization;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	/// <summary>
	/// Has no DataMember members, so serialization carries no values.
	/// </summary>
	[DataContract]
	public partial class SecurityLevelInfo : ISecurityLevelInfo
	{
		#region Constructors

		public SecurityLevelInfo()
		{
		}

		#endregion

		public int Uri { get; set; }
		public string Name { get; set; }
	}
}
