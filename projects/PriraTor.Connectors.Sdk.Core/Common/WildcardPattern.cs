using System.Text.RegularExpressions;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>A file name pattern with * (any text) and ? (one character), matched ignoring case.</summary>
public class WildcardPattern
{
    readonly Regex _regex;

    public WildcardPattern(string pattern)
    {
        _regex = new Regex("^" + Regex.Escape(pattern ?? "").Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }

    public bool IsMatch(string input)
    {
        return _regex.IsMatch(input ?? "");
    }
}
