/*
 * Expands <<name>> placeholders in query text, first from the configured search variables and
 * otherwise through the context's own placeholder replacement.
 */
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    public class PlaceholderReplacer
    {
        private readonly IContext _context;

        private readonly Dictionary<string, string> _searchVariables;

        public PlaceholderReplacer(IContext context, IEnumerable<SearchVariable> search_variables)
        {
            _context = context;
            // Names match case-insensitively. A null list leaves the map null, so every
            // placeholder goes to the context. Two names that differ only by case make
            // ToDictionary throw.
            _searchVariables = search_variables?.ToDictionary(v=> v.Name, v => v.Value, StringComparer.CurrentCultureIgnoreCase);
        }

        public string Replace(string input_text)
        {
            _context.Logger.LogInformation("Replacing placeholders in query = '" + input_text + "'");
            // Null input is treated as empty text.
            return Regex.Replace(input_text ?? "", "<<[^>]+>>", new MatchEvaluator(GetPlaceholderValue));
        }

        private string GetPlaceholderValue(Match match)
        {
            if (_searchVariables != null)
            {
                // Strips the two delimiter characters on each side, so "<<StartDate>>" yields
                // "StartDate".
                String variable_name = match.Value.Substring(2, match.Value.Length - 4);
                if (_searchVariables.TryGetValue(variable_name, out string value))
                    return value;
            }

            return _context.ReplacePlaceholders(match.Value);
        }
    }
}
