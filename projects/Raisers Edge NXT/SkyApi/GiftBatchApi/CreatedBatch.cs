/*
 * Result of a batch create call, holding only the new batch's ID.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi
{
    public class CreatedBatch
    {
        [JsonProperty(PropertyName = "batch_id")]
        public string BatchId { get; set; }
    }
}
