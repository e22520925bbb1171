/*
 * Holds the email-specific properties of a document, reached from DocumentModel and
 * DocumentInfoReadModel through their Email member. MessageId and the two conversation ids are
 * strings, while EmId is a nullable long. From, To and CC are each a single string, and attached
 * items are listed as EmailAttachment entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Properties of an Email document
    /// </summary>
    [DataContract()]
    public class EmailInformation
    {
        #region /* FIELD */ Members

        [DataMember(Name = "MessageId", EmitDefaultValue = false)]
        public string MessageId { get; set; }

        /// <summary>
        /// EmId is nullable, so a missing "EmId" key stays null rather than 0, and a null value is
        /// not written back out.
        /// </summary>
        [DataMember(Name = "EmId", EmitDefaultValue = false)]
        public long? EmId { get; set; }
        
        [DataMember(Name = "Subject", EmitDefaultValue = false)]
        public string Subject { get; set; }

        [DataMember(Name = "From", EmitDefaultValue = false)]
        public string From { get; set; }

        [DataMember(Name = "To", EmitDefaultValue = false)]
        public string To { get; set; }

        [DataMember(Name = "CC", EmitDefaultValue = false)]
        public string CC { get; set; }

        [DataMember(Name = "ConversationId", EmitDefaultValue = false)]
        public string ConversationId { get; set; }

        [DataMember(Name = "EmlConversationId", EmitDefaultValue = false)]
        public string EmlConversationId { get; set; }

        [DataMember(Name = "MessageClass", EmitDefaultValue = false)]
        public string MessageClass { get; set; }

        [DataMember(Name = "Attachments", EmitDefaultValue = false)]
        public List<EmailAttachment> Attachments { get; set; }

        #endregion // END "FIELD { get; set; }" Members
    }
}
