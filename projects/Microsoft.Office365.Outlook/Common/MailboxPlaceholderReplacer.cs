using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Graph;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// Replaces the mailbox folder placeholders with the source folder's names: &lt;&lt;Mailbox:Folder&gt;&gt; its
    /// display name, &lt;&lt;Mailbox:FolderPath&gt;&gt; the display names from below the mailbox's root down to it,
    /// joined by the separator. Characters a file name can't hold become "_".
    /// </summary>
    internal class MailboxPlaceholderReplacer
    {
        private static readonly Regex Placeholder = new(@"<<Mailbox:(?<arg>[A-Za-z]+)>>", RegexOptions.IgnoreCase);
        private static readonly Regex InvalidCharacters = new("[" + Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()) + @"\/:*?""<>|") + "]");

        private readonly List<string> _folderNames;

        /// <param name="ancestors_and_self">The source folder's path, the folder last.</param>
        public MailboxPlaceholderReplacer(IEnumerable<MailFolder> ancestors_and_self)
        {
            _folderNames = ancestors_and_self.Select(x => InvalidCharacters.Replace(x.DisplayName ?? string.Empty, "_")).ToList();
        }

        /// <summary>
        /// The text with the placeholders replaced (null stays null); an unknown placeholder is left as it stands.
        /// </summary>
        public string Replace(string input, string separator)
        {
            if (input == null)
                return null;
            return Placeholder.Replace(input, match => match.Groups["arg"].Value.ToUpperInvariant() switch
            {
                "FOLDER" => _folderNames.LastOrDefault() ?? string.Empty,
                "FOLDERPATH" => string.Join(separator, _folderNames),
                _ => match.Value
            });
        }
    }
}
