using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// BankAccountAddition request model
    /// </summary>
    [DataContract]
    public class BankAccountAddition 
    {
        /// <summary>
        /// Gets or Sets AdditionGUID
        /// </summary>
        [DataMember(Name="AdditionGUID", EmitDefaultValue=false)]
        public Guid? AdditionGUID { get; set; }

        /// <summary>
        /// Gets or Sets BankAccountGUID
        /// </summary>
        [DataMember(Name="BankAccountGUID", EmitDefaultValue=false)]
        public Guid? BankAccountGUID { get; set; }

        /// <summary>
        /// Gets or Sets AdditionDate
        /// </summary>
        [DataMember(Name="AdditionDate", EmitDefaultValue=false)]
        public DateTime? AdditionDate { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [DataMember(Name="Reason", EmitDefaultValue=false)]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets ImportedFrom
        /// </summary>
        [DataMember(Name="ImportedFrom", EmitDefaultValue=false)]
        public string ImportedFrom { get; set; }

    }
}
