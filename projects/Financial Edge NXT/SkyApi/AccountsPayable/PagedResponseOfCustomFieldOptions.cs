using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A page of custom fields.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PagedResponseOfCustomFieldOptions
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<CustomFieldOptions> Results { get; set; }
    }
}
