using System;
using System.Globalization;

namespace PriraTor.Connectors.Sdk.Common;

public static class DateUtil
{
    /// <summary>A date as ISO 8601 text (yyyy-MM-ddTHH:mm:ss); text that is not a date is returned as given.</summary>
    public static string FormatDateTimeIso8601(string date_text)
    {
        return DateTime.TryParse(date_text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date)
            ? date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
            : date_text;
    }
}
