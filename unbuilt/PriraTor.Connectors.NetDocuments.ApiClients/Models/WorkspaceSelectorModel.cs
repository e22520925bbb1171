using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
	/// <summary>
	/// WorkspaceSelectorModel
	/// </summary>
	[DataContract]
	public class WorkspaceSelectorModel
	{
		/// <summary>
		/// The id of the query.
		/// </summary>
		[DataMember(Name = "queryId", EmitDefaultValue = false)]
		public string QueryId { get; set; }
	}
}
