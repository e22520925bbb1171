namespace PriraTor.Collections.Extensions;

public static class CollectionExtensions
{
    /// <summary>
    /// True when both lists hold equal items in the same order; a null list counts as empty.
    /// </summary>
    public static bool IsExactlyEqualToTreatingNullAsEmpty<T>(this IList<T> items, IList<T> other_items)
    {
        return (items ?? Array.Empty<T>()).SequenceEqual(other_items ?? Array.Empty<T>());
    }

    /// <summary>
    /// True when both dictionaries hold the same keys with equal values; a null dictionary counts as empty.
    /// </summary>
    public static bool IsExactlyEqualToTreatingNullAsEmpty<TKey, TValue>(this IDictionary<TKey, TValue> items, IDictionary<TKey, TValue> other_items)
    {
        var count = items?.Count ?? 0;
        if (count != (other_items?.Count ?? 0))
            return false;
        if (count == 0)
            return true;

        var comparer = EqualityComparer<TValue>.Default;
        return items.All(item => other_items.TryGetValue(item.Key, out var other_value) && comparer.Equals(item.Value, other_value));
    }

    /// <summary>Each text with the quote before and after it.</summary>
    public static IEnumerable<string> SurroundWithQuotes(this IEnumerable<string> items, string quote)
    {
        return items.Select(item => quote + item + quote);
    }

    /// <summary>The items that are not null.</summary>
    public static IEnumerable<T> ExceptNulls<T>(this IEnumerable<T> items)
        where T : class
    {
        return items?.Where(item => item != null) ?? Enumerable.Empty<T>();
    }
}
