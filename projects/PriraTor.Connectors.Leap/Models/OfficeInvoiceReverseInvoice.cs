using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Information required for reversing an invoice
    /// </summary>
    [DataContract]
    public class OfficeInvoiceReverseInvoice
    {
        /// <summary>
        /// Gets or Sets InvoiceGUID
        /// </summary>
        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceGUID { get; set; }

        /// <summary>
        /// Gets or Sets ReversedInvoiceGUID
        /// </summary>
        [DataMember(Name = "ReversedInvoiceGUID", EmitDefaultValue = false)]
        public Guid? ReversedInvoiceGUID { get; set; }

        /// <summary>
        /// Gets or Sets TransactionNumber
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        /// <summary>
        /// Gets or Sets AutoNumber
        /// </summary>
        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public int? AutoNumber { get; set; }

        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Gets or Sets IncTax
        /// </summary>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public int? IncTax { get; set; }

        /// <summary>
        /// Gets or Sets FileNumber
        /// </summary>
        [DataMember(Name = "FileNumber", EmitDefaultValue = false)]
        public string FileNumber { get; set; }

        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }

        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public int? Deleted { get; set; }

        /// <summary>
        /// Gets or Sets ReversedOrReversal
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public int? ReversedOrReversal { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public int? Status { get; set; }

        /// <summary>
        /// Gets or Sets DebtorCardGUID
        /// </summary>
        [DataMember(Name = "DebtorCardGUID", EmitDefaultValue = false)]
        public Guid? DebtorCardGUID { get; set; }

        /// <summary>
        /// Gets or Sets BillToAddressee
        /// </summary>
        [DataMember(Name = "BillToAddressee", EmitDefaultValue = false)]
        public string BillToAddressee { get; set; }

        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        /// <summary>
        /// Gets or Sets RowVers
        /// </summary>
        [DataMember(Name = "RowVers", EmitDefaultValue = false)]
        public long? RowVers { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceLayoutGUID
        /// </summary>
        [DataMember(Name = "InvoiceLayoutGUID", EmitDefaultValue = false)]
        public Guid? InvoiceLayoutGUID { get; set; }

        /// <summary>
        /// Gets or Sets StatusOld
        /// </summary>
        [DataMember(Name = "StatusOld", EmitDefaultValue = false)]
        public int? StatusOld { get; set; }

        /// <summary>
        /// Gets or Sets DeletedOld
        /// </summary>
        [DataMember(Name = "DeletedOld", EmitDefaultValue = false)]
        public int? DeletedOld { get; set; }

        /// <summary>
        /// Gets or Sets FixedFee
        /// </summary>
        [DataMember(Name = "FixedFee", EmitDefaultValue = false)]
        public int? FixedFee { get; set; }

        /// <summary>
        /// Gets or Sets FixedFeeAmount
        /// </summary>
        [DataMember(Name = "FixedFeeAmount", EmitDefaultValue = false)]
        public double? FixedFeeAmount { get; set; }

        /// <summary>
        /// Gets or Sets BatchNo
        /// </summary>
        [DataMember(Name = "BatchNo", EmitDefaultValue = false)]
        public string BatchNo { get; set; }

        /// <summary>
        /// Gets or Sets DateDue
        /// </summary>
        [DataMember(Name = "DateDue", EmitDefaultValue = false)]
        public DateTime? DateDue { get; set; }

        /// <summary>
        /// Gets or Sets ParentInvGUID
        /// </summary>
        [DataMember(Name = "ParentInvGUID", EmitDefaultValue = false)]
        public Guid? ParentInvGUID { get; set; }

        /// <summary>
        /// Gets or Sets LABillingJson
        /// </summary>
        [DataMember(Name = "LABillingJson", EmitDefaultValue = false)]
        public string LABillingJson { get; set; }

        /// <summary>
        /// Gets or Sets LABillingStage
        /// </summary>
        [DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
        public int? LABillingStage { get; set; }

        /// <summary>
        /// Gets or Sets MatterBillingMode
        /// </summary>
        [DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
        public int? MatterBillingMode { get; set; }

        /// <summary>
        /// Gets or Sets LAExceptional
        /// </summary>
        [DataMember(Name = "LAExceptional", EmitDefaultValue = false)]
        public int? LAExceptional { get; set; }

        /// <summary>
        /// Gets or Sets LACRMPSFFExceeded
        /// </summary>
        [DataMember(Name = "LACRMPSFFExceeded", EmitDefaultValue = false)]
        public int? LACRMPSFFExceeded { get; set; }

        /// <summary>
        /// Gets or Sets InvSemaphoreGUID
        /// </summary>
        [DataMember(Name = "InvSemaphoreGUID", EmitDefaultValue = false)]
        public Guid? InvSemaphoreGUID { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceXMLItems
        /// </summary>
        [DataMember(Name = "InvoiceXMLItems", EmitDefaultValue = false)]
        public InvoiceXMLItems InvoiceXMLItems { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceJsonItems
        /// </summary>
        [DataMember(Name = "InvoiceJsonItems", EmitDefaultValue = false)]
        public OfficeInvoiceJSONItems InvoiceJsonItems { get; set; }

        /// <summary>
        /// Gets or Sets OfficePaymentItems
        /// </summary>
        [DataMember(Name = "OfficePaymentItems", EmitDefaultValue = false)]
        public List<OfficePaymentItem> OfficePaymentItems { get; set; }

        /// <summary>
        /// Gets or Sets OfficeDisbJournItems
        /// </summary>
        [DataMember(Name = "OfficeDisbJournItems", EmitDefaultValue = false)]
        public List<OfficeDisbJournItem> OfficeDisbJournItems { get; set; }

        /// <summary>
        /// Gets or Sets AnticipatedDisbursements
        /// </summary>
        [DataMember(Name = "AnticipatedDisbursements", EmitDefaultValue = false)]
        public List<AnticipatedDisbursement> AnticipatedDisbursements { get; set; }

        /// <summary>
        /// Gets or Sets Fees
        /// </summary>
        [DataMember(Name = "Fees", EmitDefaultValue = false)]
        public List<Fee> Fees { get; set; }

        /// <summary>
        /// Gets or Sets CostRecoveries
        /// </summary>
        [DataMember(Name = "CostRecoveries", EmitDefaultValue = false)]
        public List<CostRecovery> CostRecoveries { get; set; }

        /// <summary>
        /// Gets or Sets WarningAcknowledgments
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }

        /// <summary>
        /// Gets or Sets ExternalURL
        /// </summary>
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        /// <summary>
        /// Gets or Sets ExternalJSON
        /// </summary>
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        /// <summary>
        /// Gets or Sets FunctionGroupId
        /// </summary>
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }
    }

}
