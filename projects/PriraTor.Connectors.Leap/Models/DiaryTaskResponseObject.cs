using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Reply to a task save. Assignees and attachments that could not be saved are listed by id
    /// rather than failing the whole save. Id is null when it is absent.
    /// </summary>
    [DataContract]
    public class DiaryTaskResponseObject
    { 
        /// <summary>
        /// ID of the diary task that can be used to refer to the task on the matter
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public Nullable<int> Id { get; set; }
        /// <summary>
        /// List of the assignee ids that failed to be saved with the task
        /// </summary>
        [DataMember(Name="failedAssignees", EmitDefaultValue=false)]
        public List<string> FailedAssignees { get; set; }
        /// <summary>
        /// List of the attachment ids that failed to be saved with the task
        /// </summary>
        [DataMember(Name="failedAttachments", EmitDefaultValue=false)]
        public List<string> FailedAttachments { get; set; }
    }
}
