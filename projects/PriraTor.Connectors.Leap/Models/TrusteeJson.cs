/*
 * Maps five trustee fields to lower camel-case JSON keys, unlike the PascalCase keys of the trust
 * types; the attribute names, not the property names, decide the keys. TrusteeIsACompany is a
 * bool? flag that sits apart from the Company string, and nothing links the two.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrusteeJson
    {
        [DataMember(Name = "trusteeName", EmitDefaultValue = false)]
        public string TrusteeName { get; set; }
        
        [DataMember(Name = "trusteeIsACompany", EmitDefaultValue = false)]
        public bool? TrusteeIsACompany { get; set; }
        
        [DataMember(Name = "company", EmitDefaultValue = false)]
        public string Company { get; set; }
        
        [DataMember(Name = "trusteeCrn", EmitDefaultValue = false)]
        public string TrusteeCrn { get; set; }
        
        [DataMember(Name = "trusteeAcn", EmitDefaultValue = false)]
        public string TrusteeAcn { get; set; }
    }
}
