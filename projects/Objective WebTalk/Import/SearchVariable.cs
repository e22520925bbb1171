/*
 * Describes one search variable, with its current value and optional date bounds, and shifts that
 * value by a relative modifier before or after a search. ApplyModifier picks the modifier for the
 * phase. ApplyModifierToValue passes it on only for Date and DateTime variables, together with the
 * matching format. ApplyDateModifier parses the offset, applies it and writes the result back to
 * Value only if it stays within the bounds. Clone gives a copy whose value can be shifted without
 * touching the original.
 */
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Globalization;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    [DataContract]
    public class SearchVariable
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ValueTypes ValueType { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string Minimum { get; set; }

        [DataMember]
        public string Maximum { get; set; }

        [DataMember]
        public string BeforeSearchModifier { get; set; }

        [DataMember]
        public string AfterSearchModifier { get; set; }

        [DataMember]
        public bool SaveOnCompletion { get; set; }

        private const string DATE_FORMAT = "yyyy-MM-dd";
        private const string DATE_TIME_FORMAT = "yyyy-MM-ddTHH:mm:sszzz";

        /// <summary>
        /// Any other ModifierTypes value leaves the variable unchanged.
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

        private void ApplyModifierToValue(IContext context, string modifier)
        {
            // An empty modifier, or a value type other than Date or DateTime, leaves Value
            // untouched.
            if (!string.IsNullOrEmpty(modifier))
            {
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
            // The modifier needs a leading sign, then optional day, hour and minute parts in that
            // order. For example, "-2D6H" gives a span of two days and six hours to subtract. The
            // match is anchored only at the start, so trailing text is ignored and a modifier
            // without a sign does nothing. A bare "+" matches with a zero span and just rewrites
            // Value in the same format.
            Match match = Regex.Match(modifier, @"^(?<sign>[+-])((?<days>\d+)D)?((?<hours>\d+)H)?((?<minutes>\d+)M)?");

            if (match.Success)
            {
                string sign = match.Groups["sign"].Value;
                TimeSpan time_span = new TimeSpan();

                if (match.Groups["days"].Success)
                {
                    // int.Parse throws when a digit run is too large for an int.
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

                // Value must already be in the exact format, or ParseExact throws. For a Date
                // variable the parsed time is midnight and the result is written back as a date
                // only, so "+1D12H" moves the value forward by one day. For a DateTime value with
                // an offset, ParseExact converts to local time, so the written value carries the
                // local offset.
                DateTime date_time = DateTime.ParseExact(Value, date_format, CultureInfo.InvariantCulture);

                switch (sign)
                {
                    case "+":
                        context.Logger.LogDebug($"Adding timespan '{time_span}' to variable '{Name}'");
                        date_time = date_time.Add(time_span);
                        break;
                    case "-":
                        context.Logger.LogDebug($"Subtracting timespan '{time_span}' to variable '{Name}'");
                        date_time = date_time.Subtract(time_span);
                        break;
                }

                // Bounds may contain placeholders, which the context expands first, and must then
                // match the same format. A value equal to a bound passes. A result outside either
                // bound is discarded rather than clamped, leaving Value as it was.
                if(!string.IsNullOrEmpty(Minimum))
                {
                    DateTime minimum = DateTime.ParseExact(
                        context.ReplacePlaceholders(Minimum ?? string.Empty),
                        date_format,
                        CultureInfo.InvariantCulture);
                    if(date_time < minimum)
                    {
                        context.Logger.LogDebug($"Cannot apply new value '" + date_time.ToString(date_format) + "', it is less than the minimum value '" + Minimum + "'");
                        return;
                    }
                }

                if (!string.IsNullOrEmpty(Maximum))
                {
                    DateTime maximum = DateTime.ParseExact(
                        context.ReplacePlaceholders(Maximum ?? string.Empty),
                        date_format,
                        CultureInfo.InvariantCulture);
                    if (date_time > maximum)
                    {
                        context.Logger.LogDebug($"Cannot apply new value '" + date_time.ToString(date_format) + "', it is greater than the maximum value '" + Maximum + "'");
                        return;
                    }
                }

                // Only reached when the new value lies within both bounds, so a rejected modifier
                // never partly changes the variable.
                Value = date_time.ToString(date_format);
                context.Logger.LogInformation($"Variable '{Name}' = '{Value}'");
            }
        }

        public SearchVariable Clone()
        {
            // MemberwiseClone makes a shallow copy. Every member is a string, enum or bool, so
            // reassigning the clone's Value leaves the original unchanged.
            return (SearchVariable)MemberwiseClone();
        }
    }
}
