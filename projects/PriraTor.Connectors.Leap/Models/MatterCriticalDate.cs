/*
 * Carries one critical date of a matter as a flat data contract. It pairs the date itself with the
 * matter's number, client, description, status and type, and with the responsible and acting
 * staff. Every property is nullable or a reference type, so a key missing from the incoming
 * payload leaves it null. Because EmitDefaultValue is false, serializing an instance writes only
 * the members that hold a value.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterCriticalDate
    {
        /// <summary>
        /// The Name values here are PascalCase and must match the payload keys exactly, since data
        /// contract member matching is case-sensitive.
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        [DataMember(Name = "MatterNumber", EmitDefaultValue = false)]
        public string MatterNumber { get; set; }

        [DataMember(Name = "ClientName", EmitDefaultValue = false)]
        public string ClientName { get; set; }

        /// <summary>
        /// CriticalDateId is a string while MatterId and the staff ids are Guid?, so only the Guid?
        /// members need text that parses as a Guid.
        /// </summary>
        [DataMember(Name = "CriticalDateId", EmitDefaultValue = false)]
        public string CriticalDateId { get; set; }

        [DataMember(Name = "CriticalDateName", EmitDefaultValue = false)]
        public string CriticalDateName { get; set; }

        /// <summary>
        /// Nullable, so a missing date stays null instead of becoming DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "CriticalDate", EmitDefaultValue = false)]
        public DateTime? CriticalDate { get; set; }

        [DataMember(Name = "MatterDescription", EmitDefaultValue = false)]
        public string MatterDescription { get; set; }

        [DataMember(Name = "MatterStatus", EmitDefaultValue = false)]
        public string MatterStatus { get; set; }

        [DataMember(Name = "MatterType", EmitDefaultValue = false)]
        public string MatterType { get; set; }

        /// <summary>
        /// Responsible and acting staff are each described three ways, as id, initials and name,
        /// and each value is set on its own.
        /// </summary>
        [DataMember(Name = "StaffResponsibleId", EmitDefaultValue = false)]
        public Guid? StaffResponsibleId { get; set; }

        [DataMember(Name = "StaffActingId", EmitDefaultValue = false)]
        public Guid? StaffActingId { get; set; }

        [DataMember(Name = "StaffResponsibleInitials", EmitDefaultValue = false)]
        public string StaffResponsibleInitials { get; set; }

        [DataMember(Name = "StaffActingInitials", EmitDefaultValue = false)]
        public string StaffActingInitials { get; set; }

        [DataMember(Name = "StaffResponsibleName", EmitDefaultValue = false)]
        public string StaffResponsibleName { get; set; }

        [DataMember(Name = "StaffActingName", EmitDefaultValue = false)]
        public string StaffActingName { get; set; }
    }
}
