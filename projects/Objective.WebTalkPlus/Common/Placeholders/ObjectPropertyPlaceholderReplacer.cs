using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Placeholders;

/// <summary>
/// Substitutes every brace-delimited placeholder using handlers tried in list order.
/// </summary>
internal class ObjectPropertyPlaceholderReplacer
{
    private readonly ILogger _logger;
    private readonly IList<IPlaceholderHandler> _placeholderHandlers;

    public ObjectPropertyPlaceholderReplacer(ILogger logger, IList<IPlaceholderHandler> placeholder_handlers)
    {
        _logger = logger;
        _placeholderHandlers = placeholder_handlers;
    }

    /// <summary>
    /// Replaces strings in the input text denoted with {PropertyName} with the value
    /// resolved by the placeholder handlers.
    /// </summary>
    public string Replace(string input_text)
    {
        _logger.LogInformation("Replacing object placeholders in text '{InputText}'", input_text);

        // Braces cannot nest; "{a{b}" matches as the single placeholder "a{b".
        var result = Regex.Replace(input_text, "\\{[^\\}]+\\}", ReplaceMatch);

        _logger.LogInformation("Object placeholder replace result = '{QueryResult}'", result);

        return result;
    }

    /// <summary>
    /// Handles the replacement of a single placeholderText using the first handler that resolves it.
    /// </summary>
    private string? ReplaceMatch(Match match)
    {
        // Strips the surrounding braces, so "{Name}" is looked up as "Name".
        var placeholderText = match.Value.Substring(1, match.Value.Length - 2);
        foreach (var placeholder_handler in _placeholderHandlers)
        {
            var result = placeholder_handler.GetValue(placeholderText);
            if (result != null)
            {
                return result.Value;
            }
        }

        _logger.LogWarning("Could not resolve placeholder '{PlaceholderText}'", placeholderText);
        // Null from the evaluator replaces the match with an empty string, so unresolved
        // placeholders vanish from the output.
        return null;
    }
}
