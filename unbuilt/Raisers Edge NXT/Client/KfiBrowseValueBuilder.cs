/*
 * Turns model items into paired display and hidden string lists by filling {name} placeholders in
 * two format strings with values from an IModelDataReader. Results are written into lists the
 * caller owns. In list mode a blank pair leads the list and every item follows it. Otherwise only
 * the first item's pair is kept.
 */
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.Sdk.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client
{
    internal class KfiBrowseValueBuilder
    {
        public KfiBrowseValueBuilder(bool display_as_list, string display_value_format, string hidden_value_format)
        {
            DisplayAsList = display_as_list;
            DisplayValueFormat = display_value_format;
            HiddenValueFormat = hidden_value_format;
        }

        public bool DisplayAsList { get; }

        public string DisplayValueFormat { get; }

        public string HiddenValueFormat { get; }

        /// <summary>
        /// Each {Name} placeholder is replaced by the reader's string value for that name, so with
        /// format "{Number} - {Type}" and values "555" and "Home" the display value is "555 -
        /// Home"; both formats use the same item.
        /// </summary>
        private LookupResult GetLookupResultFromItem(IModelDataReader reader, object item)
        {
            MatchEvaluator match_evaluator = (Match match) =>
            {
                var property_name = match.Groups[1].Value;
                return reader.GetPropertyValueAsString(item, property_name);
            };

            return new LookupResult
            {
                DisplayValue = Regex.Replace(DisplayValueFormat, @"\{([^\}]+)\}", match_evaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(HiddenValueFormat, @"\{([^\}]+)\}", match_evaluator, RegexOptions.IgnoreCase)
            };
        }

        public void PopulateValues(IModelDataReader reader, object item, List<string> display_values, List<string> hidden_values)
        {
            // A single item is wrapped in a one-element array, and a null item becomes a null
            // sequence, so list mode then yields only the blank pair and single mode yields
            // nothing.
            PopulateValues(reader, item != null ? new[] { item } : null, display_values, hidden_values);
        }

        public void PopulateValues(IModelDataReader reader, IEnumerable<object> items, List<string> display_values, List<string> hidden_values)
        {
            // Select is lazy, so reader lookups only run when the static overload enumerates the
            // results.
            PopulateValues(items?.Select(item => GetLookupResultFromItem(reader, item)), DisplayAsList, display_values, hidden_values);
        }

        public static void PopulateValues(IEnumerable<LookupResult> lookup_results, bool display_as_list, List<string> display_values, List<string> hidden_values)
        {
            // Both lists are cleared first, so they reflect only this call and stay the same
            // length.
            display_values.Clear();
            hidden_values.Clear();

            if (display_as_list)
            {
                // The blank pair is added even when there are no results, keeping index 0 of both
                // lists aligned.
                display_values.Add("");
                hidden_values.Add("");
                foreach (var lookup_result in lookup_results.NonNull())
                {
                    display_values.Add(lookup_result.DisplayValue);
                    hidden_values.Add(lookup_result.HiddenValue);
                }
            }
            else
            {
                // Only the first result is used; any later results are ignored.
                if (lookup_results != null && lookup_results.Count() > 0)
                {
                    var lookup_result = lookup_results.First();
                    display_values.Add(lookup_result.DisplayValue);
                    hidden_values.Add(lookup_result.HiddenValue);
                }
            }
        }
    }
}
