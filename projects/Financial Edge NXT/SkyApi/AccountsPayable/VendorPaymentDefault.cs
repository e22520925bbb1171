using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A new vendor's payment defaults.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VendorPaymentDefault
    {
        [JsonProperty("payment_method", NullValueHandling = NullValueHandling.Ignore), JsonConverter(typeof(StringEnumConverter))]
        public VendorPaymentDefaultPaymentMethod? PaymentMethod { get; set; }

        [JsonProperty("payment_option", NullValueHandling = NullValueHandling.Ignore), JsonConverter(typeof(StringEnumConverter))]
        public VendorPaymentDefaultPaymentOption? PaymentOption { get; set; }
    }
}
