/*
 * Maps a soft credit from JSON, linking a constituent and a gift by their string IDs, with an
 * amount held in the shared Currency model.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
	public class SoftCredit
	{
		[JsonProperty(PropertyName = "id")]
		public string Id { get; set; }

		[JsonProperty(PropertyName = "amount")]
		public Currency Amount { get; set; }

		[JsonProperty(PropertyName = "constituent_id")]
		public string ConstituentId { get; set; }

		[JsonProperty(PropertyName = "gift_id")]
		public string GiftId { get; set; }
	}
}
