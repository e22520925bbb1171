/*
 * Collects optional filters for listing gift batches and turns them into the query parameter
 * dictionary that GiftBatchClient.ListGiftBatchesAsync passes on. Only values that are set are
 * emitted: nullable numbers and flags when they have a value, and strings when they are non-empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi
{
    public class ListGiftBatchOptions
    {
        public int? Limit { get; set; }

        public int? Offset { get; set; }

        public string AddedBy { get; set; }

        public string SearchText { get; set; }

        public bool? Approved { get; set; }

        public bool? HasExceptions { get; set; }

        public string BatchNumber { get; set; }

        /// <summary>
        /// Returns a new dictionary on each call. Each key is added at most once, so Add can't
        /// throw on a duplicate.
        /// </summary>
        public Dictionary<string, string> ToQueryParams()
        {
            var query_params = new Dictionary<string, string>();

            if (this.Limit.HasValue)
            {
                // Invariant culture keeps the number free of locale formatting, so Limit 50
                // becomes "50".
                query_params.Add("limit", this.Limit.Value.ToString(CultureInfo.InvariantCulture));
            }

            if (this.Offset.HasValue)
            {
                query_params.Add("offset", this.Offset.Value.ToString(CultureInfo.InvariantCulture));
            }

            // Empty strings are skipped just like null, so an AddedBy of "" sends no added_by
            // filter.
            if (!String.IsNullOrEmpty(this.AddedBy))
            {
                query_params.Add("added_by", this.AddedBy);
            }

            if (!String.IsNullOrEmpty(this.SearchText))
            {
                query_params.Add("search_text", this.SearchText);
            }

            if (this.Approved.HasValue)
            {
                // Boolean ToString gives a capitalised "True" or "False", so Approved = true
                // yields approved=True.
                query_params.Add("approved", this.Approved.Value.ToString(CultureInfo.InvariantCulture));
            }

            if (this.HasExceptions.HasValue)
            {
                query_params.Add("has_exceptions", this.HasExceptions.Value.ToString(CultureInfo.InvariantCulture));
            }

            if (!String.IsNullOrEmpty(this.BatchNumber))
            {
                query_params.Add("batch_number", this.BatchNumber);
            }

            return query_params;
        }
    }
}
