/*
 * Turns model objects into matching lists of display strings and hidden strings for a browse
 * control. For each item, the display and hidden format strings have their {name} placeholders
 * replaced by values read through an IModelDataReader. The static PopulateValues then fills the
 * caller's lists. In list mode it adds a leading blank entry followed by every result; otherwise
 * it adds only the first result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client
{
    class KfiBrowseValueBuilder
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

        private LookupResult GetLookupResultFromItem(IModelDataReader reader, object item)
        {
            // The first group of the match is the text inside the braces. For example, the format
            // "{Id} - {Name}" becomes "5 - Smith" when the reader returns "5" and "Smith". Text
            // outside the braces is kept, and "{}" is left as written because the pattern needs at
            // least one character inside.
            MatchEvaluator replace = (Match match)
                                => reader.GetPropertyValueAsString(item, match.Groups[1].Value, true);

            return new LookupResult
            {
                DisplayValue = Regex.Replace(DisplayValueFormat, @"\{([^\}]+)\}", replace, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(HiddenValueFormat, @"\{([^\}]+)\}", replace, RegexOptions.IgnoreCase)
            };
        }
        public void PopulateValues(IModelDataReader reader, object item, List<string> display_values, List<string> hidden_values)
        {
            // A null item is turned into a null sequence, so list mode yields only the blank entry
            // and single mode yields nothing.
            this.PopulateValues(reader, item != null ? new[] { item } : null, display_values, hidden_values);
        }

        public void PopulateValues(IModelDataReader reader, IEnumerable<object> items, List<string> display_values, List<string> hidden_values)
        {
            PopulateValues(items?.Select(item => GetLookupResultFromItem(reader, item)), DisplayAsList, display_values, hidden_values);
        }

        public static void PopulateValues(IEnumerable<LookupResult> lookup_results, bool display_as_list, List<string> display_values, List<string> hidden_values)
        {
            display_values.Clear();
            hidden_values.Clear();

            // The blank first entry is added even when there are no results, and it keeps the
            // display list and hidden list aligned index by index.
            if (display_as_list)
            {
                display_values.Add("");
                hidden_values.Add("");

                if (lookup_results != null)
                {
                    foreach (var lookup_result in lookup_results)
                    {
                        display_values.Add(lookup_result.DisplayValue);
                        hidden_values.Add(lookup_result.HiddenValue);
                    }
                }
            }
            else if (lookup_results != null && lookup_results.Count() > 0)
            {
                var lookup_result = lookup_results.First();

                display_values.Add(lookup_result.DisplayValue);
                hidden_values.Add(lookup_result.HiddenValue);
            }
        }
    }
}
