using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>Enum values and their descriptions ([Description], else [EnumMember], else the name).</summary>
public static class EnumUtil
{
    public static string GetDescription(Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description
            ?? field?.GetCustomAttribute<EnumMemberAttribute>()?.Value
            ?? value.ToString();
    }

    public static IEnumerable<string> GetDescriptions<T>(T[] values) where T : Enum
    {
        return (values ?? new T[0]).Select(value => GetDescription(value));
    }

    /// <summary>The value whose description (or name) is the text, ignoring case; ArgumentException when none is.</summary>
    public static T GetValue<T>(string description) where T : Enum
    {
        foreach (T value in Enum.GetValues(typeof(T)))
        {
            if (string.Equals(GetDescription(value), description, StringComparison.CurrentCultureIgnoreCase)
                || string.Equals(value.ToString(), description, StringComparison.CurrentCultureIgnoreCase))
            {
                return value;
            }
        }
        throw new ArgumentException($"'{description}' is not a value of {typeof(T).Name}");
    }
}
