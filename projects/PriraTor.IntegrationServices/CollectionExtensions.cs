/*
 * Extension helpers that turn null collections into empty ones, take a minimum with a fallback for
 * empty input, and clone every element of a sequence.
 */
using System.Diagnostics.CodeAnalysis;

namespace PriraTor.IntegrationServices;

internal static class CollectionExtensions
{
    internal static T[] NonNull<T>(this T[] collection)
        => collection ?? System.Array.Empty<T>();

    internal static IEnumerable<T> NonNull<T>(this IEnumerable<T> collection)
        => collection ?? new List<T>();

    internal static IList<T> NonNull<T>(this IList<T>? collection)
        => collection ?? new List<T>();

    internal static TSource MinOrDefault<TSource>(this IEnumerable<TSource> collection, TSource default_value)
    {
        // Empty input returns default_value instead of calling Min, which throws on an empty
        // sequence of value types.
        if (collection is not null && collection.Any())
        {
            return collection.Min();
        }

        return default_value;
    }

    internal static TResult MinOrDefault<TSource, TResult>(this IEnumerable<TSource> collection,
        Func<TSource, TResult> selector, TResult default_value)
    {
        if (collection is not null && collection.Any())
        {
            return collection.Min(selector);
        }

        return default_value;
    }

    [return: NotNullIfNotNull(nameof(collection))]
    internal static IEnumerable<T>? DeepCopy<T>(this IEnumerable<T> collection)
        where T : ICloneable
    {
        if (collection is null)
        {
            return null;
        }

        // Each Clone result is cast back to T, and ToList makes the copies right away rather than
        // on later enumeration.
        return collection.Select(item => (T)item.Clone()).ToList();
    }
}
