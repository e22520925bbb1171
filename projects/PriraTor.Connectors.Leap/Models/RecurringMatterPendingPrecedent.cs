/*
 * Carries one pending precedent entry of a recurring matter as a data contract, with each property
 * bound to the camelCase key given in its DataMember attribute.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RecurringMatterPendingPrecedent {
        /// <summary>
        /// Every member is nullable and has EmitDefaultValue set to false, so a property left null
        /// is left out of serialized output, while a set value, such as 0 for TableOrder or
        /// Instance, is still written.
        /// </summary>
        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }
        [DataMember(Name = "precedentId", EmitDefaultValue = false)]
        public string PrecedentId { get; set; }
        [DataMember(Name = "precedentName", EmitDefaultValue = false)]
        public string PrecedentName { get; set; }
        [DataMember(Name = "entity", EmitDefaultValue = false)]
        public string Entity { get; set; }
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }
        [DataMember(Name = "tableOrder", EmitDefaultValue = false)]
        public int? TableOrder { get; set; }
        [DataMember(Name = "instance", EmitDefaultValue = false)]
        public int? Instance { get; set; }
        [DataMember(Name = "userId", EmitDefaultValue = false)]
        public Guid? UserId { get; set; }
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }
        [DataMember(Name = "precedentType", EmitDefaultValue = false)]
        public string PrecedentType { get; set; }
    }
}
