using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A split of a distribution (by project and transaction codes).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DistributionSplit
    {
        [JsonProperty("ui_project_id", NullValueHandling = NullValueHandling.Ignore)]
        public string UiProjectId { get; set; }

        [JsonProperty("account_class", NullValueHandling = NullValueHandling.Ignore)]
        public string AccountClass { get; set; }

        [JsonProperty("amount", NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        [JsonProperty("percent", NullValueHandling = NullValueHandling.Ignore)]
        public double? Percent { get; set; }

        [JsonProperty("transaction_code_values", NullValueHandling = NullValueHandling.Ignore)]
        public List<TransactionCodeValue> TransactionCodeValues { get; set; }
    }
}
