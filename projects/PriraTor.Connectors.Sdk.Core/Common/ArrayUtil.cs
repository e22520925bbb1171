/*
 * Static helpers for arrays and collections that treat null input as empty, or pass it through
 * unchanged. Append grows an array by one element on each call, and ReplaceAcrossArray works on a
 * copy, using the private Replace on each string in its range.
 */
using System;
using System.Collections;
using System.Linq;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>Array helpers that treat a null array as empty.</summary>
public static class ArrayUtil
{
    public static int Length(ICollection items)
    {
        return items?.Count ?? 0;
    }

    public static bool Contains(string[] array, string value)
    {
        // The default comparison is current culture, ignoring case.
        return Contains(array, value, StringComparison.CurrentCultureIgnoreCase);
    }

    public static bool Contains(string[] array, string value, StringComparison comparison)
    {
        return array != null && array.Any(item => string.Equals(item, value, comparison));
    }

    public static void Append<T>(ref T[] array, T new_value)
    {
        array ??= new T[0];
        // Array.Resize allocates a new array and copies into it; the caller's variable is replaced
        // through ref, so every call costs a full copy.
        Array.Resize(ref array, array.Length + 1);
        array[array.Length - 1] = new_value;
    }

    /// <summary>Parses comma separated integers ("100,200,50"); text that is not a number is skipped.</summary>
    public static int[] SplitLongArray(string text)
    {
        // For example, "100, x,200,,50" gives [100,200,50]: Trim allows spaces around a number,
        // and numbers outside the int range fail TryParse and are skipped too.
        return (text ?? "")
            .Split(',')
            .Select(item => int.TryParse(item.Trim(), out var value) ? (int?)value : null)
            .Where(value => value.HasValue)
            .Select(value => value.Value)
            .ToArray();
    }

    /// <summary>
    /// Replaces old_value with new_value in the items from start_index on, count items long (-1: from the
    /// first item, to the last); null stays null.
    /// </summary>
    public static string[] ReplaceAcrossArray(string[] array, string old_value, string new_value, int start_index, int count, StringComparison comparison)
    {
        if (array == null)
        {
            return null;
        }
        var first = start_index < 0 ? 0 : start_index;
        // With 5 items, start 1 and count 2, items 1 and 2 are changed; a count of -1 runs to the
        // end, and a start past the end changes nothing.
        var last = count < 0 ? array.Length : Math.Min(array.Length, first + count);
        var result = (string[])array.Clone();
        for (var i = first; i < last; i++)
        {
            result[i] = Replace(result[i], old_value, new_value, comparison);
        }
        return result;
    }

    static string Replace(string text, string old_value, string new_value, StringComparison comparison)
    {
        // An empty old_value would match at every position and never stop the loop, so the text is
        // returned unchanged.
        if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(old_value))
        {
            return text;
        }
        var index = text.IndexOf(old_value, comparison);
        while (index >= 0)
        {
            text = text.Substring(0, index) + new_value + text.Substring(index + old_value.Length);
            // The search resumes after the inserted text, so with a new value that contains the
            // old one, "a" to "aa" turns "aba" into "aabaa" without looping; a null new_value
            // removes each match.
            index = text.IndexOf(old_value, index + (new_value ?? "").Length, comparison);
        }
        return text;
    }
}
