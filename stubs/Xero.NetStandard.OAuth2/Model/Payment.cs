// Stands in for the Xero .NET SDK's model type: a payment against an invoice.
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Xero.NetStandard.OAuth2.Model
{
    /// <summary>
    /// The SDK's Payment also has PaymentType and BankAmount, which this stub lacks.
    /// </summary>
    [DataContract]
    public class Payment
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            [EnumMember(Value = "AUTHORISED")]
            AUTHORISED,
            [EnumMember(Value = "DELETED")]
            DELETED
        }

        [DataMember(Name = "PaymentID", EmitDefaultValue = false)]
        public Guid? PaymentID { get; set; }

        [DataMember(Name = "Invoice", EmitDefaultValue = false)]
        public Invoice Invoice { get; set; }

        [DataMember(Name = "Account", EmitDefaultValue = false)]
        public Account Account { get; set; }

        [DataMember(Name = "Date", EmitDefaultValue = false)]
        public DateTime? Date { get; set; }

        [DataMember(Name = "CurrencyRate", EmitDefaultValue = false)]
        public double? CurrencyRate { get; set; }

        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "Reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        [DataMember(Name = "IsReconciled", EmitDefaultValue = false)]
        public bool? IsReconciled { get; set; }

        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }
    }
}
