/*
 * Converts an item's name and optional GUID to and from a single string of the form "name || id".
 * Deserialising splits on the last delimiter and trims the spaces that Serialise adds. The ID is
 * parsed strictly, and anything that is not a hyphenated GUID throws.
 */
using System;

namespace PriraTor.Connectors.Ewa.Library
{
    public class ItemMoniker
    {
        public const string DELIMITER = "||";
        public const int DELIMITER_SIZE = 2;

        public string Name { get; set; }

        public Guid? Id { get; set; }

        public string Serialise()
        {
            return string.Format("{0} {1} {2}", this.Name, DELIMITER, this.Id);
        }

        public static ItemMoniker DeserialiseOrNull(string moniker_string)
        {
           return !string.IsNullOrEmpty(moniker_string) ? Deserialise(moniker_string) : null;
        }

        private static ItemMoniker Deserialise(string moniker_string)
        {
            string name;
            Guid? id;

            // With LastIndexOf, a name that contains "||" is kept whole up to the final delimiter.
            // For example, "Sales || " gives name "Sales", and its empty trimmed ID part becomes
            // null.
            var delimiter_pos = moniker_string.LastIndexOf(ItemMoniker.DELIMITER);
            if (delimiter_pos > -1)
            {
                name = moniker_string.Substring(0, delimiter_pos).TrimEnd();
                id = TryParseGuidAllowingNull(moniker_string.Substring(delimiter_pos + DELIMITER_SIZE).TrimStart());
            }
            else
            {
                // With no delimiter, the whole string is treated as the ID, so a bare name throws.
                name = ""; 
                id = TryParseGuidAllowingNull(moniker_string);
            }

            return new ItemMoniker
            {
                Name = name,
                Id = id
            };
        }

        internal static Guid? TryParseGuidAllowingNull(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            Guid guid;
            if (Guid.TryParseExact(input, "D", out guid))
            {
                return guid;
            }

            throw new Exception($"Value '{input}' is not a valid ID.");
        }
    }
}
