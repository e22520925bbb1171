using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A page of an address's contact methods.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PagedResponseOfAddressContactMethod
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<AddressContactMethod> Results { get; set; }
    }
}
