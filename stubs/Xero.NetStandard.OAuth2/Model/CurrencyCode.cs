// Stands in for the Xero .NET SDK's model type: ISO 4217 currency codes (those of the stand-in's organisations and their neighbours).
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Xero.NetStandard.OAuth2.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CurrencyCode
    {
        [EnumMember(Value = "AUD")]
        AUD,
        [EnumMember(Value = "CAD")]
        CAD,
        [EnumMember(Value = "CHF")]
        CHF,
        [EnumMember(Value = "CNY")]
        CNY,
        [EnumMember(Value = "EUR")]
        EUR,
        [EnumMember(Value = "GBP")]
        GBP,
        [EnumMember(Value = "HKD")]
        HKD,
        [EnumMember(Value = "JPY")]
        JPY,
        [EnumMember(Value = "NZD")]
        NZD,
        [EnumMember(Value = "SGD")]
        SGD,
        [EnumMember(Value = "USD")]
        USD,
        [EnumMember(Value = "ZAR")]
        ZAR
    }
}
