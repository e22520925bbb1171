using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
	/// <summary>
	/// WorkspaceEnvironment
	/// </summary>
	[DataContract]
	public  class WorkspaceEnvironment {
		/// <summary>
		/// The maximum length in characters for a workspace name.
		/// </summary>
		[DataMember(Name = "WorkspaceNameLength", EmitDefaultValue = false)]
		public int? WorkspaceNameLength { get; set; }
	}
}
