using PriraTor.Connectors.Shared.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PriraTor.Connectors.MelriDex.Common
{
    /// <summary>
    /// Provides helper functionality for the parsing of lookup data.
    /// </summary>
    /// <remarks>
    /// Lookup data is essentially a serialised collection of collections of name/value pairs represented within a string.
    /// 
    /// For example:
    /// 
    /// "field1_name=field1_value||field2_name=field2_value||##field1_name=field1_value||field2_name=field2_value||"
    /// 
    /// In the above example there are two collections.
    /// 
    /// This class provides a standard way to both parse and create properly formatted lookup data that can be
    /// used by processors such as the ApplyPropertySets processor.
    /// </remarks>
    internal static class LookupDataFormatter
    {
        /// <summary>
        /// The value that delimits the name/value pairs collections.
        /// </summary>
        public const string ROW_DELIMITER = "##";

        /// <summary>
        /// The value that is used to delimit the name/value pairs within a collection.
        /// </summary>
        public const string FIELD_DELIMITER = "||";

        /// <summary>
        /// The value that is used to delimit a name from a value.
        /// </summary>
        public const char VALUE_DELIMITER = '=';

        /// <summary>
        /// The value that is used to escape formatting characters.
        /// </summary>
        public const char ESCAPE_CHARACTER = '~';

        /// <summary>
        /// Creates a properly formatted name/value string from the specified name and value.
        /// </summary>
        /// <param name="name">The name component.</param>
        /// <param name="value">The value component.</param>
        /// <returns>A properly formatted name/value pair, where the containing instance of ROW_DELIMITERs, FIELD_DELIMITERs and VALUE_DELIMITERs have been escaped.</returns>
        public static string FormatNameAndValue(string name, string value)
        {
            // Both parts are escaped, so '=', '~', '|' and '#' inside them cannot end a field, a
            // row or the pair early.
            return $"{EscapeNameOrValue(name)}{VALUE_DELIMITER}{EscapeNameOrValue(value)}";
        }

        /// <summary>
        /// Parses the specified lookup data string.
        /// </summary>
        /// <param name="input_value">The serialised lookup data string.</param>
        /// <returns>A collection of dictionaries.</returns>
        public static IEnumerable<Dictionary<string, string>> Parse(string input_value)
        {
            // Empty rows are dropped, so an empty input yields no dictionaries and a trailing "##"
            // adds no empty row.
            var rows = input_value.Split(new[] { ROW_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var row in rows)
            {
                // We are working with a single collection of properties...
                var fields = row.Split(new[] { FIELD_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                var dictionary = new Dictionary<string, string>();
                foreach (var field in fields)
                {
                    // Only the '=' split honours '~' escapes; "a~=b=c" gives the two parts "a~=b"
                    // and "c" (whether the escape is removed depends on the splitter).
                    var parts = field.SplitIgnoringEscapedDelimiters(VALUE_DELIMITER, ESCAPE_CHARACTER).ToArray();
                    // Zero or several unescaped '=' both count as malformed, e.g. "a=b=c" splits
                    // into three parts.
                    if (parts.Length != 2)
                    {
                        throw new Exception($"Lookup data is malformed. Reason=Field name and value pair is missing value part");
                    }

                    var name = parts.First();
                    if (string.IsNullOrEmpty(name))
                    {
                        throw new Exception($"Lookup data is malformed. Reason=Field name is missing");
                    }

                    // Throws ArgumentException if a row repeats a field name; an empty value is
                    // allowed.
                    dictionary.Add(name, parts.Last());
                }

                // Parsing is lazy, so malformed data throws only when the caller enumerates this
                // row.
                yield return dictionary;
            }
        }

        /// <summary>
        /// Escapes the containing instance of ROW_DELIMITERs, FIELD_DELIMITERs and VALUE_DELIMITERs.
        /// </summary>
        /// <param name="input_value">The value to escape.</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeNameOrValue(string input_value)
        {
            // Null and empty pass through unchanged, which leaves a null value as nothing after
            // the '='.
            if (string.IsNullOrEmpty(input_value))
            {
                return input_value;
            }

            var builder = new StringBuilder();
            foreach (var c in input_value)
            {
                switch (c)
                {
                    default:
                        break;

                    case VALUE_DELIMITER:
                    case ESCAPE_CHARACTER:
                    case '|':
                    // Single '|' and '#' are escaped too, as the row and field delimiters are
                    // built from them; "a|b" becomes "a~|b".
                    case '#':
                        // All must be escaped...
                        builder.Append(ESCAPE_CHARACTER);
                        break;
                }

                builder.Append(c);
            }

            return builder.ToString();
        }
    }
}
