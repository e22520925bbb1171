using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Request body for an office payment, serialised by member Name, with null members left out.
    /// Unlike CreateInvoice, ReversedOrReversal and AutoNumber are bool? here, so they go out as
    /// true or false rather than 0 or 1. Setting one to false still sends false, because only null
    /// is treated as the default. Each entry in OfficePaymentItems is a CreateOfficePaymentItem,
    /// which is a different type from the OfficePaymentItem used on invoices. Leaving
    /// PaymentTypeDetails, OfficePaymentItems or WarningAcknowledgments null removes the key
    /// entirely. An empty list sends an empty array instead. The payment's own identifier and each
    /// item's identifier are separate members.
    /// </summary>
    [DataContract]
    public class CreateOfficePayment {
        /// <summary>
        /// Gets or Sets OfficePaymentGUID
        /// </summary>
        [DataMember(Name="OfficePaymentGUID", EmitDefaultValue=false)]
        public Guid? OfficePaymentGUID { get; set; }
        /// <summary>
        /// Gets or Sets BankAccountGUID
        /// </summary>
        [DataMember(Name="BankAccountGUID", EmitDefaultValue=false)]
        public Guid? BankAccountGUID { get; set; }
        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name="TransactionDate", EmitDefaultValue=false)]
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentNumber
        /// </summary>
        [DataMember(Name="PaymentNumber", EmitDefaultValue=false)]
        public string PaymentNumber { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeGUID
        /// </summary>
        [DataMember(Name="PaymentTypeGUID", EmitDefaultValue=false)]
        public Guid? PaymentTypeGUID { get; set; }
        /// <summary>
        /// Gets or Sets PayToAddressee
        /// </summary>
        [DataMember(Name="PayToAddressee", EmitDefaultValue=false)]
        public string PayToAddressee { get; set; }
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
        /// Gets or Sets ReversedOrReversal
        /// </summary>
        [DataMember(Name="ReversedOrReversal", EmitDefaultValue=false)]
        public bool? ReversedOrReversal { get; set; }
        /// <summary>
        /// Gets or Sets PaymentProcessed
        /// </summary>
        [DataMember(Name="PaymentProcessed", EmitDefaultValue=false)]
        public bool? PaymentProcessed { get; set; }
        /// <summary>
        /// Gets or Sets RowVersion
        /// </summary>
        [DataMember(Name="RowVersion", EmitDefaultValue=false)]
        public long? RowVersion { get; set; }
        /// <summary>
        /// Gets or Sets AutoNumber
        /// </summary>
        [DataMember(Name="AutoNumber", EmitDefaultValue=false)]
        public bool? AutoNumber { get; set; }
        /// <summary>
        /// Gets or Sets ReversalGUID
        /// </summary>
        [DataMember(Name="ReversalGUID", EmitDefaultValue=false)]
        public Guid? ReversalGUID { get; set; }
        /// <summary>
        /// Gets or Sets Void
        /// </summary>
        [DataMember(Name="Void", EmitDefaultValue=false)]
        public bool? Void { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeDetails
        /// </summary>
        [DataMember(Name="PaymentTypeDetails", EmitDefaultValue=false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }
        /// <summary>
        /// Gets or Sets OfficePaymentItems
        /// </summary>
        [DataMember(Name="OfficePaymentItems", EmitDefaultValue=false)]
        public List<CreateOfficePaymentItem> OfficePaymentItems { get; set; }
        /// <summary>
        /// Gets or Sets WarningAcknowledgments
        /// </summary>
        [DataMember(Name="WarningAcknowledgments", EmitDefaultValue=false)]
        public List<int?> WarningAcknowledgments { get; set; }
        /// <summary>
        /// Gets or Sets PayToName
        /// </summary>
        [DataMember(Name="PayToName", EmitDefaultValue=false)]
        public string PayToName { get; set; }
    }
}
