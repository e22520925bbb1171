// Stands in for Microsoft.Graph.Message of the Microsoft Graph .NET SDK v4: a mail message in a mailbox folder.
using System;
using System.Collections.Generic;

namespace Microsoft.Graph
{
    /// <summary>
    /// Holds a message's fields; Attachments is a plain IList in this stub, unlike the SDK's
    /// IMessageAttachmentsCollectionPage.
    /// </summary>
    public class Message
    {
        public string Id { get; set; }

        public string ParentFolderId { get; set; }

        public string InternetMessageId { get; set; }

        public string Subject { get; set; }

        public ItemBody Body { get; set; }

        public Recipient From { get; set; }

        public IEnumerable<Recipient> ToRecipients { get; set; }

        public IEnumerable<Recipient> CcRecipients { get; set; }

        public IEnumerable<Recipient> BccRecipients { get; set; }

        public IEnumerable<Recipient> ReplyTo { get; set; }

        public DateTimeOffset? SentDateTime { get; set; }

        public DateTimeOffset? ReceivedDateTime { get; set; }

        public bool? HasAttachments { get; set; }

        public IList<Attachment> Attachments { get; set; }
    }
}
