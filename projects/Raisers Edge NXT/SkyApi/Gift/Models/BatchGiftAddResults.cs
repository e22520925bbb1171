#pragma warning disable 1591
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// This is returned by AddGiftsToBatchAsync, where some gifts can be added while others fail.
    /// Check Errors as well as Gifts, and expect either one to be null when the response leaves it
    /// out.
    /// </summary>
    public class BatchGiftAddResults
    {
        /// <summary>
        /// The errors that occurred when adding gifts.
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public IList<GiftBatchGiftError> Errors { get; set; }

        /// <summary>
        /// The gifts that were added to the batch.
        /// </summary>
        [JsonProperty(PropertyName = "gifts")]
        public IList<BatchGiftRead> Gifts { get; set; }
    }
}
