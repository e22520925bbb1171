/*
 * Wraps a recurring matter with a name and a deleted flag, nesting the full
 * RecurringMatterRecurringMatter content under the key recurringMatter.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RecurringMatterView {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
        [DataMember(Name = "deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        [DataMember(Name = "recurringMatter", EmitDefaultValue = false)]
        public RecurringMatterRecurringMatter RecurringMatter { get; set; }
    }
}
