using System.Text.RegularExpressions;

namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// The &lt;&lt;DocumentId&gt;&gt; and &lt;&lt;DocumentSetId&gt;&gt; placeholders of document values, which only
    /// get their values once the new document has been saved (names matched without case).
    /// </summary>
    public static class DocumentIdPlaceholderReplacer
    {
        private static readonly Regex Placeholder = new Regex("<<(DocumentId|DocumentSetId)>>", RegexOptions.IgnoreCase);

        public static bool ContainsPlaceholder(string text)
        {
            return text != null && Placeholder.IsMatch(text);
        }

        public static string ReplacePlaceholders(string document_id, string document_set_id, string text)
        {
            return Placeholder.Replace(text, m => m.Groups[1].Value.Length == "DocumentId".Length ? document_id : document_set_id);
        }
    }
}
