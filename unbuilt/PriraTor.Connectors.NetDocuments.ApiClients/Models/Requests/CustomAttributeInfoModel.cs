using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
	/// <summary>
	/// CustomAttributeInfoModel
	/// </summary>
	[DataContract]
	public class CustomAttributeInfoModel
	{

		/// <summary>
		/// The id. This is the internal name which should be used when creating or updating a profile as well as for specifying a clause in a query body. 
		/// </summary>
		[DataMember(Name = "id", EmitDefaultValue = false)]
		public string Id { get; set; }


		/// <summary>
		/// The description for the attribute, which can sometimes contain additional information
		/// </summary>
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }


		/// <summary>
		/// The value for the attribute for the document or version.
		/// </summary>
		[DataMember(Name = "value", EmitDefaultValue = false)]
		public string Value { get; set; }
	}
}
