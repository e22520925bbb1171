// Stands in for the Xero .NET SDK's model type: an account's type.
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Xero.NetStandard.OAuth2.Model
{
    /// <summary>
    /// Lacks the SDK's payroll account types, such as PAYGLIABILITY and WAGESEXPENSE.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AccountType
    {
        [EnumMember(Value = "BANK")]
        BANK,
        [EnumMember(Value = "CURRENT")]
        CURRENT,
        [EnumMember(Value = "CURRLIAB")]
        CURRLIAB,
        [EnumMember(Value = "DEPRECIATN")]
        DEPRECIATN,
        [EnumMember(Value = "DIRECTCOSTS")]
        DIRECTCOSTS,
        [EnumMember(Value = "EQUITY")]
        EQUITY,
        [EnumMember(Value = "EXPENSE")]
        EXPENSE,
        [EnumMember(Value = "FIXED")]
        FIXED,
        [EnumMember(Value = "INVENTORY")]
        INVENTORY,
        [EnumMember(Value = "LIABILITY")]
        LIABILITY,
        [EnumMember(Value = "NONCURRENT")]
        NONCURRENT,
        [EnumMember(Value = "OTHERINCOME")]
        OTHERINCOME,
        [EnumMember(Value = "OVERHEADS")]
        OVERHEADS,
        [EnumMember(Value = "PREPAYMENT")]
        PREPAYMENT,
        [EnumMember(Value = "REVENUE")]
        REVENUE,
        [EnumMember(Value = "SALES")]
        SALES,
        [EnumMember(Value = "TERMLIAB")]
        TERMLIAB
    }
}
