using System;
using System.Threading.Tasks;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace  PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    ///  Task code cost recovery in job costing transaction
    /// </summary>
    [DataContract]
    public class AccTaskCodeCostRecovery {
        /// <summary>
        /// Gets or Sets NameFileAs
        /// </summary>
        [DataMember(Name="NameFileAs", EmitDefaultValue=false)]
        public string NameFileAs { get; set; }

        /// <summary>
        /// Gets or Sets BillingDescription
        /// </summary>
        [DataMember(Name="BillingDescription", EmitDefaultValue=false)]
        public string BillingDescription { get; set; }

        /// <summary>
        /// Gets or Sets GroupOnInvoice
        /// </summary>
        [DataMember(Name="GroupOnInvoice", EmitDefaultValue=false)]
        public bool? GroupOnInvoice { get; set; }

        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public bool? Deleted { get; set; }

        /// <summary>
        /// Gets or Sets AmountEach
        /// </summary>
        [DataMember(Name="AmountEach", EmitDefaultValue=false)]
        public double? AmountEach { get; set; }

        /// <summary>
        /// Gets or Sets IncTax
        /// </summary>
        [DataMember(Name="IncTax", EmitDefaultValue=false)]
        public bool? IncTax { get; set; }

        /// <summary>
        /// Gets or Sets PurchaseMode
        /// </summary>
        [DataMember(Name="PurchaseMode", EmitDefaultValue=false)]
        public int? PurchaseMode { get; set; }

        /// <summary>
        /// Gets or Sets RowVersion
        /// </summary>
        [DataMember(Name="RowVersion", EmitDefaultValue=false)]
        public long? RowVersion { get; set; }

        /// <summary>
        /// Gets or Sets TaskCodeId
        /// </summary>
        [DataMember(Name="TaskCodeId", EmitDefaultValue=false)]
        public Guid? TaskCodeId { get; set; }

        /// <summary>
        /// Gets or Sets TaxCodeId
        /// </summary>
        [DataMember(Name="TaxCodeId", EmitDefaultValue=false)]
        public Guid? TaxCodeId { get; set; }

        /// <summary>
        /// Gets or Sets PurchaseSupplierCardId
        /// </summary>
        [DataMember(Name="PurchaseSupplierCardId", EmitDefaultValue=false)]
        public Guid? PurchaseSupplierCardId { get; set; }

    }
}
