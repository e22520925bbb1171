using System;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// A folder identity as a setting's text: "path|id", each escaped; a text without "|" is an id (or well-known
    /// folder name, such as "inbox") as it stands.
    /// </summary>
    internal class MailFolderIdentitySettingSerialiser
    {
        public string Serialise(MailFolderIdentity identity)
        {
            return Uri.EscapeDataString(identity.Path ?? string.Empty) + "|" + Uri.EscapeDataString(identity.Id);
        }

        public MailFolderIdentity Deserialise(string value)
        {
            var split = value.LastIndexOf('|');
            return split < 0
                ? new MailFolderIdentity { Id = value.Trim() }
                : new MailFolderIdentity { Path = Uri.UnescapeDataString(value.Substring(0, split)), Id = Uri.UnescapeDataString(value.Substring(split + 1).Trim()) };
        }
    }
}
