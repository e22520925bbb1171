// Stands in for the Xero .NET SDK's model type: the status values an invoice and a credit note share (the connector sets a credit note's status from the invoice status names).
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Xero.NetStandard.OAuth2.Model
{
    public abstract class InvoiceStatuses
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            [EnumMember(Value = "DRAFT")]
            DRAFT,
            [EnumMember(Value = "SUBMITTED")]
            SUBMITTED,
            [EnumMember(Value = "DELETED")]
            DELETED,
            [EnumMember(Value = "AUTHORISED")]
            AUTHORISED,
            [EnumMember(Value = "PAID")]
            PAID,
            [EnumMember(Value = "VOIDED")]
            VOIDED
        }
    }
}
