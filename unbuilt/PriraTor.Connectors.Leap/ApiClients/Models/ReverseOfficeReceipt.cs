/*
 * Carries the data for reversing an office receipt: the receipt GUID and row version, payment
 * details, bank account, transaction fields, a list of receipt items and warning acknowledgments.
 * Every member is nullable or a reference type. Each one is therefore left out of the serialized
 * body when it is null, and reads back as null when its key is absent.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class ReverseOfficeReceipt
    {
        [DataMember(Name = "OfficeReceiptGUID", EmitDefaultValue = false)]	
        public System.Guid? OfficeReceiptGUID { get; set; }		
        /// <summary>
        /// This RowVersion belongs to the receipt itself; each item in OfficeReceiptItem carries
        /// its own RowVersion and InvoiceRowVersion.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]	
        public long? RowVersion { get; set; }		
        /// <summary>
        /// PaymentTypeDetails is a nested object, while PaymentTypeName, PaymentTypeId and
        /// PaymentTypeGUID are separate flat keys, and nothing here keeps them in step with each
        /// other.
        /// </summary>
        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]	
        public PaymentTypeDetail PaymentTypeDetails { get; set; }		
        [DataMember(Name = "ReceivedFrom", EmitDefaultValue = false)]	
        public string ReceivedFrom { get; set; }		
        [DataMember(Name = "MailTo", EmitDefaultValue = false)]	
        public string MailTo { get; set; }		
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]	
        public System.Guid? BankAccountGUID { get; set; }		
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
        public System.Guid? PaymentTypeGUID { get; set; }		
        /// <summary>
        /// ReversedOrReversal and NeedsBanking are plain nullable ints, and no set of allowed
        /// values is enforced here.
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]	
        public int? ReversedOrReversal { get; set; }		
        [DataMember(Name = "Memo", EmitDefaultValue = false)]	
        public string Memo { get; set; }		
        [DataMember(Name = "NeedsBanking", EmitDefaultValue = false)]	
        public int? NeedsBanking { get; set; }		
        [DataMember(Name = "ReverseeGUID", EmitDefaultValue = false)]	
        public System.Guid? ReverseeGUID { get; set; }		
        [DataMember(Name = "Amount", EmitDefaultValue = false)]	
        public double? Amount { get; set; }		
        [DataMember(Name = "TrustToOfficeTrustpayGUID", EmitDefaultValue = false)]	
        public System.Guid? TrustToOfficeTrustpayGUID { get; set; }		
        /// <summary>
        /// Although its name is singular, OfficeReceiptItem holds a list of items, each pointing at
        /// its own invoice and matter by GUID.
        /// </summary>
        [DataMember(Name = "OfficeReceiptItem", EmitDefaultValue = false)]	
        public List<ReverseOfficeReceiptItem> OfficeReceiptItem { get; set; }		
        /// <summary>
        /// The list element type is int?, so the type itself allows null entries inside the list.
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]	
        public List<int?> WarningAcknowledgments { get; set; }		
    }
}
