using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A page of vendor addresses.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PagedResponseOfVendorAddress
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<VendorAddress> Results { get; set; }
    }
}
