/*
 * Holds the summary fields of a recurring matter: id, name, deleted flag, matter type id and
 * state.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RecurringMatterRead {
        [DataMember(Name = "recurringMatterId", EmitDefaultValue = false)]
        public Guid? RecurringMatterId { get; set; }
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// Deleted is bool?, so an explicit false is still written; EmitDefaultValue compares
        /// against null for a nullable, and only null is skipped.
        /// </summary>
        [DataMember(Name = "deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        [DataMember(Name = "matterTypeId", EmitDefaultValue = false)]
        public string MatterTypeId { get; set; }
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }
    }
}
