using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// One task as the service returns it. Its fields mirror DiaryTaskRequest, plus IsLegacy. Any
    /// field the service leaves out stays null after deserializing, so callers must check for null
    /// before using it. Tasks where IsLegacy is true should not be sent back to update them.
    /// Timezone tells how to read Start, Due and Completed, and the Document and CriticalDate
    /// objects may be absent. Copying an item into a DiaryTaskRequest also needs the Importance
    /// value converted, because the two classes declare separate nested enums with the same
    /// numbers.
    /// </summary>
    [DataContract]
    public class DiaryTaskResponseItem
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
        /// text body of the task
        /// </summary>
        [DataMember(Name="body", EmitDefaultValue=false)]
        public string Body { get; set; }
        /// <summary>
        /// Matter id of the task
        /// </summary>
        [DataMember(Name="matterId", EmitDefaultValue=false)]
        public string MatterId { get; set; }
        /// <summary>
        /// Name of the user that owns the task
        /// </summary>
        [DataMember(Name="owner", EmitDefaultValue=false)]
        public DiaryEmailAddress Owner { get; set; }
        /// <summary>
        /// Start date of the task
        /// </summary>
        [DataMember(Name="start", EmitDefaultValue=false)]
        public Nullable<DateTime> Start { get; set; }
        /// <summary>
        /// Due date of the task
        /// </summary>
        [DataMember(Name="due", EmitDefaultValue=false)]
        public Nullable<DateTime> Due { get; set; }
        /// <summary>
        /// Completed Date of the task
        /// </summary>
        [DataMember(Name="completed", EmitDefaultValue=false)]
        public Nullable<DateTime> Completed { get; set; }
        /// <summary>
        /// Current Status of the task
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
        /// timezone of the start, due and completed dates in Windows Timezone format
        /// </summary>
        [DataMember(Name="timezone", EmitDefaultValue=false)]
        public string Timezone { get; set; }
        /// <summary>
        /// Document object that contains information about assocated document with a task like a reminder
        /// </summary>
        [DataMember(Name="document", EmitDefaultValue=false)]
        public DiaryDocumentInfo Document { get; set; }
        /// <summary>
        /// Will be flagged if the task was created with Leap Legacy and should not be used to update or the task with APIs
        /// </summary>
        [DataMember(Name="isLegacy", EmitDefaultValue=false)]
        public Nullable<bool> IsLegacy { get; set; }

        /// <summary>
        /// Allowed values of Importance
        /// </summary>
        public enum ImportanceEnum : int
        {
            /// <summary>
            /// This enum repeats the numbers 0 to 2 from the request, so any change to one must be
            /// matched in the other.
            /// </summary>
            NUMBER_0 = 0,
            NUMBER_1 = 1,
            NUMBER_2 = 2,
        }
    }
}
