/*
 * Regex.Replace calls the lambda once per placeholder, and whatever it returns takes the
 * placeholder's place.
 */
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    /// <summary>
    /// Replaces the "{Constituent:Name}" placeholders of an output path with the constituent's values; other
    /// placeholders are left for the context to replace.
    /// </summary>
    internal static class ConstituentPlaceholderReplacer
    {
        public static string Replace(string text, Constituent constituent)
        {
            // Null or empty text is returned unchanged without reading the constituent.
            if (string.IsNullOrEmpty(text))
                return text;

            // The name is the text up to the first closing brace; both the prefix and the name
            // match case-insensitively.
            return Regex.Replace(text, @"\{Constituent:([^\}]+)\}", match =>
            {
                switch (match.Groups[1].Value.ToUpperInvariant())
                {
                    case "SORTNAME":
                        // Example: LastName "Smith", FirstName "Ann" gives "Smith, Ann"; an empty
                        // LastName gives CompanyName.
                        return string.IsNullOrEmpty(constituent.LastName) ? constituent.CompanyName : $"{constituent.LastName}, {constituent.FirstName}";
                    case "CONSTITUENTID":
                        return constituent.ConstituentId;
                    case "RECORDID":
                        return constituent.Id.ToString();
                    case "FIRSTNAME":
                        return constituent.FirstName;
                    case "LASTNAME":
                        return constituent.LastName;
                    default:
                        // Unknown names keep the whole placeholder text for later replacement.
                        return match.Value;
                }
            }, RegexOptions.IgnoreCase);
        }
    }
}
