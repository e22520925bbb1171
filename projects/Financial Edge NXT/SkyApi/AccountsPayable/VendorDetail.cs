using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A vendor as the API gives it by id.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VendorDetail
    {
        [JsonProperty("vendor_name", NullValueHandling = NullValueHandling.Ignore)]
        public string VendorName { get; set; }

        [JsonProperty("ui_defined_id", NullValueHandling = NullValueHandling.Ignore)]
        public string UiDefinedId { get; set; }
    }
}
