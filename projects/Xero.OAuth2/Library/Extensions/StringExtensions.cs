/*
 * Turns a null or empty string into null so that callers can treat both cases alike.
 */
namespace PriraTor.Connectors.Xero.Library.Extensions
{
    internal static class StringExtensions
    {
        public static string NullIfEmpty(this string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }
    }
}
