/*
 * Holds the staff assignments for a recurring matter: five roles are stored as GUIDs, and Initials
 * is the only text member.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class RecurringMatterStaff {
        /// <summary>
        /// Each role GUID is nullable, so a role that is not set is simply left out of the
        /// serialized object.
        /// </summary>
        [DataMember(Name = "initialsCredit", EmitDefaultValue = false)]
        public Guid? InitialsCredit { get; set; }
        [DataMember(Name = "responsible", EmitDefaultValue = false)]
        public Guid? Responsible { get; set; }
        [DataMember(Name = "acting", EmitDefaultValue = false)]
        public Guid? Acting { get; set; }
        [DataMember(Name = "assisting", EmitDefaultValue = false)]
        public Guid? Assisting { get; set; }
        [DataMember(Name = "credit", EmitDefaultValue = false)]
        public Guid? Credit { get; set; }
        [DataMember(Name = "initials", EmitDefaultValue = false)]
        public string Initials { get; set; }
    }
}
