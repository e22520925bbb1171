/*
 * Fills the email and attachment placeholders of a document name from a Graph message and the
 * current attachment's name, index and count. Each match is resolved on its own, and a null value
 * becomes an empty string.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Graph;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// Replaces the email and attachment placeholders of a document name: &lt;&lt;Email:Subject|ToAddress|ToName|
    /// FromAddress|FromName|Uid&gt;&gt; and &lt;&lt;Attachment:Name|Base|Ext|Count|Index|Number&gt;&gt; (Index counts
    /// from 0, Number from 1).
    /// </summary>
    internal static class EmailPlaceholderReplacer
    {
        /// <summary>
        /// Both parts match case-insensitively and the argument is letters only, so
        /// "&lt;&lt;email:subject&gt;&gt;" matches but "&lt;&lt;Email:Subject2&gt;&gt;" stays as
        /// text.
        /// </summary>
        private static readonly Regex Placeholder = new(@"<<(?<kind>Email|Attachment):(?<arg>[A-Za-z]+)>>", RegexOptions.IgnoreCase);

        /// <summary>
        /// Throws on an argument not supported; a null input gives an empty string.
        /// </summary>
        public static string Replace(string input, Message email, string attachment_name = "", int attachment_index = -1, int attachment_count = 0)
        {
            // Only the first To recipient is used for ToAddress and ToName.
            var to = email.ToRecipients?.FirstOrDefault()?.EmailAddress;
            // The key is upper-cased, so "Email:subject" becomes "EMAIL:SUBJECT". Outside an
            // attachment, the defaults make Index "-1", Number "0" and Count "0".
            return Placeholder.Replace(input ?? string.Empty, match => (match.Groups["kind"].Value.ToUpperInvariant() + ":" + match.Groups["arg"].Value.ToUpperInvariant()) switch
            {
                "EMAIL:SUBJECT" => email.Subject,
                "EMAIL:TOADDRESS" => to?.Address,
                "EMAIL:TONAME" => to?.Name,
                "EMAIL:FROMADDRESS" => email.From?.EmailAddress?.Address,
                "EMAIL:FROMNAME" => email.From?.EmailAddress?.Name,
                "EMAIL:UID" => email.Id,
                "ATTACHMENT:NAME" => attachment_name,
                "ATTACHMENT:BASE" => System.IO.Path.GetFileNameWithoutExtension(attachment_name ?? string.Empty),
                "ATTACHMENT:EXT" => System.IO.Path.GetExtension(attachment_name ?? string.Empty),
                "ATTACHMENT:COUNT" => attachment_count.ToString(),
                "ATTACHMENT:INDEX" => attachment_index.ToString(),
                "ATTACHMENT:NUMBER" => (attachment_index + 1).ToString(),
                _ => throw new Exception("Placeholder argument not supported: " + match.Value)
            } ?? string.Empty);
        }
    }
}
