using System;
using System.Globalization;

namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// Reads field and parameter text as typed values; all but ForceConvertToInteger throw on text that is not
    /// the type.
    /// </summary>
    public static class StringConverter
    {
        /// <summary>
        /// True for text starting with T, Y or 1 ("True", "yes", "1"); false otherwise.
        /// </summary>
        public static bool ConvertToBoolean(this string text)
        {
            var value = (text ?? "").Trim();
            return value.Length > 0 && "TtYy1".IndexOf(value[0]) >= 0;
        }

        public static int ConvertToInteger(this string text)
        {
            return int.Parse(text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The integer, or default_value when the text is not one.
        /// </summary>
        public static int ForceConvertToInteger(this string text, int default_value)
        {
            return int.TryParse((text ?? "").Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out var value) ? value : default_value;
        }

        public static decimal ConvertToCurrency(this string text)
        {
            return decimal.Parse(text.Trim(), NumberStyles.Currency, CultureInfo.CurrentCulture);
        }

        public static DateTime ConvertToDate(this string text)
        {
            return DateTime.Parse(text.Trim(), CultureInfo.CurrentCulture);
        }
    }
}
