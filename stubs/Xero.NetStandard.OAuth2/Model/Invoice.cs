// Stands in for the Xero .NET SDK's model type: a bill (ACCPAY) or sales invoice (ACCREC).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Xero.NetStandard.OAuth2.Model
{
    /// <summary>
    /// The SDK's Invoice also has totals such as Total and AmountDue, which this stub lacks.
    /// </summary>
    [DataContract]
    public class Invoice : InvoiceStatuses
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            [EnumMember(Value = "ACCPAY")]
            ACCPAY,
            [EnumMember(Value = "ACCREC")]
            ACCREC
        }

        [DataMember(Name = "InvoiceID", EmitDefaultValue = false)]
        public Guid? InvoiceID { get; set; }

        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        [DataMember(Name = "Contact", EmitDefaultValue = false)]
        public Contact Contact { get; set; }

        [DataMember(Name = "LineItems", EmitDefaultValue = false)]
        public List<LineItem> LineItems { get; set; }

        [DataMember(Name = "Date", EmitDefaultValue = false)]
        public DateTime? Date { get; set; }

        [DataMember(Name = "DueDate", EmitDefaultValue = false)]
        public DateTime? DueDate { get; set; }

        [DataMember(Name = "LineAmountTypes", EmitDefaultValue = false)]
        public LineAmountTypes? LineAmountTypes { get; set; }

        [DataMember(Name = "InvoiceNumber", EmitDefaultValue = false)]
        public string InvoiceNumber { get; set; }

        [DataMember(Name = "Reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        [DataMember(Name = "CurrencyCode", EmitDefaultValue = false)]
        public CurrencyCode? CurrencyCode { get; set; }

        [DataMember(Name = "CurrencyRate", EmitDefaultValue = false)]
        public double? CurrencyRate { get; set; }

        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }
    }
}
