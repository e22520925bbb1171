/*
 * Carries a diary appointment as a data contract, with a nested ImportanceEnum and with attendee
 * and attachment lists of DiaryEmailAddress and DiaryAttachment. It also links to a matter and a
 * critical date by string id. Null members are left out, so a caller sets only the fields it means
 * to send.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class DiaryAppointmentRequest
    {
        /// <summary>
        /// The members carry no names beyond their numbers 0, 1 and 2, and no EnumMember attributes
        /// are applied.
        /// </summary>
        public enum ImportanceEnum
        {
            NUMBER_0 = 0,
            NUMBER_1 = 1,
            NUMBER_2 = 2
        }

        /// <summary>
        /// Because Importance is nullable, NUMBER_0 is still written; only a null Importance is
        /// skipped.
        /// </summary>
        [DataMember(Name = "importance", EmitDefaultValue = false)]
        public ImportanceEnum? Importance { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "subject", EmitDefaultValue = false)]
        public string Subject { get; set; }

        [DataMember(Name = "body", EmitDefaultValue = false)]
        public string Body { get; set; }

        [DataMember(Name = "location", EmitDefaultValue = false)]
        public string Location { get; set; }

        [DataMember(Name = "start", EmitDefaultValue = false)]
        public DateTime? Start { get; set; }

        /// <summary>
        /// Start and End are separate nullable values. Nothing here checks that End follows Start
        /// or ties them to IsAllDay.
        /// </summary>
        [DataMember(Name = "end", EmitDefaultValue = false)]
        public DateTime? End { get; set; }

        [DataMember(Name = "isAllDay", EmitDefaultValue = false)]
        public bool? IsAllDay { get; set; }

        [DataMember(Name = "attendees", EmitDefaultValue = false)]
        public List<DiaryEmailAddress> Attendees { get; set; }

        [DataMember(Name = "attachments", EmitDefaultValue = false)]
        public List<DiaryAttachment> Attachments { get; set; }

        [DataMember(Name = "organizer", EmitDefaultValue = false)]
        public DiaryEmailAddress Organizer { get; set; }

        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public string MatterId { get; set; }

        [DataMember(Name = "matterNo", EmitDefaultValue = false)]
        public string MatterNo { get; set; }

        /// <summary>
        /// Timezone is free text, kept apart from Start and End; no conversion happens in this
        /// class.
        /// </summary>
        [DataMember(Name = "timezone", EmitDefaultValue = false)]
        public string Timezone { get; set; }

        [DataMember(Name = "criticalDateId", EmitDefaultValue = false)]
        public string CriticalDateId { get; set; }

        [DataMember(Name = "isConfirmed", EmitDefaultValue = false)]
        public bool? IsConfirmed { get; set; }
    }
}
