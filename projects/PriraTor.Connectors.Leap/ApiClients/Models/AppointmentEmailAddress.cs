/*
 * Describes one participant address for an appointment, used for the organizer and each attendee
 * of AppointmentResponseItem, under camelCase wire keys. Every member except Sent is a string, and
 * each member is left out of the output while it is null.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class AppointmentEmailAddress {
        [DataMember(Name="calUid", EmitDefaultValue=false)]
        public string CalUid { get; set; }
        [DataMember(Name="appointmentGuid", EmitDefaultValue=false)]
        public string AppointmentGuid { get; set; }
        [DataMember(Name="address", EmitDefaultValue=false)]
        public string Address { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        [DataMember(Name="staffId", EmitDefaultValue=false)]
        public string StaffId { get; set; }
        [DataMember(Name="userId", EmitDefaultValue=false)]
        public string UserId { get; set; }
        /// <summary>
        /// Sent is a nullable bool, so false is written while null is omitted.
        /// </summary>
        [DataMember(Name="sent", EmitDefaultValue=false)]
        public bool? Sent { get; set; }
    }
}
