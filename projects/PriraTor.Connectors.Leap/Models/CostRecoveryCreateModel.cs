using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Request body that creates a cost recovery entry. All members are nullable and
    /// EmitDefaultValue is false, so anything left unset is simply not sent. PurchaseMode and
    /// BillingMode are raw ints whose meaning is set by the server. Quantity times AmountEach need
    /// not equal the totals, since nothing here computes or checks them: for example, 3 × 10.0 with
    /// TotalExTax 25.0 is sent exactly as given. The totals are doubles, so expect small rounding
    /// differences. TransactionDate is written in Newtonsoft's default date format, which includes
    /// the time and, where DateTimeKind says so, the offset.
    /// </summary>
    [DataContract]
    public class CostRecoveryCreateModel
    {
        /// <summary>
        /// Gets or Sets PurchaseMode
        /// </summary>
        [DataMember(Name="PurchaseMode", EmitDefaultValue=false)]
        public int? PurchaseMode { get; set; }

        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name="TransactionDate", EmitDefaultValue=false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Gets or Sets Quantity
        /// </summary>
        [DataMember(Name="Quantity", EmitDefaultValue=false)]
        public int? Quantity { get; set; }

        /// <summary>
        /// Gets or Sets AmountEach
        /// </summary>
        [DataMember(Name="AmountEach", EmitDefaultValue=false)]
        public double? AmountEach { get; set; }

        /// <summary>
        /// Gets or Sets TotalIncTax
        /// </summary>
        [DataMember(Name="TotalIncTax", EmitDefaultValue=false)]
        public double? TotalIncTax { get; set; }

        /// <summary>
        /// Gets or Sets TotalExTax
        /// </summary>
        [DataMember(Name="TotalExTax", EmitDefaultValue=false)]
        public double? TotalExTax { get; set; }

        /// <summary>
        /// Gets or Sets TotalTax
        /// </summary>
        [DataMember(Name="TotalTax", EmitDefaultValue=false)]
        public double? TotalTax { get; set; }

        /// <summary>
        /// Gets or Sets BillingDescription
        /// </summary>
        [DataMember(Name="BillingDescription", EmitDefaultValue=false)]
        public string BillingDescription { get; set; }

        /// <summary>
        /// Gets or Sets BillingMode
        /// </summary>
        [DataMember(Name="BillingMode", EmitDefaultValue=false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// Gets or Sets IncTax
        /// </summary>
        [DataMember(Name="IncTax", EmitDefaultValue=false)]
        public bool? IncTax { get; set; }

        /// <summary>
        /// Gets or Sets ExternalURL
        /// </summary>
        [DataMember(Name="ExternalURL", EmitDefaultValue=false)]
        public string ExternalURL { get; set; }

        /// <summary>
        /// Gets or Sets ExternalJSON
        /// </summary>
        [DataMember(Name="ExternalJSON", EmitDefaultValue=false)]
        public string ExternalJSON { get; set; }

        /// <summary>
        /// Gets or Sets FunctionGroupId
        /// </summary>
        [DataMember(Name="FunctionGroupId", EmitDefaultValue=false)]
        public Guid? FunctionGroupId { get; set; }

        /// <summary>
        /// Gets or Sets CostRecoveryId
        /// </summary>
        [DataMember(Name="CostRecoveryId", EmitDefaultValue=false)]
        public Guid? CostRecoveryId { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name="MatterId", EmitDefaultValue=false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets TaxCodeId
        /// </summary>
        [DataMember(Name="TaxCodeId", EmitDefaultValue=false)]
        public Guid? TaxCodeId { get; set; }

        /// <summary>
        /// Gets or Sets TaskCodeId
        /// </summary>
        [DataMember(Name="TaskCodeId", EmitDefaultValue=false)]
        public Guid? TaskCodeId { get; set; }

        /// <summary>
        /// Gets or Sets PurchaseSupplierCardId
        /// </summary>
        [DataMember(Name="PurchaseSupplierCardId", EmitDefaultValue=false)]
        public Guid? PurchaseSupplierCardId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CostRecoveryCreateModel" /> class.
        /// </summary>
        public CostRecoveryCreateModel() { }
    }
}
