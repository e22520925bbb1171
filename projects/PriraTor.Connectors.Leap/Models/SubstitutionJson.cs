/*
 * Holds substitution text for the client, other side, other side solicitor and other side insurer,
 * using the same four keys as RecurringMatterSubstitution.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class SubstitutionJson {
        /// <summary>
        /// The _Client property binds to the key client.
        /// </summary>
        [DataMember(Name = "client", EmitDefaultValue = false)]
        public string _Client { get; set; }
        [DataMember(Name = "otherSide", EmitDefaultValue = false)]
        public string OtherSide { get; set; }
        [DataMember(Name = "otherSideSolicitor", EmitDefaultValue = false)]
        public string OtherSideSolicitor { get; set; }
        [DataMember(Name = "otherSideInsurer", EmitDefaultValue = false)]
        public string OtherSideInsurer { get; set; }
    }
}
