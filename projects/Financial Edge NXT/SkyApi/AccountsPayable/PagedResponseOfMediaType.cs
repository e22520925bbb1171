using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A page of attachment media types.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PagedResponseOfMediaType
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<MediaType> Results { get; set; }
    }
}
