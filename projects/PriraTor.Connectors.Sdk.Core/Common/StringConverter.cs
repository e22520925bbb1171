using System;
using System.Globalization;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>Reads field and setting text as typed values; all but ForceConvertToInteger throw on text that is not the type.</summary>
public static class StringConverter
{
    /// <summary>True for text starting with T, Y or 1 ("True", "yes", "1"); false otherwise.</summary>
    public static bool ConvertToBoolean(this string value)
    {
        var text = (value ?? "").Trim();
        return text.Length > 0 && "TtYy1".IndexOf(text[0]) >= 0;
    }

    public static DateTime ConvertToDate(this string value)
    {
        return DateTime.Parse(value.Trim(), CultureInfo.CurrentCulture);
    }

    public static decimal ConvertToDecimal(this string value)
    {
        return decimal.Parse(value.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture);
    }

    public static decimal ConvertToCurrency(this string value)
    {
        return decimal.Parse(value.Trim(), NumberStyles.Currency, CultureInfo.CurrentCulture);
    }

    public static int ConvertToInteger(this string value)
    {
        return int.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture);
    }

    public static Guid ConvertToGuid(this string value)
    {
        return Guid.Parse(value.Trim());
    }

    /// <summary>The integer, or default_value when the text is not one.</summary>
    public static int ForceConvertToInteger(this string value, int default_value = 0)
    {
        return int.TryParse((value ?? "").Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out var result) ? result : default_value;
    }
}
