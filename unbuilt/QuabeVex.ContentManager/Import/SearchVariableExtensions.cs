/*
 * Shifts date and datetime search variables by a signed day, hour and minute offset before or
 * after a search, and formats their values for the query. ApplyModifier selects the before or
 * after modifier, ApplyModifierToValue ignores data types other than Date and DateTime, and
 * ApplyDateModifier parses the offset, applies it, and writes the result back only if it falls
 * within the variable's optional bounds.
 */
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Import
{
	#region Extensions

	internal static class SearchVariableExtensions
	{
		/// <summary>
		/// The same format is used for parsing, for bounds and for writing back, so a Date value
		/// keeps no time part.
		/// </summary>
		private const string DATE_FORMAT = "yyyy'-'MM'-'dd";
		/// <summary>
		/// zzz requires an offset such as +02:00; ParseExact converts the parsed value to local
		/// time.
		/// </summary>
		private const string DATE_TIME_INPUT_FORMAT = "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz";
		private const string DATE_TIME_OUTPUT_FORMAT = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";

		/// <summary>
		/// Modifier types other than BeforeSearch and AfterSearch leave the variable unchanged.
		/// </summary>
		public static void ApplyModifier(this SearchVariable search_variable, IContext context, ModifierTypes type)
		{
			switch (type)
			{
				//Note: We only apply filters on variables that expects changes (cover datetime literal types)
				//If a new VariableDataTypes type is added, it should have a case if it has the possibility of being dynamic for a variable (Eg: date, datatime, etc)
				case ModifierTypes.BeforeSearch:
					search_variable.ApplyModifierToValue(context, search_variable.BeforeSearchModifier);
					break;
				case ModifierTypes.AfterSearch:
					search_variable.ApplyModifierToValue(context, search_variable.AfterSearchModifier);
					break;
			}
		}

		/// <summary>
		/// An empty modifier, or a variable that is neither Date nor DateTime, leaves the value
		/// untouched.
		/// </summary>
		private static void ApplyModifierToValue(this SearchVariable search_variable, IContext context, string modifier)
		{
			if (!string.IsNullOrEmpty(modifier))
			{
				switch (search_variable.DataType)
				{
					case VariableDataTypes.Date:
						search_variable.ApplyDateModifier(context, modifier, DATE_FORMAT);
						break;
					case VariableDataTypes.DateTime:
						search_variable.ApplyDateModifier(context, modifier, DATE_TIME_INPUT_FORMAT);
						break;
				}
			}
		}

		private static void ApplyDateModifier(this SearchVariable search_variable, IContext context, string modifier, string date_format)
		{
			// Anchored only at the start and case-sensitive: "+1D2H" means one day and two hours,
			// "-30M" means thirty minutes, and text after the last matched part is ignored; a
			// modifier without a leading sign does not match and changes nothing.
			var regex = Regex.Match(modifier, "^(?<sign>[+-])((?<days>\\d+)D)?((?<hours>\\d+)H)?((?<minutes>\\d+)M)?");

			if (regex.Success)
			{
				var sign = regex.Groups["sign"].Value;
				// Parts that are absent contribute nothing, so a bare "+" yields a zero offset and
				// only reformats and rechecks the value.
				var ts = new TimeSpan();

				if (regex.Groups["days"].Success)
				{
					int days = int.Parse(regex.Groups["days"].Value);
					ts = ts.Add(TimeSpan.FromDays(days));
				}

				if (regex.Groups["hours"].Success)
				{
					int hours = int.Parse(regex.Groups["hours"].Value);
					ts = ts.Add(TimeSpan.FromHours(hours));
				}

				if (regex.Groups["minutes"].Success)
				{
					int minutes = int.Parse(regex.Groups["minutes"].Value);
					ts = ts.Add(TimeSpan.FromMinutes(minutes));
				}

				// The current value must already be in the variable's format, or ParseExact
				// throws.
				var new_value_date_time = DateTime.ParseExact(search_variable.Value, date_format, CultureInfo.InvariantCulture);

				switch (sign)
				{
					case "+":
						{
							context.Logger.LogDebug($"Adding timespan '{ts}' to variable '{search_variable.Name}'");
							new_value_date_time = new_value_date_time.Add(ts);
						}
						break;
					case "-":
						{
							context.Logger.LogDebug($"Subtracting timespan '{ts}' to variable '{search_variable.Name}'");
							new_value_date_time = new_value_date_time.Subtract(ts);
						}
						break;
				}

				// Bounds go through placeholder replacement first and must then parse in the same
				// format; a result outside them is not clamped, and the old value stays.
				if (!string.IsNullOrEmpty(search_variable.Minimum))
				{
					var minimum_datetime = DateTime.ParseExact(context.ReplacePlaceholders(search_variable.Minimum), date_format, CultureInfo.InvariantCulture);

					if (new_value_date_time < minimum_datetime)
					{
						context.Logger.LogDebug("Cannot apply new value '" + new_value_date_time.ToString(date_format) + "', it is less than the minimum value '" + search_variable.Minimum + "'");
						return;
					}
				}

				if (!string.IsNullOrEmpty(search_variable.Maximum))
				{
					var maximum_datetime = DateTime.ParseExact(context.ReplacePlaceholders(search_variable.Maximum), date_format, CultureInfo.InvariantCulture);

					if (new_value_date_time > maximum_datetime)
					{
						context.Logger.LogDebug("Cannot apply new value '" + new_value_date_time.ToString(date_format) + "', it is greater than the maximum value '" + search_variable.Maximum + "'");
						return;
					}
				}

				// For DateTime, the value is written back with the local offset, because parsing
				// converted it to local time.
				search_variable.Value = new_value_date_time.ToString(date_format);
				context.Logger.LogInformation("Variable '" + search_variable.Name + "' = '" + search_variable.Value + "'");

			}
		}

		/// <summary>
		/// Gets a value that is formatted according to the search variable's data type
		/// </summary>
		/// <param name="search_variable"></param>
		/// <returns></returns>
		public static string GetFormattedValue(this SearchVariable search_variable)
		{
			// Only DateTime values are converted: a value of 10:00:00+02:00 becomes 08:00:00Z,
			// while Date and all other types pass through as stored.
			if (search_variable.DataType == VariableDataTypes.DateTime)
			{
				var dt = DateTime.ParseExact(search_variable.Value, DATE_TIME_INPUT_FORMAT, CultureInfo.InvariantCulture);
				return dt.ToUniversalTime().ToString(DATE_TIME_OUTPUT_FORMAT);
			}
			else
			{
				return search_variable.Value;
			}
		}
	}

	#endregion
}
