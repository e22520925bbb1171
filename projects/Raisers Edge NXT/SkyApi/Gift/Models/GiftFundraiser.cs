using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// A fundraiser of a gift or gift split.
    /// </summary>
    public class GiftFundraiser
    {
        /// <summary>
        /// The amount credited to the fundraiser.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public Currency Amount { get; set; }

        /// <summary>
        /// The system ID of the fundraiser's constituent.
        /// </summary>
        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }
    }
}
