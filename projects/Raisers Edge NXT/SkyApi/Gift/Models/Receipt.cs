/*
 * Maps a gift receipt from JSON. Date and number are nullable, so fields absent from the payload
 * stay null, and amount uses the shared Currency model.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;
using System;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
	public class Receipt
	{
		[JsonProperty(PropertyName = "status")]
		public string Status { get; set; }

		[JsonProperty(PropertyName = "date")]
		public DateTime? Date { get; set; }

		[JsonProperty(PropertyName = "number")]
		public int? Number { get; set; }

		[JsonProperty(PropertyName = "amount")]
		public Currency Amount { get; set; }
	}
}
