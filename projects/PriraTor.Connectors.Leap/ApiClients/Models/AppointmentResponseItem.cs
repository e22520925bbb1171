/*
 * Maps one calendar appointment to camelCase keys. It nests AppointmentEmailAddress objects for
 * the organizer and each attendee, and holds a list of DiaryAttachment items. A null member,
 * including a null list, is omitted on write, but an empty list is still written as []. Start and
 * End are DateTime? values, and the zone name travels separately in Timezone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class AppointmentResponseItem {
        
        /// <summary>
        /// ImportanceEnum has no string converter, so Newtonsoft writes it as its number 0, 1 or 2.
        /// NUMBER_0 is still sent, because the property is nullable and only null is skipped.
        /// </summary>
        public enum ImportanceEnum
        {
             NUMBER_0 = 0,
			   NUMBER_1 = 1,
			   NUMBER_2 = 2
        }
        [DataMember(Name="importance", EmitDefaultValue=false)]
        public ImportanceEnum? Importance { get; set; }
        [DataMember(Name="onlineMeeting", EmitDefaultValue=false)]
        public OnlineMeetingInfo OnlineMeeting { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="subject", EmitDefaultValue=false)]
        public string Subject { get; set; }
        [DataMember(Name="body", EmitDefaultValue=false)]
        public string Body { get; set; }
        [DataMember(Name="location", EmitDefaultValue=false)]
        public string Location { get; set; }
        [DataMember(Name="start", EmitDefaultValue=false)]
        public DateTime? Start { get; set; }
        [DataMember(Name="end", EmitDefaultValue=false)]
        public DateTime? End { get; set; }
        [DataMember(Name="isAllDay", EmitDefaultValue=false)]
        public bool? IsAllDay { get; set; }
        [DataMember(Name="attendees", EmitDefaultValue=false)]
        public List<AppointmentEmailAddress> Attendees { get; set; }
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<DiaryAttachment> Attachments { get; set; }
        [DataMember(Name="organizer", EmitDefaultValue=false)]
        public AppointmentEmailAddress Organizer { get; set; }
        /// <summary>
        /// MatterId, MatterNo, CriticalDateId and ClientId are strings rather than Guid, so their
        /// text passes through without parsing.
        /// </summary>
        [DataMember(Name="matterId", EmitDefaultValue=false)]
        public string MatterId { get; set; }
        [DataMember(Name="matterNo", EmitDefaultValue=false)]
        public string MatterNo { get; set; }
        [DataMember(Name="timezone", EmitDefaultValue=false)]
        public string Timezone { get; set; }
        [DataMember(Name="criticalDateId", EmitDefaultValue=false)]
        public string CriticalDateId { get; set; }
        [DataMember(Name="isLegacy", EmitDefaultValue=false)]
        public bool? IsLegacy { get; set; }
        [DataMember(Name="isConfirmed", EmitDefaultValue=false)]
        public bool? IsConfirmed { get; set; }
        [DataMember(Name="isConfirmable", EmitDefaultValue=false)]
        public bool? IsConfirmable { get; set; }
        /// <summary>
        /// Reminder is an int? with no unit given in this class. A value of 0 is sent, and null is
        /// not.
        /// </summary>
        [DataMember(Name="reminder", EmitDefaultValue=false)]
        public int? Reminder { get; set; }
        [DataMember(Name="clientId", EmitDefaultValue=false)]
        public string ClientId { get; set; }
    }
    
}
