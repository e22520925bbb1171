/*
 * Builds one receipt as a JSON body, with header identifiers, dates and flags at the top level,
 * nested line items in TrustReceiptItems and a single PaymentTypeDetails object. Every member is
 * nullable and omitted when null, so a caller sets only what a given request needs and the rest
 * never appears in the output. Values of false and 0 are still written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustReceiptCreateTrustReceipt
    {
        [DataMember(Name = "TrustReceiptGUID", EmitDefaultValue = false)]
        public Guid? TrustReceiptGUID { get; set; }
        
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Guid? BankAccountGUID { get; set; }
        
        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }
        
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        
        /// <summary>
        /// TransactionNumber and TransactionNumberAuto are independent members; nothing here clears
        /// one when the other is set.
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
        
        [DataMember(Name = "TransactionNumberAuto", EmitDefaultValue = false)]
        public bool? TransactionNumberAuto { get; set; }
        
        [DataMember(Name = "ReceivedFrom", EmitDefaultValue = false)]
        public string ReceivedFrom { get; set; }
        
        /// <summary>
        /// The payment type can be given three ways, by GUID, by name or by int id, and each is
        /// serialized separately whenever it is non-null.
        /// </summary>
        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Guid? PaymentTypeGUID { get; set; }
        
        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }
        
        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public int? PaymentTypeId { get; set; }
        
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public bool? ReversedOrReversal { get; set; }
        
        [DataMember(Name = "ReceiptedByStaffGUID", EmitDefaultValue = false)]
        public Guid? ReceiptedByStaffGUID { get; set; }
        
        [DataMember(Name = "NeedsBanking", EmitDefaultValue = false)]
        public bool? NeedsBanking { get; set; }
        
        /// <summary>
        /// An int? here, while NeedsBanking and ReversedOrReversal are bool?, so its values are
        /// written as numbers.
        /// </summary>
        [DataMember(Name = "Reconciled", EmitDefaultValue = false)]
        public int? Reconciled { get; set; }
        
        [DataMember(Name = "ClearanceDays", EmitDefaultValue = false)]
        public int? ClearanceDays { get; set; }
        
        [DataMember(Name = "ClearedDate", EmitDefaultValue = false)]
        public DateTime? ClearedDate { get; set; }
        
        [DataMember(Name = "BankDepositGUID", EmitDefaultValue = false)]
        public Guid? BankDepositGUID { get; set; }
        
        [DataMember(Name = "AnticipatedDepositId", EmitDefaultValue = false)]
        public Guid? AnticipatedDepositId { get; set; }
        
        /// <summary>
        /// A nullable int despite the Is prefix, so setting it to 0 still writes the key with the
        /// value 0.
        /// </summary>
        [DataMember(Name = "IsRapidPay", EmitDefaultValue = false)]
        public int? IsRapidPay { get; set; }
        
        [DataMember(Name = "BTISettlementDate", EmitDefaultValue = false)]
        public DateTime? BTISettlementDate { get; set; }
        
        [DataMember(Name = "ExtPayReceiptNo", EmitDefaultValue = false)]
        public string ExtPayReceiptNo { get; set; }
        
        /// <summary>
        /// The element type is int?, so items may themselves be null. A null element is written as
        /// a JSON null inside the array, not dropped, because EmitDefaultValue applies only to the
        /// member as a whole.
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }
        
        [DataMember(Name = "TrustReceiptItems", EmitDefaultValue = false)]
        public List<CreateTrustReceiptItem> TrustReceiptItems { get; set; }
        
        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }
    }
}
