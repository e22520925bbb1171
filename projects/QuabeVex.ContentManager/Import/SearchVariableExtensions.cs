/*
 * Shifts date and date-time search variable values by relative modifiers such as "+1D2H" or
 * "-30M", and formats date-time values for sending as UTC. ApplyModifier picks the before-search
 * or after-search modifier string. ApplyModifierToValue routes only Date and DateTime variables to
 * ApplyDateModifier. That method parses the value, adds or subtracts the delta, checks the
 * optional Minimum and Maximum bounds and writes the value back in the same format.
 * GetFormattedValue works separately on whatever Value currently holds.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{

	internal static class SearchVariableExtensions
	{

		private const string DATE_FORMAT = "yyyy'-'MM'-'dd";
		private const string DATE_TIME_INPUT_FORMAT = "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz";
		private const string DATE_TIME_OUTPUT_FORMAT = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";

		/// <param name="search_variable"></param>
		/// <param name="context"></param>
		/// <param name="type"></param> 
		public static void ApplyModifier(this SearchVariable search_variable, IContext context, ModifierTypes type)
		{

			// Any other ModifierTypes value leaves the variable untouched.
			switch (type)
			{
				case ModifierTypes.BeforeSearch:
					ApplyModifierToValue(search_variable, context, search_variable.BeforeSearchModifier);
					break;
				case ModifierTypes.AfterSearch:
					ApplyModifierToValue(search_variable, context, search_variable.AfterSearchModifier);
					break;
			}

		}

		/// <param name="search_variable"></param>
		/// <param name="context"></param>
		/// <param name="modifier"></param> 
		private static void ApplyModifierToValue(this SearchVariable search_variable, IContext context, string modifier)
		{

			// A null or empty modifier leaves Value exactly as it was, without even reparsing it.
			if (string.IsNullOrEmpty(modifier))
				return;

			// Variables of other data types are never modified.
			switch (search_variable.DataType)
			{
				case VariableDataTypes.Date:
					ApplyDateModifier(search_variable, context, modifier, DATE_FORMAT);
					break;
				case VariableDataTypes.DateTime:
					ApplyDateModifier(search_variable, context, modifier, DATE_TIME_INPUT_FORMAT);
					break;
			}

		}

		private static void ApplyDateModifier(this SearchVariable search_variable, IContext context, string modifier, string date_format)
		{

			// The sign is required, and the day, hour and minute parts are optional but must
			// appear in that order. The pattern is anchored only at the start, so trailing text is
			// ignored. A lone sign matches with a zero delta, which still reformats the value. For
			// example "-1D12H" yields a delta of 1.12:00:00.
			var variableModifier = Regex.Match(modifier,
				@"^(?<sign>[+-])((?<days>\d+)D)?((?<hours>\d+)H)?((?<minutes>\d+)M)?");

			if (variableModifier.Success)
			{

				var sign = variableModifier.Groups["sign"].Value;
				var delta = new TimeSpan();

				if (variableModifier.Groups["days"].Success)
				{
					// int.Parse throws OverflowException for a digit run beyond the int range.
					delta = delta.Add(TimeSpan.FromDays(int.Parse(variableModifier.Groups["days"].Value)));
				}

				if (variableModifier.Groups["hours"].Success)
				{
					delta = delta.Add(TimeSpan.FromHours(int.Parse(variableModifier.Groups["hours"].Value)));
				}

				if (variableModifier.Groups["minutes"].Success)
				{
					delta = delta.Add(TimeSpan.FromMinutes(int.Parse(variableModifier.Groups["minutes"].Value)));
				}

				// ParseExact throws FormatException when Value does not match the format. A
				// DateTime value's offset is converted to local time, so the rewritten value
				// carries the local machine's offset.
				var dt = DateTime.ParseExact(search_variable.Value, date_format, CultureInfo.InvariantCulture);

				switch (sign)
				{
					case "+":
						context.LogDebugMessage(LogLevel.Verbose, $"Adding timespan '{delta}' to variable '{search_variable.Name}'");
						dt = dt.Add(delta);
						break;
					case "-":
						context.LogDebugMessage(LogLevel.Verbose, $"Subtracting timespan '{delta}' to variable '{search_variable.Name}'");
						dt = dt.Subtract(delta);
						break;
				}

				// The bounds are inclusive and resolved through placeholders first. A result
				// outside either bound leaves the original Value unchanged.
				if (!string.IsNullOrEmpty(search_variable.Minimum))
				{
					var min = DateTime.ParseExact(context.ReplacePlaceholders(search_variable.Minimum), date_format, CultureInfo.InvariantCulture);
					if (dt < min)
					{
						context.LogDebugMessage(LogLevel.Verbose, $"Cannot apply new value '{dt.ToString(date_format)}', it is less than the minimum value '{search_variable.Minimum}'");
						return;
					}
				}

				if (!string.IsNullOrEmpty(search_variable.Maximum))
				{
					var max = DateTime.ParseExact(context.ReplacePlaceholders(search_variable.Maximum), date_format, CultureInfo.InvariantCulture);
					if (dt > max)
					{
						context.LogDebugMessage(LogLevel.Verbose, $"Cannot apply new value '{dt.ToString(date_format)}', it is greater than the maximum value '{search_variable.Maximum}'");
						return;
					}
				}

				search_variable.Value = dt.ToString(date_format);
				context.LogDebugMessage(LogLevel.Debug, $"Variable '{search_variable.Name}' = '{search_variable.Value}'");
			}

		}

		public static string GetFormattedValue(this SearchVariable search_variable)
		{

			switch (search_variable.DataType)
			{
				case VariableDataTypes.DateTime:
					// The input format requires an offset, and converting to universal time keeps
					// the literal Z truthful. For example 10:00:00+02:00 becomes 08:00:00Z.
					var dt = DateTime.ParseExact(search_variable.Value, DATE_TIME_INPUT_FORMAT, CultureInfo.InvariantCulture);
					return dt.ToUniversalTime().ToString(DATE_TIME_OUTPUT_FORMAT);
				// Date values are returned as stored, already in yyyy-MM-dd form.
				default:
					return search_variable.Value;
			}

		}

	}

}
