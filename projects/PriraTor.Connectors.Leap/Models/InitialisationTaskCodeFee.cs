using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InitialisationTaskCodeFee at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InitialisationTaskCodeFee
    {
        /// <summary> 
        /// TaskCodeGuid of the property   
        /// </summary> 
        [DataMember(Name = "TaskCodeGUID", EmitDefaultValue = false)]
        public Guid? TaskCodeGUID { get; set; }


        /// <summary> 
        /// TaxCodeGuid of the property   
        /// </summary> 
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }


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
        /// GroupOnInvoice of the property   
        /// </summary> 
        [DataMember(Name = "GroupOnInvoice", EmitDefaultValue = false)]
        public int? GroupOnInvoice { get; set; }


        /// <summary> 
        /// Deleted of the property   
        /// </summary> 
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public int? Deleted { get; set; }


        /// <summary> 
        /// AmountRate of the property   
        /// </summary> 
        [DataMember(Name = "AmountRate", EmitDefaultValue = false)]
        public double? AmountRate { get; set; }

        /// <summary> 
        /// IncTax of the property   
        /// </summary> 
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public int? IncTax { get; set; }

        /// <summary> 
        /// RateId of the property   
        /// </summary> 
        [DataMember(Name = "RateID", EmitDefaultValue = false)]
        public int? RateID { get; set; }


        /// <summary> 
        /// Timed of the property   
        /// </summary> 
        [DataMember(Name = "Timed", EmitDefaultValue = false)]
        public int? Timed { get; set; }

        /// <summary> 
        /// CalculationMode of the property   
        /// </summary> 
        [DataMember(Name = "CalculationMode", EmitDefaultValue = false)]
        public string CalculationMode { get; set; }


        /// <summary> 
        /// CalculationScript of the property   
        /// </summary> 
        [DataMember(Name = "CalculationScript", EmitDefaultValue = false)]
        public string CalculationScript { get; set; }


        /// <summary> 
        /// RowVers of the property   
        /// </summary> 
        [DataMember(Name = "RowVers", EmitDefaultValue = false)]
        public long? RowVers { get; set; }

        /// <summary> 
        /// BillingMode of the property   
        /// </summary> 
        [DataMember(Name = "Billing_Mode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

    }
}
