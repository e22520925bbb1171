// Stands in for the Xero .NET SDK's model type: whether line amounts include tax.
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Xero.NetStandard.OAuth2.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LineAmountTypes
    {
        [EnumMember(Value = "Exclusive")]
        Exclusive,
        [EnumMember(Value = "Inclusive")]
        Inclusive,
        [EnumMember(Value = "NoTax")]
        NoTax
    }
}
