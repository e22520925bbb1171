using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>How a new invoice is paid.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CreateInvoicePaymentDetails
    {
        [JsonProperty("payment_method", NullValueHandling = NullValueHandling.Ignore), JsonConverter(typeof(StringEnumConverter))]
        public CreateInvoicePaymentDetailsPaymentMethod? PaymentMethod { get; set; }

        [JsonProperty("remit_to", NullValueHandling = NullValueHandling.Ignore)]
        public RemitToAddressId RemitTo { get; set; }

        [JsonProperty("paid_from", NullValueHandling = NullValueHandling.Ignore)]
        public string PaidFrom { get; set; }

        [JsonProperty("hold_payment", NullValueHandling = NullValueHandling.Ignore)]
        public bool? HoldPayment { get; set; }

        [JsonProperty("create_separate_payment", NullValueHandling = NullValueHandling.Ignore)]
        public bool? CreateSeparatePayment { get; set; }
    }
}
