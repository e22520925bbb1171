// Stand-in for Chilkat.EmailBundle (Chilkat .NET mail library, not served by NuGet): the emails CopyMail fetched, each
// handed out by GetEmail as a new Email.
using System;
using System.Collections.Generic;

namespace Chilkat
{
    public class EmailBundle : IDisposable
    {
        private readonly List<(byte[] Raw, string Uidl)> _emails;

        internal EmailBundle(List<(byte[] Raw, string Uidl)> emails)
        {
            _emails = emails;
        }

        public string LastErrorText { get; private set; } = "";

        public int MessageCount => _emails.Count;

        /// <summary>A copy of the email at that index; null when there is none.</summary>
        public Email GetEmail(int index)
        {
            if (index < 0 || index >= _emails.Count)
            {
                LastErrorText = $"GetEmail: no email at index {index} of {_emails.Count}";
                return null;
            }
            return new Email(_emails[index].Raw, _emails[index].Uidl);
        }

        public void Dispose()
        {
        }
    }
}
