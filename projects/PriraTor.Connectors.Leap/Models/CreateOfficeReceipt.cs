using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Request body for an office receipt. ReversedOrReversal, AutoNumber and NeedsBanking are int?
    /// here, unlike the bool? members on CreateOfficePayment. Amount is a single double on the
    /// header. Nothing in this class ties it to the sum of the InvoiceApply values on the items.
    /// The key "OfficeReceiptItem" is singular even though it holds a list, so keep the Name
    /// unchanged when editing. Null members are omitted, while a 0 or false is still sent.
    /// </summary>
    [DataContract]
    public class CreateOfficeReceipt {
        /// <summary>
        /// Gets or Sets OfficeReceiptGUID
        /// </summary>
        [DataMember(Name="OfficeReceiptGUID", EmitDefaultValue=false)]
        public Guid? OfficeReceiptGUID { get; set; }
        /// <summary>
        /// Gets or Sets ReceivedFrom
        /// </summary>
        [DataMember(Name="ReceivedFrom", EmitDefaultValue=false)]
        public string ReceivedFrom { get; set; }
        /// <summary>
        /// Gets or Sets MailTo
        /// </summary>
        [DataMember(Name="MailTo", EmitDefaultValue=false)]
        public string MailTo { get; set; }
        /// <summary>
        /// Gets or Sets BankAccountGUID
        /// </summary>
        [DataMember(Name="BankAccountGUID", EmitDefaultValue=false)]
        public Guid? BankAccountGUID { get; set; }
        /// <summary>
        /// Gets or Sets TransactionNumber
        /// </summary>
        [DataMember(Name="TransactionNumber", EmitDefaultValue=false)]
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Gets or Sets AutoNumber
        /// </summary>
        [DataMember(Name="AutoNumber", EmitDefaultValue=false)]
        public int? AutoNumber { get; set; }
        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name="TransactionDate", EmitDefaultValue=false)]
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeName
        /// </summary>
        [DataMember(Name="PaymentTypeName", EmitDefaultValue=false)]
        public string PaymentTypeName { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeId
        /// </summary>
        [DataMember(Name="PaymentTypeId", EmitDefaultValue=false)]
        public int? PaymentTypeId { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeGUID
        /// </summary>
        [DataMember(Name="PaymentTypeGUID", EmitDefaultValue=false)]
        public Guid? PaymentTypeGUID { get; set; }
        /// <summary>
        /// Gets or Sets ReversedOrReversal
        /// </summary>
        [DataMember(Name="ReversedOrReversal", EmitDefaultValue=false)]
        public int? ReversedOrReversal { get; set; }
        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name="Memo", EmitDefaultValue=false)]
        public string Memo { get; set; }
        /// <summary>
        /// Gets or Sets NeedsBanking
        /// </summary>
        [DataMember(Name="NeedsBanking", EmitDefaultValue=false)]
        public int? NeedsBanking { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public double? Amount { get; set; }
        /// <summary>
        /// Gets or Sets TrustToOfficeTrustpayGUID
        /// </summary>
        [DataMember(Name="TrustToOfficeTrustpayGUID", EmitDefaultValue=false)]
        public Guid? TrustToOfficeTrustpayGUID { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeDetails
        /// </summary>
        [DataMember(Name="PaymentTypeDetails", EmitDefaultValue=false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }
        /// <summary>
        /// Gets or Sets OfficeReceiptItem
        /// </summary>
        [DataMember(Name="OfficeReceiptItem", EmitDefaultValue=false)]
        public List<CreateOfficeReceiptItem> OfficeReceiptItem { get; set; }
        /// <summary>
        /// Gets or Sets WarningAcknowledgments
        /// </summary>
        [DataMember(Name="WarningAcknowledgments", EmitDefaultValue=false)]
        public List<int?> WarningAcknowledgments { get; set; }
    }
}
