/*
 * Carries the fields of an office receipt for a reversal: receipt GUID and row version, payment
 * type details, bank account, transaction numbering and date, amount, the reversee GUID, line
 * items and warning acknowledgments. Unlike most models here, its keys are PascalCase and are
 * written exactly as the DataMember names give them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class ReverseOfficeReceipt {
        [DataMember(Name = "OfficeReceiptGUID", EmitDefaultValue = false)]
        public Guid? OfficeReceiptGUID { get; set; }
        /// <summary>
        /// RowVersion, like every member, is omitted when null but written when set, even to 0.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }
        [DataMember(Name = "ReceivedFrom", EmitDefaultValue = false)]
        public string ReceivedFrom { get; set; }
        [DataMember(Name = "MailTo", EmitDefaultValue = false)]
        public string MailTo { get; set; }
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Guid? BankAccountGUID { get; set; }
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public int? AutoNumber { get; set; }
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }
        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public int? PaymentTypeId { get; set; }
        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Guid? PaymentTypeGUID { get; set; }
        /// <summary>
        /// ReversedOrReversal and NeedsBanking are int? rather than bool?, so the wire carries
        /// numbers, not true or false.
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public int? ReversedOrReversal { get; set; }
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }
        [DataMember(Name = "NeedsBanking", EmitDefaultValue = false)]
        public int? NeedsBanking { get; set; }
        [DataMember(Name = "ReverseeGUID", EmitDefaultValue = false)]
        public Guid? ReverseeGUID { get; set; }
        /// <summary>
        /// Amount is double?, a binary floating-point type, so decimal amounts such as 0.1 are held
        /// only approximately.
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }
        [DataMember(Name = "TrustToOfficeTrustpayGUID", EmitDefaultValue = false)]
        public Guid? TrustToOfficeTrustpayGUID { get; set; }
        /// <summary>
        /// Each element is a ReverseOfficeReceiptItem; a null list is omitted, and an empty list is
        /// written as an empty array.
        /// </summary>
        [DataMember(Name = "OfficeReceiptItem", EmitDefaultValue = false)]
        public List<ReverseOfficeReceiptItem> OfficeReceiptItem { get; set; }
        /// <summary>
        /// The elements are int?, so a null entry can appear inside the array itself.
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }
    }
}
