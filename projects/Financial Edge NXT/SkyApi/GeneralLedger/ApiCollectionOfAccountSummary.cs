using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    /// <summary>The accounts of a search response.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ApiCollectionOfAccountSummary
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public List<AccountSummary> Value { get; set; }
    }
}
