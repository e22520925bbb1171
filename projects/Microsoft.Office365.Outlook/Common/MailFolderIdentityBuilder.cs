using System;
using System.Linq;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// Makes a folder's identity from its id, reading its path from the mailbox.
    /// </summary>
    internal class MailFolderIdentityBuilder
    {
        private readonly OutlookMailboxClient _client;

        public MailFolderIdentityBuilder(OutlookMailboxClient client)
        {
            _client = client;
        }

        /// <summary>
        /// Throws with Graph's message when the folder can't be read.
        /// </summary>
        public MailFolderIdentity Build(string folder_id)
        {
            var result = _client.GetMailboxFolderAncestorsAndSelfAsync(folder_id).GetAwaiter().GetResult();
            if (!result.Success)
                throw new Exception(result.ErrorMessage);
            return new MailFolderIdentity { Id = folder_id, Path = string.Join("/", result.Value.Select(x => x.DisplayName)) };
        }
    }
}
