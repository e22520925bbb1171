/*
 * Pairs a BankAccountLSAFAI with a BankAccountSequencesLSAFAI as two nested objects under the keys
 * BankAccount and BankAccountSequences. Each one is omitted when null.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class BankAccountLSAFAI2 {
        [DataMember(Name="BankAccount", EmitDefaultValue=false)]
        public BankAccountLSAFAI BankAccount { get; set; }
        [DataMember(Name="BankAccountSequences", EmitDefaultValue=false)]
        public BankAccountSequencesLSAFAI BankAccountSequences { get; set; }
    }
}
