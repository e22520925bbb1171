/*
 * Replaces each <<name>> placeholder in a query text. A placeholder is first looked up among the
 * given search variables by name, ignoring case; if none matches, it goes through the context's
 * own placeholder replacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    public class PlaceholderReplacer
    {
        private readonly IContext _context;
        private readonly Dictionary<string, string> _searchVariables;


        public PlaceholderReplacer(IContext context, IEnumerable<SearchVariable> search_variables)
        {
            _context = context;
            // Null variables leave the dictionary null, so every placeholder goes to the context;
            // ToDictionary throws on two variables whose names differ only in case.
            _searchVariables = search_variables?.ToDictionary(v => v.Name, v => v.Value,
                StringComparer.CurrentCultureIgnoreCase);
        }

        public string Replace(string input_text)
        {
            _context.Logger.LogInformation("Replacing placeholders in query = '" + input_text + "'");

            // The pattern needs at least one character between the markers, none of them '>'; null
            // input yields an empty string.
            return Regex.Replace(input_text ?? "", "<<[^>]+>>", GetPlaceholderValue);
        }

        private string GetPlaceholderValue(Match match)
        {
            if (_searchVariables != null)
            {
                // E.g. '<<StartDate>>' gives 'StartDate'.
                var variable_name = match.Value.Substring(2, match.Value.Length - 4); // strip '<<' and '>>'
                if (_searchVariables.TryGetValue(variable_name, out string variable_value))
                {
                    return variable_value;
                }
            }

            // Unknown names pass the whole token, markers included, to the context.
            return _context.ReplacePlaceholders(match.Value);
        }
    }
}
