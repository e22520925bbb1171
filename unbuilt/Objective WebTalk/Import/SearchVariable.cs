/*
 * Holds a named, serializable search value used to fill query placeholders, and shifts date or
 * date-time values by a signed day/hour/minute offset before and after a search. ApplyModifier
 * picks the before or after modifier string. Only Date and DateTime values change, and a shifted
 * value outside Minimum or Maximum is discarded, leaving Value as it was.
 */
#region Using

using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

#endregion

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
	[DataContract]
	public class SearchVariable
	{
		/// <summary>
		/// Value, Minimum and Maximum must parse exactly in the format matching ValueType. The
		/// date-time form carries a UTC offset such as "+02:00".
		/// </summary>
		private const string DATE_FORMAT = "yyyy-MM-dd";
		private const string DATE_TIME_FORMAT = "yyyy-MM-ddTHH:mm:sszzz";

		[DataMember]
		public string Name
		{
			get;
			set;
		}

		[DataMember]
		public ValueTypes ValueType
		{
			get;
			set;
		}

		[DataMember]
		public string Value
		{
			get;
			set;
		}

		/// <summary>
		/// Only applies to date and datetime value types
		/// </summary>
		[DataMember]
		public string Minimum
		{
			get;
			set;
		}

		/// <summary>
		/// Only applies to date and datetime value types
		/// </summary>
		[DataMember]
		public string Maximum
		{
			get;
			set;
		}

		[DataMember]
		public string BeforeSearchModifier
		{
			get;
			set;
		}

		[DataMember]
		public string AfterSearchModifier
		{
			get;
			set;
		}

		/// <summary>
		/// Save the value upon completion
		/// </summary>
		[DataMember]
		public bool SaveOnCompletion
		{
			get;
			set;
		}

		/// <summary>
		/// Other ModifierTypes values do nothing.
		/// </summary>
		public void ApplyModifier(IContext context, ModifierTypes type)
		{
			switch (type)
			{
				case ModifierTypes.BeforeSearch:

					ApplyModifierToValue(context, BeforeSearchModifier);

					break;

				case ModifierTypes.AfterSearch:

					ApplyModifierToValue(context, AfterSearchModifier);

					break;
			}
		}

		/// <param name="modifier">
		///     The requested modifier:
		///     sign + ('D' days)? + ('H' hours)? + ('M' minutes)?
		///     e.g. "+3M", "-5H", "+1D"
		/// </param>
		private void ApplyModifierToValue(IContext context, string modifier)
		{
			if (!string.IsNullOrEmpty(modifier))
			{
				// Value types other than Date and DateTime ignore modifiers.
				switch (ValueType)
				{
					case ValueTypes.Date:

						ApplyDateModifier(context, modifier, DATE_FORMAT);

						break;

					case ValueTypes.DateTime:

						ApplyDateModifier(context, modifier, DATE_TIME_FORMAT);

						break;
				}
			}
		}

		private void ApplyDateModifier(IContext context, string modifier, string date_format)
		{
			// The pattern is anchored only at the start, so trailing text is ignored, and units
			// must come in D, H, M order: "+2H1D" reads just the 2 hours. A bare "+" matches with
			// a zero span, which still reformats Value.
			var match = Regex.Match(modifier, @"^(?<sign>[+-])((?<days>\d+)D)?((?<hours>\d+)H)?((?<minutes>\d+)M)?");

			if (match.Success)
			{
				string sign = match.Groups["sign"].Value;

                TimeSpan time_span = new TimeSpan();

				if (match.Groups["days"].Success)
				{
					// int.Parse throws on digit runs beyond the int range.
					int days = int.Parse(match.Groups["days"].Value);

					time_span = time_span.Add(TimeSpan.FromDays(days));
				}

				if (match.Groups["hours"].Success)
				{
					int hours = int.Parse(match.Groups["hours"].Value);

					time_span = time_span.Add(TimeSpan.FromHours(hours));
				}

				if (match.Groups["minutes"].Success)
				{
					int minutes = int.Parse(match.Groups["minutes"].Value);

					time_span = time_span.Add(TimeSpan.FromMinutes(minutes));
				}

				// An unparsable Value throws out of ApplyModifier, and Value is left unchanged.
				var date_value = DateTime.ParseExact(Value, date_format, CultureInfo.InvariantCulture);

				switch (sign)
				{
					case "+":

						context.LogDebugMessage(LogLevel.TRACE, $"Adding timespan '{time_span}' to variable '{Name}'");

						// For example, "+1D12H" adds 36 hours. With the Date format the time part
						// is dropped when the value is written back, so the stored date moves by
						// one day.
						date_value = date_value.Add(time_span);

						break;

					case "-":

						context.LogDebugMessage(LogLevel.TRACE, $"Subtracting timespan '{time_span}' to variable '{Name}'");

						date_value = date_value.Subtract(time_span);

						break;
				}

				if (!string.IsNullOrEmpty(Minimum))
				{
					// Bounds may contain context placeholders, which are resolved before being
					// parsed with the same format.
					DateTime minimum_value = DateTime.ParseExact(context.ReplacePlaceholders(Minimum.NonNull()), date_format, CultureInfo.InvariantCulture);

					if (date_value < minimum_value)
					{
						context.LogDebugMessage(LogLevel.TRACE, $"Cannot apply new value '{date_value.ToString(date_format)}', it is less than the minimum value '{Minimum}'");

						return; // Do not update the value
					}
				}

				if (!string.IsNullOrEmpty(Maximum))
				{
					DateTime maximum_value = DateTime.ParseExact(context.ReplacePlaceholders(Maximum.NonNull()), date_format, CultureInfo.InvariantCulture);

					if (date_value > maximum_value)
					{
						context.LogDebugMessage(LogLevel.TRACE, $"Cannot apply new value '{date_value.ToString(date_format)}', it is greater than the maximum value '{Maximum}'");

						return; // Do not update the value
					}
				}

				// Reached only when the shifted value lies within both bounds, which are
				// inclusive.
				Value = date_value.ToString(date_format);

				context.LogDebugMessage(LogLevel.DEBUG, $"Variable '{Name}' = '{Value}'");
			}
		}

		public SearchVariable Clone()
		{
			// This is a shallow copy. Every member is a string, enum or bool, so setting Value on
			// the clone leaves this instance unchanged.
			return (SearchVariable)this.MemberwiseClone();
		}
	} // SearchVariable Class
} // PriraTor.Connectors.ObjectiveWebTalk.Import Namespace
