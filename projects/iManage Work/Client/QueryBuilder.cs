using System;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.iManageWork.Client;

internal class QueryBuilder
{
    private const string PLACEHOLDER_DELIMITER = "~";
    private const string PLACEHOLDER_DELIMITER_ESCAPED = PLACEHOLDER_DELIMITER + PLACEHOLDER_DELIMITER;
    private const string LOOKUP_DELIMITER = "/";
    private const string LOOKUP_DELIMITER_ESCAPED = PLACEHOLDER_DELIMITER + LOOKUP_DELIMITER;

    /// <summary>
    /// Pattern for splitting lookup query into parts seperated by slash, ignoring the slash that has Tilde symbol escaping it
    /// </summary>
    public const string LOOKUP_SPLITTER = @"(?<!" + PLACEHOLDER_DELIMITER + @")/";

    public static string EscapeLookupQueryString(IContext context, string lookup_query_string)
    {
        var query_parts = lookup_query_string.Split('/');
        for (var i = 0; i < query_parts.Length; i++)
        {
            context.Logger.LogDebug("Query part before escaping = " + query_parts[i]);
            // Matches each <<...>> placeholder, with an optional leading tilde that marks it as
            // literal.
            var matches = Regex.Matches(query_parts[i], @"~?<<[^>]+>>");
            // Works from the last match back so that replacing one match, which changes the
            // length, leaves the indexes of earlier matches valid.
            for (var j = matches.Count - 1; j >= 0; j--)
            {
                var match = matches[j];
                var field_value = match.Value;
                // First, replace any placeholders with values
                field_value = context.ReplacePlaceholders(field_value);
                // Now, escape the results if not already escaped with a tilde literal
                if (field_value.StartsWith(PLACEHOLDER_DELIMITER)) // Literal replacement
                    field_value = field_value.Remove(0, 1);
                else // Not a literal, we need to escape the slash and tilde characters
                    field_value = EscapeString(field_value);
                // Replace the result in the query statement with the escaped result
                query_parts[i] = query_parts[i].Remove(match.Index, match.Length);
                query_parts[i] = query_parts[i].Insert(match.Index, field_value);
            }            
            context.Logger.LogDebug("Query after before escaping = " + query_parts[i]);
        }
        // Parts were split on every slash, so joining with a slash gives the original layout back
        // around the replaced values.
        return lookup_query_string = string.Join("/", query_parts);
    }    

    public static string EscapeString(string field_value)
    {
        // Tildes are doubled first; escaping slashes first would produce tildes that then get
        // doubled too. Example: "a/b~c" becomes "a~/b~~c".
        if (!string.IsNullOrEmpty(field_value))
            return field_value.Replace(PLACEHOLDER_DELIMITER,
                PLACEHOLDER_DELIMITER_ESCAPED).Replace(LOOKUP_DELIMITER, LOOKUP_DELIMITER_ESCAPED);
        return field_value;
    }

    /// <summary>
    /// Mirrors EscapeString, so "a~/b~~c" gives "a/b~c" again.
    /// </summary>
    public static string UnescapeString(string field_value)
    {
        if (!string.IsNullOrEmpty(field_value))
            return field_value.Replace(PLACEHOLDER_DELIMITER_ESCAPED,
                PLACEHOLDER_DELIMITER).Replace(LOOKUP_DELIMITER_ESCAPED, LOOKUP_DELIMITER);
        return field_value;
    }
}
