using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
	/// <summary>
	/// One hit from a constituent search, as the API returns it. Deceased and Inactive stay null
	/// when the response leaves them out, so null means unknown rather than false.
	/// </summary>
	public class SearchResult
	{
		/// <summary>
		/// The id of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "id")]
		public string Id { get; set; }

		/// <summary>
		/// The lookup id of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "lookup_id")]
		public string LookupId { get; set; }

		/// <summary>
		/// The name of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }

		/// <summary>
		/// The address of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "address")]
		public string Address { get; set; }

		/// <summary>
		/// The email of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "email")]
		public string Email { get; set; }

		/// <summary>
		/// Whether the constituent is deceased.
		/// </summary>
		[JsonProperty(PropertyName = "deceased")]
		public bool? Deceased { get; set; }

		/// <summary>
		/// Whether the constituent is inactive.
		/// </summary>
		[JsonProperty(PropertyName = "inactive")]
		public bool? Inactive { get; set; }
	}
}
