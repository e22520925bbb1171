#pragma warning disable CS1591

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.Numerics;

    /// <summary>
    /// Either member is left out of the output while null, since EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    public class BankAccountLSAFAR2 {
        /// <summary>
        /// Gets or Sets BankAccount
        /// </summary>
        [DataMember(Name="BankAccount", EmitDefaultValue=false)]
        public BankAccountLSAFAR BankAccount { get; set; }

        /// <summary>
        /// Gets or Sets BankAccountSequences
        /// </summary>
        [DataMember(Name="BankAccountSequences", EmitDefaultValue=false)]
        public BankAccountSequencesLSAFAR BankAccountSequences { get; set; }
    }
}
