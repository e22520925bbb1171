// Stand-in for Chilkat.Email (Chilkat .NET mail library, not served by NuGet): the members the Pop3 connector reads of a
// downloaded email, on a MimeKit message. Addresses come as Chilkat gives them ("Name" <address>), dates from the Date
// header, Body is the HTML body when there is one, else the plain text; attachments are the parts marked as such.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;
using MimeKit.Utils;

namespace Chilkat
{
    public class Email : IDisposable
    {
        private readonly MimeMessage _message;
        private readonly List<MimePart> _attachments;

        internal Email(byte[] raw, string uidl)
        {
            _message = MimeMessage.Load(new MemoryStream(raw));
            _attachments = _message.Attachments.OfType<MimePart>().ToList();
            Uidl = uidl;
            Size = raw.Length;
        }

        public string Uidl { get; }

        /// <summary>Bytes, as downloaded.</summary>
        public int Size { get; }

        public string Subject => _message.Subject ?? "";

        public string From => Mailbox(_message.From, 0)?.ToString() ?? "";

        public string FromName => Mailbox(_message.From, 0)?.Name ?? "";

        public string FromAddress => Mailbox(_message.From, 0)?.Address ?? "";

        public string ReplyTo => Mailbox(_message.ReplyTo, 0)?.Address ?? "";

        public int NumTo => _message.To.Mailboxes.Count();

        public string GetTo(int index) => Mailbox(_message.To, index)?.ToString();

        public string GetToName(int index) => Mailbox(_message.To, index)?.Name;

        public string GetToAddr(int index) => Mailbox(_message.To, index)?.Address;

        public int NumCC => _message.Cc.Mailboxes.Count();

        public string GetCC(int index) => Mailbox(_message.Cc, index)?.ToString();

        public int NumBcc => _message.Bcc.Mailboxes.Count();

        public string GetBcc(int index) => Mailbox(_message.Bcc, index)?.ToString();

        /// <summary>The Date header in UTC.</summary>
        public DateTime EmailDate => _message.Date.UtcDateTime;

        public DateTime LocalDate => _message.Date.LocalDateTime;

        /// <summary>The Date header in local time, in RFC 822 form.</summary>
        public string LocalDateStr => DateUtils.FormatDate(_message.Date.ToLocalTime());

        public string Body => _message.HtmlBody ?? _message.TextBody ?? "";

        public bool HasHtmlBody() => _message.HtmlBody != null;

        public string GetHtmlBody() => _message.HtmlBody;

        public string GetPlainTextBody() => _message.TextBody;

        public int NumAttachments => _attachments.Count;

        public string GetAttachmentFilename(int index) => _attachments[index].FileName;

        public byte[] GetAttachmentData(int index)
        {
            using (var data = new MemoryStream())
            {
                _attachments[index].Content.DecodeTo(data);
                return data.ToArray();
            }
        }

        public string GetHeaderField(string name) => _message.Headers[name];

        /// <summary>Sets the header field, replacing one of that name.</summary>
        public void AddHeaderField(string name, string value)
        {
            _message.Headers[name] = value;
        }

        public bool SaveEml(string path)
        {
            try
            {
                _message.WriteTo(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            _message.Dispose();
        }

        private static MailboxAddress Mailbox(InternetAddressList list, int index) => list.Mailboxes.ElementAtOrDefault(index);
    }
}
