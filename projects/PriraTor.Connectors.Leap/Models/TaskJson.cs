using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Leaving a DateTime? null omits it. A value is written as Newtonsoft.Json's ISO 8601 text,
    /// and its Kind decides whether an offset or Z is appended.
    /// </summary>
    [DataContract]
    /// <summary>
    /// TaskJSONMigrated
    /// </summary>
    public class TaskJson 
    {
        /// <summary>
        /// The TaskId associated to a Task. To create a task without a specific Id then send the value as 0000-0000-0000-0000-0000
        /// </summary>
        [DataMember(Name = "taskId", EmitDefaultValue = false)]
        public string TaskId { get; set; }

        /// <summary>
        /// 0 if the task is valid and still active, else 1
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        /// <summary>
        /// The Date the Task was Created
        /// </summary>
        [DataMember(Name = "createdDate", EmitDefaultValue = false)]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// The Date of the last time the Task was Modified
        /// </summary>
        [DataMember(Name = "lastModifiedDate", EmitDefaultValue = false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// The Date of the Start of the Task
        /// </summary>
        [DataMember(Name = "startDate", EmitDefaultValue = false)]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// The Due Date of the Task
        /// </summary>
        [DataMember(Name = "dueDate", EmitDefaultValue = false)]
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// The Task's Completion Date
        /// </summary>
        [DataMember(Name = "completedDate", EmitDefaultValue = false)]
        public DateTime? CompletedDate { get; set; }

        /// <summary>
        /// Assigns a Status to the Task
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// The Title of the Task
        /// </summary>
        [DataMember(Name = "subject", EmitDefaultValue = false)]
        public string Subject { get; set; }

        /// <summary>
        /// OwnerOfTask
        /// </summary>
        [DataMember(Name = "owner", EmitDefaultValue = false)]
        public string Owner { get; set; }

        /// <summary>
        /// StaffId of Person Tasked to complete task - use Person Id not UserId
        /// </summary>
        [DataMember(Name = "staffId", EmitDefaultValue = false)]
        public string StaffId { get; set; }

    }
}
