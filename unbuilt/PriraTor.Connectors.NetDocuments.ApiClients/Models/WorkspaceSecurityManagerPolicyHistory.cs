using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
	/// <summary>
	/// WorkspaceSecurityManagerPolicyHistory
	/// </summary>
	[DataContract]
	public  class WorkspaceSecurityManagerPolicyHistory {

		/// <summary>
		/// The descriptive information regarding specific policy change.
		/// </summary>
		[DataMember(Name = "change", EmitDefaultValue = false)]
		public string Change { get; set; }


		/// <summary>
		/// The ID of the user that modified the policy.
		/// </summary>
		[DataMember(Name = "modifiedBy", EmitDefaultValue = false)]
		public string ModifiedBy { get; set; }


		/// <summary>
		/// The date until which the policy settings are valid. 
		/// </summary>
		[DataMember(Name = "expiresOn", EmitDefaultValue = false)]
		public DateTime? ExpiresOn { get; set; }

		/// <summary>
		/// The date when a particular security policy change occurred.
		/// </summary>
		[DataMember(Name = "changeTime", EmitDefaultValue = false)]
		public DateTime? ChangeTime {get;set;}

		/// <summary>
		/// Gets or Sets Type
		/// </summary>
		[DataMember(Name = "type", EmitDefaultValue = false)]
		public string Type { get; private set;}
	}
}
