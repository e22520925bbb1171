namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters;

/// <summary>
/// Defines a csv delimiter matcher.
/// </summary>
internal interface IDelimiterMatcher
{
    /// <summary>
    /// Determine if the letter code is a match for this delimeter.
    /// </summary>
    bool IsMatch(int letter_code);
}
