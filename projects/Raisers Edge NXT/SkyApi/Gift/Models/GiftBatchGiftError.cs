using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// An error that occurred while adding a gift to a batch.
    /// </summary>
    public class GiftBatchGiftError
    {
        /// <summary>
        /// The property with the issue.
        /// </summary>
        [JsonProperty(PropertyName = "affected_field")]
        public string AffectedField { get; set; }

        /// <summary>
        /// The unique system ID of the batch.
        /// </summary>
        [JsonProperty(PropertyName = "batch_id")]
        public string BatchId { get; set; }

        /// <summary>
        /// The code of the error.
        /// </summary>
        [JsonProperty(PropertyName = "exception_error_code")]
        public int? ExceptionErrorCode { get; set; }

        /// <summary>
        /// A message that describes the error that occurred.
        /// </summary>
        [JsonProperty(PropertyName = "exception_error_message")]
        public string ExceptionErrorMessage { get; set; }

        /// <summary>
        /// The name of the error.
        /// </summary>
        [JsonProperty(PropertyName = "exception_error_name")]
        public string ExceptionErrorName { get; set; }

        /// <summary>
        /// The system ID of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "gift_id")]
        public string GiftId { get; set; }

        /// <summary>
        /// The lookup ID of the constituent.
        /// </summary>
        [JsonProperty(PropertyName = "lookup_id")]
        public string LookupId { get; set; }
    }
}
