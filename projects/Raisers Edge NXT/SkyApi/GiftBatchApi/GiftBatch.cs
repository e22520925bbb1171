/*
 * Maps one gift batch returned in the collection from GiftBatchClient.ListGiftBatchesAsync. Every
 * non-string field is nullable, so missing JSON values stay null instead of becoming zero or
 * false.
 */
using System;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi
{
    public class GiftBatch
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "actual_amount")]
        public double? ActualAmount { get; set; }

        [JsonProperty(PropertyName = "batch_description")]
        public string BatchDescription { get; set; }

        [JsonProperty(PropertyName = "batch_number")]
        public string BatchNumber { get; set; }

        /// <summary>
        /// added_by and batch_number are also filter keys in ListGiftBatchOptions.ToQueryParams, so
        /// a listed batch's values can narrow a later query.
        /// </summary>
        [JsonProperty(PropertyName = "added_by")]
        public string AddedBy { get; set; }

        [JsonProperty(PropertyName = "date_added")]
        public DateTime? DateAdded { get; set; }

        /// <summary>
        /// has_exceptions and approved match the boolean filters that ListGiftBatchOptions sends.
        /// </summary>
        [JsonProperty(PropertyName = "has_exceptions")]
        public bool? HasExceptions { get; set; }

        [JsonProperty(PropertyName = "approved")]
        public bool? Approved { get; set; }

        [JsonProperty(PropertyName = "number_of_gifts")]
        public int? NumberOfGifts { get; set; }

        [JsonProperty(PropertyName = "projected_amount")]
        public double? ProjectedAmount { get; set; }

        [JsonProperty(PropertyName = "projected_number_of_gifts")]
        public int? ProjectedNumberOfGifts { get; set; }
    }
}
