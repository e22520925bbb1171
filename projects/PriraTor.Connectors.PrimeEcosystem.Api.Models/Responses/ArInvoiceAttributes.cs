/*
 * Carries the fields of an accounts-receivable invoice: its line items, account and job links,
 * dates, progress-payment details, totals and audit stamps. Each field is bound to the camelCase
 * name the API uses. Every key that ArInvoiceSearchApiFieldsMapper returns is one of the
 * DataMember names here, so a field is read and filtered under the same name. Members that are
 * null are skipped when serializing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    [DataContract]
    public class ArInvoiceAttributes
    {        
        [DataMember(Name = "accountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Nested line items. The search mapper returns no key for this member, and a response
        /// without it leaves the list null rather than empty.
        /// </summary>
        [DataMember(Name = "accountsReceivableInvoiceItems", EmitDefaultValue = false)]
        public List<AccountsReceivableInvoiceItem> AccountsReceivableInvoiceItems { get; set; }

        [DataMember(Name = "accountsReceivableInvoiceStatus", EmitDefaultValue = false)]
        public string AccountsReceivableInvoiceStatus { get; set; }

        [DataMember(Name = "accountsReceivableType", EmitDefaultValue = false)]
        public string AccountsReceivableType { get; set; }

        [DataMember(Name = "attachmentId", EmitDefaultValue = false)]
        public string AttachmentId { get; set; }

        [DataMember(Name = "createdAt", EmitDefaultValue = false)]
        public DateTime? CreatedAt { get; set; }

        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        [DataMember(Name = "dueDate", EmitDefaultValue = false)]
        public DateTime? DueDate { get; set; }

        [DataMember(Name = "invoicedDate", EmitDefaultValue = false)]
        public DateTime? InvoicedDate { get; set; }

        [DataMember(Name = "invoicedTo", EmitDefaultValue = false)]
        public string InvoicedTo { get; set; }

        [DataMember(Name = "invoiceNumber", EmitDefaultValue = false)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// This bool is not nullable, so an absent member reads as false. With EmitDefaultValue
        /// false, a value of false is also dropped from serialized output, so false and missing
        /// look the same once written.
        /// </summary>
        [DataMember(Name = "isSynced", EmitDefaultValue = false)]
        public bool IsSynced { get; set; }

        [DataMember(Name = "jobId", EmitDefaultValue = false)]
        public string JobId { get; set; }

        [DataMember(Name = "progressPaymentNumber", EmitDefaultValue = false)]
        public int? ProgressPaymentNumber { get; set; }

        /// <summary>
        /// The percentage is carried as a string, not a number, so callers must parse it before
        /// calculating with it.
        /// </summary>
        [DataMember(Name = "progressPaymentPercentage", EmitDefaultValue = false)]
        public string ProgressPaymentPercentage { get; set; }

        [DataMember(Name = "showExcessAs", EmitDefaultValue = false)]
        public string ShowExcessAs { get; set; }

        [DataMember(Name = "subtotal", EmitDefaultValue = false)]
        public decimal? Subtotal { get; set; }

        [DataMember(Name = "taxTotal", EmitDefaultValue = false)]
        public decimal? TaxTotal { get; set; }

        [DataMember(Name = "total", EmitDefaultValue = false)]
        public decimal? Total { get; set; }

        [DataMember(Name = "updatedAt", EmitDefaultValue = false)]
        public DateTime? UpdatedAt { get; set; }

        [DataMember(Name = "updatedBy", EmitDefaultValue = false)]
        public string UpdatedBy { get; set; }

        [DataMember(Name = "version", EmitDefaultValue = false)]
        public int? Version { get; set; }
    }
}
