using System;

namespace PriraTor.Connectors.Box.Library
{
    /// <summary>
    /// A Box item's name and id packed into one field value, written as "name || id".
    /// </summary>
    internal class ItemMoniker
    {
        public const string DELIMITER = "||";

        public string Id { get; set; }

        public string Name { get; set; }

        public string Serialise()
        {
            return $"{Name} {DELIMITER} {Id}";
        }

        /// <summary>
        /// Null for empty text; text without the delimiter is read as the id alone.
        /// </summary>
        public static ItemMoniker DeserialiseOrNull(string moniker_string)
        {
            if (string.IsNullOrEmpty(moniker_string))
            {
                return null;
            }

            var delimiter_pos = moniker_string.LastIndexOf(DELIMITER, StringComparison.Ordinal);
            return delimiter_pos < 0
                ? new ItemMoniker { Id = moniker_string.Trim() }
                : new ItemMoniker { Name = moniker_string.Substring(0, delimiter_pos).TrimEnd(), Id = moniker_string.Substring(delimiter_pos + DELIMITER.Length).Trim() };
        }
    }
}
