using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>The vendor address a payment is sent to.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class RemitToAddressId
    {
        [JsonProperty("address_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? AddressId { get; set; }
    }
}
