using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The members marked required are only documented as required. Nothing in the class enforces
    /// them, so a null one is omitted from the request. Of the three payment type fields, the
    /// summaries ask for just one to be set. WarningAcknowledgments is a list of nullable ints.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Create Transit Register transaction
    /// </summary>
    public class TransitRegisterTransactionCreate
    {
        /// <summary>
        /// Transit Register transaction GUID, not required.
        /// </summary>
        [DataMember(Name = "TransactionId", EmitDefaultValue = false)]
        public Guid? TransactionId { get; set; }
        /// <summary>
        /// GUID of matter to record transaction, required.
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }
        /// <summary>
        /// For receipts - the Source, for others Destination, required.
        /// </summary>
        [DataMember(Name = "ReceivedFrom", EmitDefaultValue = false)]
        public string ReceivedFrom { get; set; }
        /// <summary>
        /// Payment Type Name, not required. Set PaymentTypeGuid, PaymentTypeId or PaymentTypeName
        /// </summary>
        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }
        /// <summary>
        /// Payment Type GUID, not required. Set PaymentTypeGuid, PaymentTypeId or PaymentTypeName
        /// </summary>
        [DataMember(Name = "PaymentTypeGuid", EmitDefaultValue = false)]
        public Guid? PaymentTypeGuid { get; set; }
        /// <summary>
        /// Id of Payment Type, not required. Set PaymentTypeGuid, PaymentTypeId or PaymentTypeName
        /// </summary>
        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public int? PaymentTypeId { get; set; }
        /// <summary>
        /// Transaction amount (gross, Total Value), required.
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }
        /// <summary>
        /// Reason for the transaction, required.
        /// </summary>
        [DataMember(Name = "Reason", EmitDefaultValue = false)]
        public string Reason { get; set; }
        /// <summary>
        /// True if funds included in this transaction are paid to somebody, false if funds are received (default), not required.
        /// </summary>
        [DataMember(Name = "Paid", EmitDefaultValue = false)]
        public bool? Paid { get; set; }
        /// <summary>
        /// For paid records - the Destination, for others Source, required.
        /// </summary>
        [DataMember(Name = "PaidTo", EmitDefaultValue = false)]
        public string PaidTo { get; set; }
        /// <summary>
        /// For Transit Register transaction, not-required. Use this to specify the transaction number manually.      Default values if specified:  * Cheques: None  * Monies Received: None  * Journal: None  * Cashbook Receipt: CR000  * Cashbook Payment: C/000      If not specified, Leap will generate automatically.
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Date of the Transit Register transaction, not required.
        /// </summary>
        [DataMember(Name = "ReceivedDate", EmitDefaultValue = false)]
        public DateTime? ReceivedDate { get; set; }
        /// <summary>
        /// Date of the Transit Register transaction, not required.
        /// </summary>
        [DataMember(Name = "PaidToDate", EmitDefaultValue = false)]
        public DateTime? PaidToDate { get; set; }
        /// <summary>
        /// Entry Date of the Transit Register transaction, not required.
        /// </summary>
        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// Details of the Payment Type for this transaction, i.e. Credit or Debit card details, not required.
        /// </summary>
        [DataMember(Name = "PaymentTypeDetail", EmitDefaultValue = false)]
        public PaymentTypeDetail PaymentTypeDetail { get; set; }
        /// <summary>
        /// In case of possible warnings by Leap on adding such transaction you can pre-acknowledge them. The value is Id of relevant possible warning that you pre-acknowledged. Reserved for future use.
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }
    }
}
