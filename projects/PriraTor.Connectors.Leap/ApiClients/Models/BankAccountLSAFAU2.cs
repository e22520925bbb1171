/*
 * Carries a bank account of the AU model together with its AU sequence counters, nested in JSON
 * under "BankAccount" and "BankAccountSequences"; XML doc warnings are suppressed.
 */
#pragma warning disable CS1591

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.Numerics;

    /// <summary>
    /// A null member is skipped when written, so a reader must handle either part being absent.
    /// </summary>
    [DataContract]
    public class BankAccountLSAFAU2 {
        /// <summary>
        /// Gets or Sets BankAccount
        /// </summary>
        [DataMember(Name="BankAccount", EmitDefaultValue=false)]
        public BankAccountLSAFAU BankAccount { get; set; }

        /// <summary>
        /// Gets or Sets BankAccountSequences
        /// </summary>
        [DataMember(Name="BankAccountSequences", EmitDefaultValue=false)]
        public BankAccountSequencesLSAFAU BankAccountSequences { get; set; }
    }
}
