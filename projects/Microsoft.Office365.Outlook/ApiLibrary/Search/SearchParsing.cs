using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// Reads a filter expression: conditions "field operator value" joined by "and"/"or", for example
    /// "Subject contains 'Cars and Trucks'", "Received date after 25/02/2021" or
    /// "{from/emailAddress/address} contains {o365mc@microsoft.com}". A field in braces is a Graph property path, a bare
    /// one a known name; a value in braces or quotes is taken as it stands.
    /// </summary>
    internal static class SearchParsing
    {
        private static readonly Regex Token = new(@"\{(?<braced>[^}]*)\}|'(?<quoted>(?:[^']|'')*)'|""(?<quoted>[^""]*)""|(?<word>\S+)");

        private static readonly Dictionary<string, string> Fields = new(StringComparer.OrdinalIgnoreCase)
        {
            ["subject"] = "subject",
            ["from"] = "from/emailAddress/address",
            ["body"] = "body/content",
            ["created date"] = "createdDateTime",
            ["received date"] = "receivedDateTime",
            ["sent date"] = "sentDateTime",
            ["has attachments"] = "hasAttachments",
            ["is read"] = "isRead"
        };

        private static readonly Dictionary<string, string> Operators = new(StringComparer.OrdinalIgnoreCase)
        {
            ["contains"] = "contains",
            ["startswith"] = "startswith",
            ["endswith"] = "endswith",
            ["equals"] = "eq",
            ["eq"] = "eq",
            ["is"] = "eq",
            ["ne"] = "ne",
            ["after"] = "gt",
            ["gt"] = "gt",
            ["before"] = "lt",
            ["lt"] = "lt"
        };

        /// <summary>
        /// The expression as a Graph $filter; an empty text gives the empty expression, a malformed one throws
        /// FormatException.
        /// </summary>
        public static SearchExpression ParseSearchExpression(string text)
        {
            var tokens = Token.Matches(text ?? string.Empty).Cast<Match>().ToList();
            var filter = new StringBuilder();
            var index = 0;
            while (index < tokens.Count)
            {
                string path = null;
                var words = new List<string>();
                if (tokens[index].Groups["braced"].Success)
                    path = tokens[index++].Groups["braced"].Value.Trim();
                else
                    while (index < tokens.Count && !Operators.ContainsKey(tokens[index].Value))
                        words.Add(tokens[index++].Value);

                if (index + 1 >= tokens.Count || !Operators.TryGetValue(tokens[index].Value, out var op))
                    throw new FormatException($"Incomplete filter expression '{text}'");
                var field = string.Join(" ", words);
                path ??= Fields.TryGetValue(field, out var known) ? known : throw new FormatException($"Unknown filter field '{field}'");
                index++;
                var value = Literal(path, tokens[index++]);
                filter.Append(op is "contains" or "startswith" or "endswith" ? $"{op}({path},{value})" : $"{path} {op} {value}");

                if (index < tokens.Count)
                {
                    var join = tokens[index++].Value.ToLowerInvariant();
                    if (join is not ("and" or "or") || index == tokens.Count)
                        throw new FormatException($"Expected 'and' or 'or' followed by a condition in filter expression '{text}'");
                    filter.Append($" {join} ");
                }
            }
            return filter.Length == 0 ? SearchExpression.Empty : new SearchExpression(filter.ToString());
        }

        /// <summary>
        /// A value as an OData literal: a date (of the current culture) for a date-time property, true/false as they
        /// stand, anything else a quoted string.
        /// </summary>
        private static string Literal(string path, Match token)
        {
            var text = token.Groups["braced"].Success ? token.Groups["braced"].Value
                : token.Groups["quoted"].Success ? token.Groups["quoted"].Value.Replace("''", "'")
                : token.Value;
            if (path.EndsWith("DateTime", StringComparison.OrdinalIgnoreCase))
                return DateTime.Parse(text, CultureInfo.CurrentCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal).ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'", CultureInfo.InvariantCulture);
            if (token.Groups["word"].Success && bool.TryParse(text, out var flag))
                return flag ? "true" : "false";
            return "'" + text.Replace("'", "''") + "'";
        }
    }
}
