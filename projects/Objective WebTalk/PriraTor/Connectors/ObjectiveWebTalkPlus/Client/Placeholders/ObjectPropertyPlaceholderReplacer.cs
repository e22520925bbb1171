/*
 * Finds each brace-enclosed placeholder in a text and asks the handlers in list order for its
 * value, taking the first non-null answer, so handler order decides which handler wins when
 * several accept the same text.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Placeholders
{
	/// <summary>
	/// Responsible for replacing placeholders in templates
	/// </summary>
	internal class ObjectPropertyPlaceholderReplacer
	{
		private readonly ILogger _logger;
		private readonly IList<IPlaceholderHandler> _placeholderHandlers;

		public ObjectPropertyPlaceholderReplacer(
			ILogger logger,
			IList<IPlaceholderHandler> placeholder_handlers)
		{
			_logger = logger;
			_placeholderHandlers = placeholder_handlers;
		}

		public string Replace(string input_text)
		{
			_logger.LogInformation("Replacing object placeholders in text '{InputText}'", input_text);

			// The pattern needs at least one character between the braces, so {} is left
			// untouched, and for 'a {ID} b' the match is {ID}.
			var result = Regex.Replace(input_text, @"\{[^\}]+\}", match => this.ReplaceMatch(match));

			_logger.LogInformation("Object placeholder replace result = '{QueryResult}'", result);

			return result;
		}

		private string? ReplaceMatch(Match match)
		{
			// Drops the opening and closing brace, turning {ID} into ID.
			var textBetweenBrackets = match.Value.Substring(1, match.Value.Length - 2);
			foreach (var placeholderHandler in _placeholderHandlers)
			{
				var value = placeholderHandler.GetValue(textBetweenBrackets);
				if (value is not null)
					return value.Value;
			}

			_logger.LogWarning("Could not resolve placeholder '{PlaceholderText}'", textBetweenBrackets);
			// Regex.Replace inserts nothing for a null result, so an unresolved placeholder
			// disappears from the output.
			return null;
		}
	}
}
