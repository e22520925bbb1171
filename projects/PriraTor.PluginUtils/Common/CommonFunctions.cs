/*
 * String helpers that accept null text as empty: the regex pair replaces or tests a pattern with
 * optional case-insensitive matching, and XmlEscape escapes text for XML.
 */
using System.Security;
using System.Text.RegularExpressions;

namespace PriraTor.PluginUtils.Common
{
    public static class CommonFunctions
    {
        public static string ReplaceRegEx(string input_text, string pattern, string replacement, bool ignore_case)
        {
            // A null input gives "" rather than an exception.
            return Regex.Replace(input_text ?? "", pattern, replacement, ignore_case ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        public static bool StringContainsRegex(string input_text, string pattern, bool ignore_case)
        {
            return Regex.IsMatch(input_text ?? "", pattern, ignore_case ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        /// <summary>
        /// The text with &amp;, &lt;, &gt;, quotes and apostrophes written as XML entities.
        /// </summary>
        public static string XmlEscape(string text)
        {
            return SecurityElement.Escape(text ?? "");
        }
    }
}
