using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// A part of a gift's amount designated for a fund, optionally with a campaign, appeal and package.
    /// </summary>
    public class GiftSplit
    {
        /// <summary>
        /// The system ID of the fund that gets the gift split.
        /// </summary>
        [JsonProperty(PropertyName = "fund_id")]
        public string FundId { get; set; }

        /// <summary>
        /// The amount of the gift split.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public Currency Amount { get; set; }

        /// <summary>
        /// The system ID of the campaign associated with the gift split.
        /// </summary>
        [JsonProperty(PropertyName = "campaign_id")]
        public string CampaignId { get; set; }

        /// <summary>
        /// The system ID of the appeal associated with the gift split.
        /// </summary>
        [JsonProperty(PropertyName = "appeal_id")]
        public string AppealId { get; set; }

        /// <summary>
        /// The system ID of the package associated with the gift split.
        /// </summary>
        [JsonProperty(PropertyName = "package_id")]
        public string PackageId { get; set; }

        /// <summary>
        /// The Gift Aid amount.
        /// </summary>
        [JsonProperty(PropertyName = "gift_aid_amount")]
        public Currency GiftAidAmount { get; set; }

        /// <summary>
        /// The Gift Aid qualification status.
        /// </summary>
        [JsonProperty(PropertyName = "gift_aid_qualification_status")]
        public string GiftAidQualificationStatus { get; set; }
    }
}
