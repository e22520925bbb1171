using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Request body for sending an on-the-fly email and saving it to a matter. Every member is
    /// optional at the type level because EmitDefaultValue is false. The service still requires one
    /// way to find the matter and either UserId or StaffId. This class does not check either rule,
    /// so a request missing them goes out and is rejected by the service. The bool flags are
    /// nullable so that false can be sent explicitly, and null leaves the service's default in
    /// place. Attachments reuses DiaryAttachment, so an attachment is sent with its id and other
    /// fields, not as a bare id string. Sender must be an address that belongs to the sending
    /// staff, and MustUseSender asks the service to enforce this. A null list is left out of the
    /// JSON, but an empty list is still sent, as an empty array.
    /// </summary>
    [DataContract]
    public class DiaryOnTheFlyEmailRequest
    { 
        /// <summary>
        /// Should the email be marked as High, Normal or Low importance
        /// </summary>
        [DataMember(Name="importance", EmitDefaultValue=false)]
        public Nullable<ImportanceEnum> Importance { get; set; }
    

        /// <summary>
        /// Firm Id for the user to save the email as
        /// </summary>
        [DataMember(Name="firmId", EmitDefaultValue=false)]
        public string FirmId { get; set; }
        /// <summary>
        /// Make sure the staff you are sending from is the same as in the sender address
        /// </summary>
        [DataMember(Name="mustUseSender", EmitDefaultValue=false)]
        public Nullable<bool> MustUseSender { get; set; }
        /// <summary>
        /// Sets whether Premier should try and save the email to Office365/Exchange after a send error from SMTP
        /// </summary>
        [DataMember(Name="useFallbackOnSendError", EmitDefaultValue=false)]
        public Nullable<bool> UseFallbackOnSendError { get; set; }
        /// <summary>
        /// Matter ID in the request if you are using premier UUID Ids - you must put enough information that we can determine the matter. Either MatterId, ClientId, MatterNo or MatterNumber must be passed
        /// </summary>
        [DataMember(Name="matterId", EmitDefaultValue=false)]
        public string MatterId { get; set; }
        /// <summary>
        /// Premier User Id is an alternative to a post to the API to get Staff using ClientSystemId. Required if StaffId is not provided.
        /// </summary>
        [DataMember(Name="userId", EmitDefaultValue=false)]
        public string UserId { get; set; }
        /// <summary>
        /// Staff Id used by the client system that currently uses the Premier REST API. Required if UserId is not provided.
        /// </summary>
        [DataMember(Name="staffId", EmitDefaultValue=false)]
        public string StaffId { get; set; }
        /// <summary>
        /// The client system id that the matter id was generated from
        /// </summary>
        [DataMember(Name="clientSystemId", EmitDefaultValue=false)]
        public string ClientSystemId { get; set; }
        /// <summary>
        /// Matter Number
        /// </summary>
        [DataMember(Name="matterNo", EmitDefaultValue=false)]
        public string MatterNo { get; set; }
        /// <summary>
        /// FolderId of the matter to save the email to
        /// </summary>
        [DataMember(Name="folderId", EmitDefaultValue=false)]
        public string FolderId { get; set; }
        /// <summary>
        /// Email address object to send the email from (this address must be associated with the staff)
        /// </summary>
        [DataMember(Name="sender", EmitDefaultValue=false)]
        public DiaryContactsEmailAddress Sender { get; set; }

        /// <summary>
        /// Array of email addresses to send the email to
        /// </summary>
        [DataMember(Name="to", EmitDefaultValue=false)]
        public List<DiaryContactsEmailAddress> To { get; set; }

        /// <summary>
        /// Array of email addresses to CC in the email
        /// </summary>
        [DataMember(Name="cc", EmitDefaultValue=false)]
        public List<DiaryContactsEmailAddress> Cc { get; set; }

        /// <summary>
        /// Array of email addresses to BCC in the email
        /// </summary>
        [DataMember(Name="bcc", EmitDefaultValue=false)]
        public List<DiaryContactsEmailAddress> Bcc { get; set; }

        /// <summary>
        /// Array of ids of the document attachments to the email
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<DiaryAttachment> Attachments { get; set; }

        /// <summary>
        /// text body of the email
        /// </summary>
        [DataMember(Name="body", EmitDefaultValue=false)]
        public string Body { get; set; }
        /// <summary>
        /// subject of the email
        /// </summary>
        [DataMember(Name="subject", EmitDefaultValue=false)]
        public string Subject { get; set; }
        /// <summary>
        /// The staff initials to save the email as if emailing from one staff with another staff initials (requires the Premier setting ‘Allow Different Initials on email’)
        /// </summary>
        [DataMember(Name="staffInitials", EmitDefaultValue=false)]
        public string StaffInitials { get; set; }
        /// <summary>
        /// An array of categories to add to the email
        /// </summary>
        [DataMember(Name="categories", EmitDefaultValue=false)]
        public List<string> Categories { get; set; }
        /// <summary>
        /// Flag to save the email as read only when saved to matter
        /// </summary>
        [DataMember(Name="saveToMatter", EmitDefaultValue=false)]
        public Nullable<bool> SaveToMatter { get; set; }

        /// <summary>
        /// Allowed values of Importance
        /// </summary>
        public enum ImportanceEnum : int
        {
            /// <summary>
            /// Importance is sent as the integer 0, 1 or 2. The names do not show which number is
            /// High, Normal or Low.
            /// </summary>
            NUMBER_0 = 0,
            NUMBER_1 = 1,
            NUMBER_2 = 2,
        }
    }
}
