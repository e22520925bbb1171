using System;
using System.ComponentModel;
using System.Globalization;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Extensions;

/// <summary>A setting's value read as a typed value, with a fallback when it is empty or not of the type.</summary>
public static class SettingExtensions
{
    public static int ValueAsInt32(this ISettingValue setting, int default_value = 0)
    {
        return int.TryParse(setting?.Value?.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out var value) ? value : default_value;
    }

    /// <summary>True for a value starting with T, Y or 1; default_value when the value is empty.</summary>
    public static bool ValueAsBoolean(this ISettingValue setting, bool default_value = false)
    {
        return string.IsNullOrWhiteSpace(setting?.Value) ? default_value : setting.Value.ConvertToBoolean();
    }

    public static string ValueAsString(this ISettingValue setting)
    {
        return setting?.Value ?? "";
    }

    /// <summary>The value converted to T; default(T) when it is empty or not a T.</summary>
    public static T ValueAs<T>(this ISettingValue setting)
    {
        var text = setting?.Value?.Trim();
        if (string.IsNullOrEmpty(text))
        {
            return default;
        }
        try
        {
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.CurrentCulture, text);
        }
        catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException)
        {
            return default;
        }
    }
}
