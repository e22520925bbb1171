using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Request body for creating or updating a diary task. Leave Id null when creating, and set it
    /// when updating. The dates are nullable so that unset ones are not sent; a non-nullable
    /// DateTime would be serialized as its default value. Timezone controls how the service reads
    /// Start, Due and Completed. When it is null, the service may shift a time given in a zone
    /// other than UTC. When it is an empty string, no time is attached, and the empty string is
    /// still sent because only null counts as the default for a string. Owner and Assignees can
    /// each name staff by StaffId instead of by address. CriticalDate and Document are nested
    /// objects, and they are left out entirely when null.
    /// </summary>
    [DataContract]
    public class DiaryTaskRequest
    { 
        /// <summary>
        /// importance of the task
        /// </summary>
        [DataMember(Name="importance", EmitDefaultValue=false)]
        public Nullable<ImportanceEnum> Importance { get; set; }
    

        /// <summary>
        /// ID of the task.  Used for updating tasks.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// An array of assignees that are assigned to the task
        /// </summary>
        [DataMember(Name="assignees", EmitDefaultValue=false)]
        public List<DiaryEmailAddress> Assignees { get; set; }

        /// <summary>
        /// array of attachments associated with the task
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<DiaryAttachment> Attachments { get; set; }

        /// <summary>
        /// text body or description of the task
        /// </summary>
        [DataMember(Name="body", EmitDefaultValue=false)]
        public string Body { get; set; }
        /// <summary>
        /// mandatory Matter id of the task in UUID form
        /// </summary>
        [DataMember(Name="matterId", EmitDefaultValue=false)]
        public string MatterId { get; set; }
        /// <summary>
        /// Name of the user that owns the task
        /// </summary>
        [DataMember(Name="owner", EmitDefaultValue=false)]
        public DiaryEmailAddress Owner { get; set; }
        /// <summary>
        /// Start date of the task.  If no Timezone was set and the date contains a time in a different timezone to UTC, the time may be automatically adjusted to keep it the same.  If you wish not to attach the time if there is no timezone then set the timezone to an empty string (""). The default time in Diary is 9AM. To not capture the time do not capture a time for input.  i.e.  "start":"2016-04-22"
        /// </summary>
        /// <example>2016-04-22T09:00:00Z</example>
        [DataMember(Name="start", EmitDefaultValue=false)]
        public Nullable<DateTime> Start { get; set; }
        /// <summary>
        /// Due date of the task.  If no Timezone was set and the date contains a time in a different timezone to UTC, the time may be automatically adjusted to keep it the same.  If you wish not to attach the time if there is no timezone then set the timezone to an empty string (""). The default time in Diary is 9AM. To not capture the time do not capture a time for input.  i.e.  "start":"2016-04-22"
        /// </summary>
        /// <example>2016-04-22T14:00:00Z</example>
        [DataMember(Name="due", EmitDefaultValue=false)]
        public Nullable<DateTime> Due { get; set; }
        /// <summary>
        /// Completed Date of the task.  If no Timezone was set and the date contains a time in a different timezone to UTC, the time may be automatically adjusted to keep it the same.  If you wish not to attach the time if there is no timezone then set the timezone to an empty string (""). The default time in Diary is 9AM. To not capture the time do not capture a time for input.  i.e.  "start":"2016-04-22"
        /// </summary>
        /// <example>2016-04-22T04:00:00Z</example>
        [DataMember(Name="completed", EmitDefaultValue=false)]
        public Nullable<DateTime> Completed { get; set; }
        /// <summary>
        /// Current Status of the task.  This is a string that has no specific meaning in diary and can be any status the user wishes.
        /// </summary>
        [DataMember(Name="status", EmitDefaultValue=false)]
        public string Status { get; set; }
        /// <summary>
        /// Subject of the task
        /// </summary>
        [DataMember(Name="subject", EmitDefaultValue=false)]
        public string Subject { get; set; }
        /// <summary>
        /// The matter number to create the task for diary
        /// </summary>
        [DataMember(Name="matterNo", EmitDefaultValue=false)]
        public string MatterNo { get; set; }
        /// <summary>
        /// If using Monolith Custom Critical Dates this object can contain the CriticalDate information for the task
        /// </summary>
        [DataMember(Name="criticalDate", EmitDefaultValue=false)]
        public DiaryCriticalDateInfo CriticalDate { get; set; }
        /// <summary>
        /// timezone of the start, due and completed dates in Windows Timezone format. No time will attched to a task if this is passed empty
        /// </summary>
        [DataMember(Name="timezone", EmitDefaultValue=false)]
        public string Timezone { get; set; }
        /// <summary>
        /// Document object that contains information about assocated document with a task like a reminder
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public DiaryDocumentInfo Document { get; set; }

        /// <summary>
        /// Allowed values of Importance
        /// </summary>
        public enum ImportanceEnum : int
        {
            /// <summary>
            /// Importance is serialized as a number from 0 to 2. It is a separate enum from the one
            /// in the email request and the response item, so the three types cannot be assigned to
            /// each other without a cast.
            /// </summary>
            NUMBER_0 = 0,
            NUMBER_1 = 1,
            NUMBER_2 = 2,
        }
    }
}
