/*
 * Gives sequences an extension that reports whether the sequence reference itself is non-null.
 */
namespace PriraTor.Collections;

public static class EnumerableExtensions
{
    public static bool IsNotNull<T>(this IEnumerable<T> items) => items != null;
}
