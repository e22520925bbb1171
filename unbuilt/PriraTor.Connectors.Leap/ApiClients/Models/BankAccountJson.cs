/*
 * Holds bsb, accountName and accountNumber as camelCase strings, so values made of digits keep
 * their leading zeros. Null fields are omitted when serialized.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class BankAccountJson {
        [DataMember(Name="bsb", EmitDefaultValue=false)]
        public string Bsb { get; set; }
        [DataMember(Name="accountName", EmitDefaultValue=false)]
        public string AccountName { get; set; }
        [DataMember(Name="accountNumber", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
    }
}
