/*
 * Holds the lighter invoice summary that InvoiceItemList collects, with the same rules as Invoice:
 * null members are left out on writing and missing keys stay null on reading. Several keys differ
 * from Invoice for the same kind of value, such as TransactionNo against TransactionNumber,
 * MatterId against MatterGUID and RowVersion against RowVers. Converting between the two therefore
 * needs an explicit member-by-member mapping.
 */
using System;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class defines all the list of invoice attributes
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceItem
    {
        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]
        public Guid? InvoiceId { get; set; }

        [DataMember(Name = "TransactionNo", EmitDefaultValue = false)]
        public string TransactionNo { get; set; }

        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public int? ReversedOrReversal { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        [DataMember(Name = "ReversalId", EmitDefaultValue = false)]
        public Guid? ReversalId { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
        public int? MatterBillingMode { get; set; }

        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        /// <summary>
        /// InvoiceStatus here is an integer code and is unrelated to the InvoiceStatus class, which
        /// carries an invoice id and row version.
        /// </summary>
        [DataMember(Name = "InvoiceStatus", EmitDefaultValue = false)]
        public int? InvoiceStatus { get; set; }

        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }
    }
}
