/*
 * Extension that turns an empty string into null and leaves null and non-empty strings unchanged.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Extensions
{
    internal static class StringExtensions
    {
        public static string NullIfEmpty(this string input)
        {
            return string.IsNullOrEmpty(input) ? null : input;
        }
    }
}
