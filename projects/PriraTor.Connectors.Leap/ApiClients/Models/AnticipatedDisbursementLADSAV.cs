/*
 * Carries a flat disbursement record whose properties map to PascalCase wire keys through
 * DataMember. Every property is nullable. EmitDefaultValue=false makes the serializer drop any
 * property that is null, so a partly filled object writes only the keys that were set. The class
 * has no logic: values go in and come out as given, with no checks or derived fields.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class AnticipatedDisbursementLADSAV {
        /// <summary>
        /// The Name string sets the wire key apart from the C# property name. Renaming the property
        /// leaves the JSON unchanged, but editing a Name string changes the key that is written and
        /// the key that is read back.
        /// </summary>
        [DataMember(Name="SupplierCardGuid", EmitDefaultValue=false)]
        public Guid? SupplierCardGuid { get; set; }
        [DataMember(Name="MatterGuid", EmitDefaultValue=false)]
        public Guid? MatterGuid { get; set; }
        [DataMember(Name="TransactionDate", EmitDefaultValue=false)]
        public DateTime? TransactionDate { get; set; }
        [DataMember(Name="BillingDescription", EmitDefaultValue=false)]
        public string BillingDescription { get; set; }
        [DataMember(Name="TransactionNumber", EmitDefaultValue=false)]
        public string TransactionNumber { get; set; }
        [DataMember(Name="TaxCode", EmitDefaultValue=false)]
        public string TaxCode { get; set; }
        [DataMember(Name="TaxCodeGuid", EmitDefaultValue=false)]
        public Guid? TaxCodeGuid { get; set; }
        /// <summary>
        /// BillingMode and PaymentMode are plain integer codes with no enum here, so any int passes
        /// through unchecked. A value of 0 is still written, because only null counts as the
        /// default for int?.
        /// </summary>
        [DataMember(Name="BillingMode", EmitDefaultValue=false)]
        public int? BillingMode { get; set; }
        [DataMember(Name="PaymentMode", EmitDefaultValue=false)]
        public int? PaymentMode { get; set; }
        [DataMember(Name="TransactionNumberAuto", EmitDefaultValue=false)]
        public int? TransactionNumberAuto { get; set; }
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public bool? Deleted { get; set; }
        [DataMember(Name="IncTax", EmitDefaultValue=false)]
        public bool? IncTax { get; set; }
        /// <summary>
        /// RowVersion travels as a 64-bit number. If it is left null, it is left out of the payload
        /// rather than sent as zero.
        /// </summary>
        [DataMember(Name="RowVersion", EmitDefaultValue=false)]
        public long? RowVersion { get; set; }
        [DataMember(Name="DeletedDate", EmitDefaultValue=false)]
        public DateTime? DeletedDate { get; set; }
        [DataMember(Name="DueDate", EmitDefaultValue=false)]
        public DateTime? DueDate { get; set; }
        [DataMember(Name="BalanceDue", EmitDefaultValue=false)]
        public double? BalanceDue { get; set; }
        [DataMember(Name="BalanceAdjustments", EmitDefaultValue=false)]
        public double? BalanceAdjustments { get; set; }
        [DataMember(Name="AmountPaid", EmitDefaultValue=false)]
        public double? AmountPaid { get; set; }
        /// <summary>
        /// The amount fields are independent values, and nothing here derives one from another. Any
        /// agreement between them, such as 100 ex tax plus 10 tax giving 110 inc tax, comes from
        /// whoever fills them in. A value of 0.0 is still written because only null is skipped.
        /// </summary>
        [DataMember(Name="AmountIncTax", EmitDefaultValue=false)]
        public double? AmountIncTax { get; set; }
        [DataMember(Name="AmountExTax", EmitDefaultValue=false)]
        public double? AmountExTax { get; set; }
        [DataMember(Name="Tax", EmitDefaultValue=false)]
        public double? Tax { get; set; }
        [DataMember(Name="InvoiceTransactionNumber", EmitDefaultValue=false)]
        public string InvoiceTransactionNumber { get; set; }
        [DataMember(Name="InvoiceGuid", EmitDefaultValue=false)]
        public Guid? InvoiceGuid { get; set; }
        [DataMember(Name="DeleteMessage", EmitDefaultValue=false)]
        public string DeleteMessage { get; set; }
        [DataMember(Name="PayToAddressee", EmitDefaultValue=false)]
        public string PayToAddressee { get; set; }
        [DataMember(Name="PayToName", EmitDefaultValue=false)]
        public string PayToName { get; set; }
        [DataMember(Name="CreatedByStaffId", EmitDefaultValue=false)]
        public Guid? CreatedByStaffId { get; set; }
    }
}
