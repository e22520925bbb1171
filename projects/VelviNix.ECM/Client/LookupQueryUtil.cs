using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    public static class LookupQueryUtil
    {
        public static string EscapeAndReplacePlaceholders(IContext context, string lookup_query_string)
        {
            // Splitting on '/' means a placeholder whose value contains '/' is handled per part,
            // so only the query parts are escaped.
            var parts = lookup_query_string.Split('/');

            // Some placeholders will contain a URL so we should only escape query parts (not path and operator parts)
            for (var i = 0; i < parts.Length; i++)
            {
                context.Logger.LogDebug("Query part before escaping = " + parts[i]);

                // Matches tokens like <<Name>> with an optional leading '~'; a '~' prefix marks a
                // value that is inserted unescaped.
                var matches = Regex.Matches(parts[i], @"~?<<[^>]+>>");

                // Process matches in reverse order otherwise character indexes of the matched items change - due to replacement
                // with a string of different length.
                for (var j = matches.Count - 1; j >= 0; j--)
                {
                    var match = matches[j];
                    var replacement = match.Value;

                    replacement = context.ReplacePlaceholders(replacement);

                    // The check runs on the matched token; the '~' survives replacement only if
                    // ReplacePlaceholders leaves text before the token unchanged.
                    if (match.Value.StartsWith("~"))
                    {
                        replacement = replacement.Remove(0, 1);
                    }
                    else
                    {
                        replacement = QueryBuilder.EscapeString(replacement);
                    }

                    // Replacing from the last match to the first keeps earlier match indexes
                    // valid; for example, growing the match at 10 does not move the one at 2.
                    parts[i] = parts[i].Remove(match.Index, match.Length);
                    parts[i] = parts[i].Insert(match.Index, replacement);
                }

                context.Logger.LogDebug("Query after before escaping = " + parts[i]);
            }

            return String.Join("/", parts);
        }
    }
}
