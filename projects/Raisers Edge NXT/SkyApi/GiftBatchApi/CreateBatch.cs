/*
 * Request body that GiftBatchClient posts to create a gift batch. The expected total and count are
 * nullable, so callers may leave them unset.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi
{
	public class CreateBatch
	{
		[JsonProperty(PropertyName = "batch_description")]
		public string BatchDescription { get; set; }

		[JsonProperty(PropertyName = "batch_number")]
		public string BatchNumber { get; set; }

		[JsonProperty(PropertyName = "expected_batch_total")]
		public double? ExpectedBatchTotal { get; set; }

		[JsonProperty(PropertyName = "expected_number")]
		public int? ExpectedNumber { get; set; }
	}
}
