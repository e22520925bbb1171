/*
 * Holds title settings for a recurring matter: a client text and an other text, each paired with
 * three flags for default, prefix and suffix.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RecurringMatterTitle {
        [DataMember(Name = "client", EmitDefaultValue = false)]
        public string _Client { get; set; }
        [DataMember(Name = "other", EmitDefaultValue = false)]
        public string Other { get; set; }
        /// <summary>
        /// The flags are bool?, so an explicit false is still serialized and only a null flag is
        /// left out; the client text binds to the key client through _Client.
        /// </summary>
        [DataMember(Name = "clientDefault", EmitDefaultValue = false)]
        public bool? ClientDefault { get; set; }
        [DataMember(Name = "clientPrefix", EmitDefaultValue = false)]
        public bool? ClientPrefix { get; set; }
        [DataMember(Name = "clientSuffix", EmitDefaultValue = false)]
        public bool? ClientSuffix { get; set; }
        [DataMember(Name = "otherDefault", EmitDefaultValue = false)]
        public bool? OtherDefault { get; set; }
        [DataMember(Name = "otherPrefix", EmitDefaultValue = false)]
        public bool? OtherPrefix { get; set; }
        [DataMember(Name = "otherSuffix", EmitDefaultValue = false)]
        public bool? OtherSuffix { get; set; }
    }
}
