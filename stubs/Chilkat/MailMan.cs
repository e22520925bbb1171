// Stand-in for Chilkat.MailMan (Chilkat .NET mail library, not served by NuGet): the POP3 members the Pop3 connector
// calls, on MailKit's Pop3Client. As Chilkat does by default, a call that needs the session begins it when it is
// not open, and DeleteByUidl commits the deletion at once by ending the session (QUIT); Dispose closes the connection
// without QUIT. Failures return false/null/-1 and leave their reason in LastErrorText. No unlock code is accepted, so,
// as Chilkat does without a valid code, every mail call fails as not unlocked until a test sets Unlocked.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MailKit;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace Chilkat
{
    public class MailMan : IDisposable
    {
        private readonly Refusals _refusals = new Refusals();
        private Pop3Client _pop3;

        public string LastErrorText { get; private set; } = "";

        public string MailHost { get; set; } = "";

        public int MailPort { get; set; } = 110;

        public string PopUsername { get; set; } = "";

        public string PopPassword { get; set; } = "";

        public bool PopSsl { get; set; }

        public bool Pop3Stls { get; set; }

        public bool RequireSslCertVerify { get; set; }

        /// <summary>Seconds.</summary>
        public int ConnectTimeout { get; set; } = 30;

        /// <summary>Set by the tests only (no code, setting or file sets it): the mail calls refuse until then.</summary>
        internal static bool Unlocked { get; set; }

        /// <summary>Always refuses: this stand-in has no unlock codes.</summary>
        public bool UnlockComponent(string unlock_code)
        {
            LastErrorText = "UnlockComponent: unlock code refused (the stand-in accepts none)";
            return false;
        }

        public bool IsUnlocked() => Unlocked;

        public bool Pop3BeginSession() => Run(() => { Begin(); return true; }, false);

        public bool Pop3EndSession() => Run(() => { End(); return true; }, false);

        /// <summary>The number of emails in the mailbox, -1 on failure.</summary>
        public int CheckMail() => Run(() => Session().Count, -1);

        /// <summary>All emails of the mailbox, left on the server; null on failure.</summary>
        public EmailBundle CopyMail() => Run(() =>
        {
            var pop3 = Session();
            var uids = pop3.GetMessageUids();
            return new EmailBundle(uids.Select((uid, index) => (Raw(pop3, index), uid)).ToList());
        }, null);

        /// <summary>The email of that UIDL, left on the server; null when it fails or no email has it.</summary>
        public Email FetchEmail(string uidl) => Run(() =>
        {
            var pop3 = Session();
            return new Email(Raw(pop3, IndexOf(pop3, uidl)), uidl);
        }, null);

        public bool DeleteByUidl(string uidl) => Run(() =>
        {
            var pop3 = Session();
            pop3.DeleteMessage(IndexOf(pop3, uidl));
            End();
            return true;
        }, false);

        public void Dispose()
        {
            _pop3?.Dispose();
            _pop3 = null;
        }

        private T Run<T>(Func<T> call, T failed)
        {
            LastErrorText = "";
            _refusals.Last = null;
            if (!Unlocked)
            {
                LastErrorText = "Component not unlocked: UnlockComponent must succeed before the mail calls";
                return failed;
            }
            try
            {
                return call();
            }
            catch (Exception ex)
            {
                // A refusal carries the server's own answer.
                LastErrorText = _refusals.Last == null ? ex.Message : ex.Message + " " + _refusals.Last;
                return failed;
            }
        }

        private void Begin()
        {
            Dispose();
            var pop3 = new Pop3Client(_refusals) { Timeout = ConnectTimeout * 1000 };
            if (!RequireSslCertVerify)
                pop3.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            try
            {
                pop3.Connect(MailHost, MailPort, PopSsl ? SecureSocketOptions.SslOnConnect : Pop3Stls ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
                pop3.Authenticate(PopUsername, PopPassword);
                _pop3 = pop3;
            }
            catch
            {
                pop3.Dispose();
                throw;
            }
        }

        private void End()
        {
            if (_pop3?.IsConnected == true)
                _pop3.Disconnect(true);
            Dispose();
        }

        private Pop3Client Session()
        {
            if (_pop3?.IsConnected != true)
                Begin();
            return _pop3;
        }

        private static int IndexOf(Pop3Client pop3, string uidl)
        {
            int index = pop3.GetMessageUids().IndexOf(uidl);
            return index >= 0 ? index : throw new InvalidOperationException($"No email with UIDL {uidl} is on the server");
        }

        /// <summary>Keeps the server's last refusal (-ERR line).</summary>
        private sealed class Refusals : IProtocolLogger
        {
            public string Last;

            public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

            public void LogConnect(Uri uri) { }

            public void LogClient(byte[] buffer, int offset, int count) { }

            public void LogServer(byte[] buffer, int offset, int count)
            {
                var text = Encoding.ASCII.GetString(buffer, offset, count);
                if (text.StartsWith("-ERR", StringComparison.Ordinal))
                    Last = text.Split('\r', '\n')[0];
            }

            public void Dispose() { }
        }

        private static byte[] Raw(Pop3Client pop3, int index)
        {
            using (var stream = pop3.GetStream(index))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
