// Stands in for the Xero .NET SDK's model type: a bank transaction (spend or receive money).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Xero.NetStandard.OAuth2.Model
{
    /// <summary>
    /// The SDK's BankTransaction also has HasAttachments and UpdatedDateUTC, which this stub lacks,
    /// so those fields of a response are skipped when it is read.
    /// </summary>
    [DataContract]
    public class BankTransaction
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            [EnumMember(Value = "RECEIVE")]
            RECEIVE,
            [EnumMember(Value = "RECEIVE-OVERPAYMENT")]
            RECEIVEOVERPAYMENT,
            [EnumMember(Value = "RECEIVE-PREPAYMENT")]
            RECEIVEPREPAYMENT,
            [EnumMember(Value = "SPEND")]
            SPEND,
            [EnumMember(Value = "SPEND-OVERPAYMENT")]
            SPENDOVERPAYMENT,
            [EnumMember(Value = "SPEND-PREPAYMENT")]
            SPENDPREPAYMENT,
            [EnumMember(Value = "RECEIVE-TRANSFER")]
            RECEIVETRANSFER,
            [EnumMember(Value = "SPEND-TRANSFER")]
            SPENDTRANSFER
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            [EnumMember(Value = "AUTHORISED")]
            AUTHORISED,
            [EnumMember(Value = "DELETED")]
            DELETED,
            [EnumMember(Value = "VOIDED")]
            VOIDED
        }

        [DataMember(Name = "BankTransactionID", EmitDefaultValue = false)]
        public Guid? BankTransactionID { get; set; }

        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        [DataMember(Name = "Contact", EmitDefaultValue = false)]
        public Contact Contact { get; set; }

        [DataMember(Name = "LineItems", EmitDefaultValue = false)]
        public List<LineItem> LineItems { get; set; }

        [DataMember(Name = "BankAccount", EmitDefaultValue = false)]
        public Account BankAccount { get; set; }

        [DataMember(Name = "IsReconciled", EmitDefaultValue = false)]
        public bool? IsReconciled { get; set; }

        [DataMember(Name = "Date", EmitDefaultValue = false)]
        public DateTime? Date { get; set; }

        [DataMember(Name = "Reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        [DataMember(Name = "CurrencyCode", EmitDefaultValue = false)]
        public CurrencyCode? CurrencyCode { get; set; }

        [DataMember(Name = "CurrencyRate", EmitDefaultValue = false)]
        public double? CurrencyRate { get; set; }

        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public string Url { get; set; }

        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        [DataMember(Name = "LineAmountTypes", EmitDefaultValue = false)]
        public LineAmountTypes? LineAmountTypes { get; set; }

        [DataMember(Name = "SubTotal", EmitDefaultValue = false)]
        public double? SubTotal { get; set; }

        [DataMember(Name = "TotalTax", EmitDefaultValue = false)]
        public double? TotalTax { get; set; }

        [DataMember(Name = "Total", EmitDefaultValue = false)]
        public double? Total { get; set; }
    }
}
