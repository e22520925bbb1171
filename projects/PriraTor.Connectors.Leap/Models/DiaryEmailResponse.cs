using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Reply to an on-the-fly email. Id stays null when the service leaves it out. An attachment
    /// that failed does not fail the whole email; its id is listed instead.
    /// </summary>
    [DataContract]
    public class DiaryEmailResponse
    { 
        /// <summary>
        /// ID of the email that can be used to refer to the email on the matter
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public Nullable<int> Id { get; set; }
        /// <summary>
        /// List of the attachment ids that failed to be saved with the email
        /// </summary>
        [DataMember(Name="failedAttachments", EmitDefaultValue=false)]
        public List<string> FailedAttachments { get; set; }
    }
}
