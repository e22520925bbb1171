/*
 * Turns empty strings into null, keeping every other value, whitespace included.
 */
namespace PriraTor.Connectors.iManageWork.Extensions;

public static class StringExtensions
{
    public static string NullIfEmpty(this string value) => string.IsNullOrEmpty(value) ? null : value;
}
