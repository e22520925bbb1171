using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InitialisationTaskCodeCostRecovery at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InitialisationTaskCodeCostRecovery
    {
        /// <summary> 
        /// TaskCodeGuid of the property   
        /// </summary> 
        [DataMember(Name = "TaskCodeGUID", EmitDefaultValue = false)]
        public Guid? TaskCodeGUID { get; set; }


        /// <summary> 
        /// PurchaseSupplierCardGuid of the property   
        /// </summary> 
        [DataMember(Name = "PurchaseSupplierCardGUID", EmitDefaultValue = false)]
        public Guid? PurchaseSupplierCardGUID { get; set; }


        /// <summary> 
        /// TaxCodeGuid of the property   
        /// </summary> 
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }


        /// <summary> 
        /// PurchaseMode of the property   
        /// </summary> 
        [DataMember(Name = "PurchaseMode", EmitDefaultValue = false)]
        public string PurchaseMode { get; set; }


        /// <summary> 
        /// NameFileAs of the property   
        /// </summary> 
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }


        /// <summary> 
        /// BillingDescription of the property   
        /// </summary> 
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }


        /// <summary> 
        /// AmountEach of the property   
        /// </summary> 
        [DataMember(Name = "AmountEach", EmitDefaultValue = false)]
        public double? AmountEach { get; set; }


        /// <summary> 
        /// IncTax of the property   
        /// </summary> 
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public int? IncTax { get; set; }

        /// <summary> 
        /// GroupOnInvoice of the property   
        /// </summary> 
        [DataMember(Name = "GroupOnInvoice", EmitDefaultValue = false)]
        public int? GroupOnInvoice { get; set; }

        /// <summary> 
        /// RowVersion of the property   
        /// </summary> 
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

    }
}
