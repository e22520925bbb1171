/*
 * A named search variable that can be data-contract serialised, whose string value can be shifted
 * by a before-search or after-search modifier. ApplyModifier picks the modifier for the given
 * phase and acts only on Date and DateTime types. It parses the value, adds or subtracts the
 * modifier's days, hours and minutes, and writes the result back in the type's format unless it
 * falls outside the optional minimum or maximum. Clone gives a memberwise copy, so a caller can
 * change the copy's Value without touching the original.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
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

        /// <summary>
        /// Date values use year-month-day, and date-time values add the time and a UTC offset. The
        /// same format parses and writes Value, Minimum and Maximum.
        /// </summary>
        private const string DATE_FORMAT = "yyyy-MM-dd";
        private const string DATE_TIME_FORMAT = "yyyy-MM-ddTHH:mm:sszzz";

        /// <summary>
        /// Any type other than BeforeSearch or AfterSearch does nothing.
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
            // unchanged.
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
            // Needs a leading sign and then optional parts in day, hour, minute order; it is
            // anchored only at the start, so trailing text is ignored. E.g. '-1D12H' subtracts one
            // day and twelve hours, '+5' matches with a zero timespan, and '1D' without a sign
            // does not match.
            Match match = Regex.Match(modifier, "^(?<sign>[+-])((?<days>\\d+)D)?((?<hours>\\d+)H)?((?<minutes>\\d+)M)?");
            if (match.Success)
            {
                string sign = match.Groups["sign"].Value;

                TimeSpan timespan = TimeSpan.Zero;
                if (match.Groups["days"].Success)
                {
                    var days = int.Parse(match.Groups["days"].Value);
                    timespan = timespan.Add(TimeSpan.FromDays(days));
                }
                if (match.Groups["hours"].Success)
                {
                    var hours = int.Parse(match.Groups["hours"].Value);
                    timespan = timespan.Add(TimeSpan.FromHours(hours));
                }
                if (match.Groups["minutes"].Success)
                {
                    var minutes = int.Parse(match.Groups["minutes"].Value);
                    timespan = timespan.Add(TimeSpan.FromMinutes(minutes));
                }

                // Value must match the format exactly or ParseExact throws FormatException, and
                // Value stays unchanged.
                DateTime date_value = DateTime.ParseExact(Value, date_format, CultureInfo.InvariantCulture);

                switch (sign)
                {
                    case "+":
                        context.Logger.LogDebug($"Adding timespan '{timespan}' to variable '{Name}'");
                        date_value = date_value.Add(timespan);
                        break;
                    case "-":
                        context.Logger.LogDebug($"Subtracting timespan '{timespan}' to variable '{Name}'");
                        date_value = date_value.Subtract(timespan);
                        break;
                }

                // check the new value meets the minimum and maximum values for this search variable
                if (!string.IsNullOrEmpty(Minimum))
                {
                    // Bounds are passed through the context's placeholder replacement before being
                    // parsed with the same format.
                    string evaluated_min = context.ReplacePlaceholders(Minimum ?? string.Empty);
                    var minimum = DateTime.ParseExact(evaluated_min, date_format, CultureInfo.InvariantCulture);
                    if (date_value < minimum)
                    {
                        context.Logger.LogDebug("Cannot apply new value '" + date_value.ToString(date_format) + "', it is less than the minimum value '" + Minimum + "'");
                        // An out-of-range result keeps the old Value instead of clamping it to the
                        // bound.
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(Maximum))
                {
                    string evaluated_max = context.ReplacePlaceholders(Maximum ?? string.Empty);
                    var maximum = DateTime.ParseExact(evaluated_max, date_format, CultureInfo.InvariantCulture);
                    if (date_value > maximum)
                    {
                        context.Logger.LogDebug("Cannot apply new value '" + date_value.ToString(date_format) + "', it is greater than the maximum value '" + Maximum + "'");
                        return;
                    }
                }

                // Written back only after both bound checks pass.
                Value = date_value.ToString(date_format);
                context.Logger.LogInformation("Variable '" + Name + "' = '" + Value + "'");
            }
        }

        public SearchVariable Clone()
        {
            return (SearchVariable) this.MemberwiseClone();
        }
    }
}
