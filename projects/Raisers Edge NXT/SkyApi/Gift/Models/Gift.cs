using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;
using System;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// A gift.
    /// </summary>
    public class Gift
    {
        /// <summary>
        /// The unique system ID of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        /// The gift's acknowledgements.
        /// </summary>
        [JsonProperty(PropertyName = "acknowledgements")]
        public IList<Acknowledgement> Acknowledgements { get; set; }

        /// <summary>
        /// The amount of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public Currency Amount { get; set; }

        /// <summary>
        /// The batch number of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "batch_number")]
        public string BatchNumber { get; set; }

        /// <summary>
        /// The batch prefix of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "batch_prefix")]
        public string BatchPrefix { get; set; }

        /// <summary>
        /// The constituency of the gift's constituent.
        /// </summary>
        [JsonProperty(PropertyName = "constituency")]
        public string Constituency { get; set; }

        /// <summary>
        /// The system ID of the constituent who made the gift.
        /// </summary>
        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        /// <summary>
        /// The gift date.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Whether the gift fundraisers are defaulted to the gift splits.
        /// </summary>
        [JsonProperty(PropertyName = "default_fundraiser_credits")]
        public bool? DefaultFundraiserCredits { get; set; }

        /// <summary>
        /// Whether the gift soft credits are defaulted to the gift splits.
        /// </summary>
        [JsonProperty(PropertyName = "default_soft_credits")]
        public bool? DefaultSoftCredits { get; set; }

        /// <summary>
        /// The fundraisers of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "fundraisers")]
        public IList<GiftFundraiser> Fundraisers { get; set; }

        /// <summary>
        /// The gift splits that tell where the gift money is applied.
        /// </summary>
        [JsonProperty(PropertyName = "gift_splits")]
        public IList<GiftSplit> GiftSplits { get; set; }

        /// <summary>
        /// The status of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "gift_status")]
        public string GiftStatus { get; set; }

        /// <summary>
        /// The type of the gift. One of the GiftTypes constants.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Flag indicating whether the gift is anonymous.
        /// </summary>
        [JsonProperty(PropertyName = "is_anonymous")]
        public bool? IsAnonymous { get; set; }

        /// <summary>
        /// The system IDs of gifts to which the gift is linked.
        /// </summary>
        [JsonProperty(PropertyName = "linked_gifts")]
        public IList<string> LinkedGifts { get; set; }

        /// <summary>
        /// The lookup ID of the gift's constituent.
        /// </summary>
        [JsonProperty(PropertyName = "lookup_id")]
        public string LookupId { get; set; }

        /// <summary>
        /// The origin of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// The payments made for the gift.
        /// </summary>
        [JsonProperty(PropertyName = "payments")]
        public IList<Payment> Payments { get; set; }

        /// <summary>
        /// The date the gift was posted.
        /// </summary>
        [JsonProperty(PropertyName = "post_date")]
        public DateTime? PostDate { get; set; }

        /// <summary>
        /// The post status of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "post_status")]
        public string PostStatus { get; set; }

        /// <summary>
        /// The receipts of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "receipts")]
        public IList<Receipt> Receipts { get; set; }

        /// <summary>
        /// The recurring gift schedule.
        /// </summary>
        [JsonProperty(PropertyName = "recurring_gift_schedule")]
        public RecurringGiftSchedule RecurringGiftSchedule { get; set; }

        /// <summary>
        /// A reference such as a check number or credit card confirmation number.
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// The constituents who receive soft credits for the gift.
        /// </summary>
        [JsonProperty(PropertyName = "soft_credits")]
        public IList<SoftCredit> SoftCredits { get; set; }

        /// <summary>
        /// The subtype of the gift.
        /// </summary>
        [JsonProperty(PropertyName = "subtype")]
        public string Subtype { get; set; }
    }
}
