using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
	/// <summary>
	/// The spouse of a constituent as the API returns it, holding only the id and the last and
	/// first names.
	/// </summary>
	public class Spouse
	{
		/// <summary>
		/// The id of the spouse of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "id")]
		public string Id { get; set; }

		/// <summary>
		/// The last name of the spouse of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "last")]
		public string Last { get; set; }

		/// <summary>
		/// The first name of the spouse of the constituent.
		/// </summary>
		[JsonProperty(PropertyName = "first")]
		public string First { get; set; }

	}
}
