/*
 * Relates a parent table to a child table by their identifiers, with an order and a singleton
 * flag; all four members are nullable and are skipped when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RelationJson {
        [DataMember(Name = "parentTableId", EmitDefaultValue = false)]
        public string ParentTableId { get; set; }
        [DataMember(Name = "childTableId", EmitDefaultValue = false)]
        public string ChildTableId { get; set; }
        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }
        [DataMember(Name = "singleton", EmitDefaultValue = false)]
        public bool? Singleton { get; set; }
    }
}
