using System;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// The text forms the client and its connector exchange: a location or record as "name [uri]", and a number
    /// that may be a URI.
    /// </summary>
    internal static class CommonFunctions
    {
        private static readonly Regex NameAndUri = new Regex(@"^(.*?)\s*\[(\d+)\]$");

        public static string GetLocationString(LocationInfo location) => $"{location.FullFormattedName} [{location.Uri}]";

        public static string GetUserString(LocationInfo user) => $"{user.Name} [{user.Uri}]";

        /// <summary>Splits "name [uri]"; text without a URI gives the whole text and URI 0.</summary>
        public static void GetInfoFromLocationString(string value, out string name, out int uri)
        {
            ExtractRecordIdentifierFromValue(value, out name, out uri);
        }

        /// <summary>Splits "number [uri]"; text without a URI gives the whole text and URI 0.</summary>
        public static void ExtractRecordIdentifierFromValue(string value, out string identifier, out int uri)
        {
            var match = NameAndUri.Match(value?.Trim() ?? "");
            identifier = match.Success ? match.Groups[1].Value : value?.Trim() ?? "";
            uri = match.Success && int.TryParse(match.Groups[2].Value, out var parsed) ? parsed : 0;
        }

        /// <summary>"[uri]" or a plain number is a URI (is_numeric set, the number returned); anything else is returned trimmed.</summary>
        public static string CalculateIfFieldValueIsNumericURI(string value, ref bool is_numeric)
        {
            var trimmed = (value ?? "").Trim().TrimStart('[').TrimEnd(']');
            is_numeric = trimmed.Length > 0 && long.TryParse(trimmed, out _);
            return is_numeric ? trimmed : (value ?? "").Trim();
        }

        public static bool Contains(string text, string value, StringComparison comparison) => text.IndexOf(value, comparison) >= 0;
    }
}
