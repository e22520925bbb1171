using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>Null-safe string and sequence helpers.</summary>
public static class ExtensionMethods
{
    public static string NonNull(this string text)
    {
        return text ?? "";
    }

    /// <summary>The items without null ones; an empty array for null.</summary>
    public static T[] NonNull<T>(this T[] items)
    {
        return items == null ? new T[0] : items.Where(item => item != null).ToArray();
    }

    /// <summary>The items without null ones; empty for null.</summary>
    public static IEnumerable<T> NonNull<T>(this IEnumerable<T> items)
    {
        return items == null ? Enumerable.Empty<T>() : items.Where(item => item != null);
    }

    public static IEnumerable<string> Trim(this IEnumerable<string> values)
    {
        return values.NonNull().Select(value => value.Trim());
    }

    public static IEnumerable<string> RemoveEmptyValues(this IEnumerable<string> values)
    {
        return values.NonNull().Where(value => value.Length > 0);
    }

    public static object GetPropertyValue(this object input_object, string property_path, params char[] separators)
    {
        return CommonFunctions.GetPropertyValue(input_object, property_path, separators);
    }

    /// <summary>Each value in quotes, quotes inside it doubled: a "b" becomes "a ""b""".</summary>
    public static IEnumerable<string> QuoteValues(this IEnumerable<string> values, string quote)
    {
        return values.Select(value => quote + (value ?? "").Replace(quote, quote + quote) + quote);
    }

    /// <summary>
    /// Splits text at the delimiter, except inside quotes (as QuoteValues writes them); remove_quotes takes
    /// the quotes off each part; at most max_count parts (-1: no limit), the last one holding the rest.
    /// </summary>
    public static string[] SplitExtended(this string text, string delimiter, bool remove_quotes, int max_count, StringComparison comparison)
    {
        var parts = new List<string>();
        if (string.IsNullOrEmpty(text))
        {
            return parts.ToArray();
        }
        var part = new StringBuilder();
        var quoted = false;
        for (var i = 0; i < text.Length; i++)
        {
            if (text[i] == '"')
            {
                if (quoted && i + 1 < text.Length && text[i + 1] == '"')
                {
                    part.Append(remove_quotes ? "\"" : "\"\"");
                    i++;
                    continue;
                }
                quoted = !quoted;
                if (!remove_quotes)
                {
                    part.Append('"');
                }
            }
            else if (!quoted && (max_count < 0 || parts.Count < max_count - 1) && string.Compare(text, i, delimiter, 0, delimiter.Length, comparison) == 0)
            {
                parts.Add(part.ToString());
                part.Clear();
                i += delimiter.Length - 1;
            }
            else
            {
                part.Append(text[i]);
            }
        }
        parts.Add(part.ToString());
        return parts.ToArray();
    }
}
