using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>The invoices of a list response.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ApiCollectionOfInvoiceSummary
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public List<InvoiceSummary> Value { get; set; }
    }
}
