using System;
using System.Globalization;
using System.Linq;

namespace PriraTor.Connectors.Shared.Core
{
    /// <summary>
    /// Converts the text of upload fields and settings to typed values (current culture first).
    /// </summary>
    internal static class StringConverter
    {
        /// <summary>
        /// True for "true", "yes", "y", "t", "on" and "1", in any case and with outer spaces; false for
        /// anything else, null included.
        /// </summary>
        public static bool ConvertToBoolean(this string value)
        {
            switch (value?.Trim().ToLowerInvariant())
            {
                case "true":
                case "yes":
                case "y":
                case "t":
                case "on":
                case "1":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A date in the current culture, else in the invariant one; FormatException otherwise.
        /// </summary>
        public static DateTime ConvertToDate(this string value)
        {
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out var date)
                || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                return date;

            throw new FormatException($"'{value}' is not a valid date");
        }

        /// <summary>
        /// The time of day of a time or date-time text, e.g. "14:30" or "2:30 PM".
        /// </summary>
        public static TimeSpan ConvertToTime(this string value)
        {
            return ConvertToDate(value).TimeOfDay;
        }

        public static decimal ConvertToDecimal(this string value)
        {
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Like ConvertToDecimal, but any currency sign is ignored and accounting negatives "(5.00)" are allowed.
        /// </summary>
        public static decimal ConvertToCurrency(this string value)
        {
            var amount = new string(value.Where(c => char.GetUnicodeCategory(c) != UnicodeCategory.CurrencySymbol).ToArray());
            return decimal.Parse(amount, NumberStyles.Currency, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A whole number; thousands separators and a zero fraction ("1,000.00") are allowed.
        /// </summary>
        public static int ConvertToInteger(this string value)
        {
            return int.Parse(value, NumberStyles.Number, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// As ConvertToInteger, but text that is no whole number gives default_value instead of throwing.
        /// </summary>
        public static int ForceConvertToInteger(this string value, int default_value = 0)
        {
            return int.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out var result) ? result : default_value;
        }
    }
}
