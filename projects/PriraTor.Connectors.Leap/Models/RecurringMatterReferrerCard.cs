/*
 * Links a referrer to a recurring matter by a card GUID and a person GUID, either of which may be
 * left null and then omitted.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RecurringMatterReferrerCard {
        [DataMember(Name = "cardGUID", EmitDefaultValue = false)]
        public Guid? CardGUID { get; set; }
        [DataMember(Name = "personGUID", EmitDefaultValue = false)]
        public Guid? PersonGUID { get; set; }
    }
}
