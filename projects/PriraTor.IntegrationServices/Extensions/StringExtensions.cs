/*
 * String helpers for quoted, delimited text. QuoteValues wraps each value in a quote string and
 * doubles any quote inside it. SplitExtended splits text on a delimiter but keeps double-quoted
 * sections whole and reads a doubled quote inside quotes as one literal quote. With the default
 * quote, values quoted by the first and joined with a delimiter split back into the same values
 * with the second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PriraTor.IntegrationServices.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Adds quotes to string values
        /// </summary>
        internal static IEnumerable<string> QuoteValues(this IEnumerable<string>? values, string quote = "\"")
        {
            // A null input gives an empty list, and an empty quote string copies the values
            // unquoted.
            if (values == null)
                return new List<string>(0);

            if (string.IsNullOrEmpty(quote))
                return new List<string>(values);

            var escaped_quote = quote + quote;
            // For example, with the default quote a"b becomes "a""b". The projection is lazy, and
            // a null element throws when it is reached.
            return values.Select(s => quote + s.Replace(quote, escaped_quote) + quote);
        }

        /// <summary>
        /// Extends the String.Split() method to take quoted sections as one string; supports single quotes within <c>""</c>
        /// </summary>
        /// <param name="value">The original string</param>
        /// <param name="delimiter">The character separating words</param>
        /// <param name="remove_quotes">If <c>true</c>, quotes are removed from output strings; otherwise they remain</param>
        /// <param name="limit">Same as Split()'s <c>count</c> parameter:
        /// <list type="bullet">
        /// <item>positive: only return (at most) <c>count</c> elements</item>
        /// <item>0: return no elements</item>
        /// <item>negative: do not limit the number of elements returned</item>
        /// </list>
        /// </param>
        /// <param name="comparison">How to compare strings while hunting for the delimiter; e.g. whether to ignore letter case or not</param>
        internal static IEnumerable<string> SplitExtended(this string value, string delimiter, bool remove_quotes = true, int limit = -1, StringComparison comparison = StringComparison.CurrentCultureIgnoreCase)
        {
            // Used only to presize the list and each builder; a null value throws here.
            var capacity = Math.Min(value.Length, 256);
            var defragmented = new List<StringBuilder>(capacity)
            {
                new StringBuilder(capacity)
            };

            if (limit != 0)
            {
                var previous_character = false; // previously we added a \ character and moved along one more to escape a quotation mark
                var inside_quotes = false;
                var section_index = 0;
                for (var i = 0; i < value.Length; i++)
                {
                    // The delimiter must not be empty: an empty one leaves current_section empty,
                    // and taking its first character then throws ArgumentOutOfRangeException.
                    var current_section = value.Substring(i, Math.Min(delimiter.Length, value.Length - i));
                    var current_character = current_section.Substring(0, 1);

                    // A window the length of the delimiter is compared at each position, so with
                    // the default comparison " AND " also matches " and ". Near the end the window
                    // is shorter and cannot match.
                    if (string.Compare(current_section, delimiter, comparison) == 0)
                    { // found it
                        previous_character = false;
                        if (inside_quotes || (limit > -1 && section_index + 1 >= limit))
                        { // we are inside quotes or reached the limit, so add the delimiter into the current string
                            if (section_index < defragmented.Count)
                                defragmented[section_index].Append(current_section);
                        }
                        else
                        { // outside quotes / limit reached, so increment our section (word) index
                            ++section_index;
                            defragmented.Add(new StringBuilder(capacity));

                            // Example: "a,b,c" with delimiter "," and limit 2 gives "a" and "b,c";
                            // the remainder is copied as it stands, so its quotes are kept even
                            // when remove_quotes is true.
                            if (limit > -1 && section_index + 1 >= limit)
                            { // reached the limit so we just consume the rest of the characters and finish
                                if (section_index < defragmented.Count)
                                    defragmented[section_index].Append(value.Substring(Math.Min(i + delimiter.Length, value.Length)));

                                i = value.Length;
                            }
                        }

                        // jump i to the end of the delimiter
                        if (delimiter.Length > 1)
                            i += delimiter.Length - 1;
                    }
                    else if (current_character[0] == '"')
                    { // found one or two quotes
                        // previous_character is true only right after a closing quote, so a quote
                        // that follows one at once is the second of a doubled pair and is kept:
                        // "x""y" yields x"y. With remove_quotes false every quote is kept, but the
                        // quote state still toggles, so delimiters inside quotes still do not
                        // split.
                        if ((previous_character && remove_quotes) || !remove_quotes)
                        { // we retain the sections as-is between a pair of double quotes
                            if (section_index < defragmented.Count)
                                defragmented[section_index].Append(current_character);
                        }

                        previous_character = inside_quotes; // was this a \ we added?
                        inside_quotes = !inside_quotes;
                    }
                    else
                    { // just a normal character
                        previous_character = false; // no it wasn't a \ we added
                        if (section_index < defragmented.Count)
                            defragmented[section_index].Append(current_character);
                    }
                }
            }

            // At least one element always comes back: an empty value yields one empty string, and
            // a trailing delimiter yields a trailing empty string, as "a," gives "a" and "".
            return defragmented.Select(sb => sb.ToString());
        }
    }
}
