/*
 * Takes up to length characters from startIndex, stopping early at the string's end, and returns
 * an empty string for null input.
 */
namespace PriraTor.ExtensionMethods
{
    public static class StringExtensions
    {
        // Robust substring
        public static string SubstringEx(this string str, int startIndex, int length)
        {
            if (str == null) return "";
            if (str.Length > (length + startIndex)) return str.Substring(startIndex, length);
            return str.Substring(startIndex);
        }
    }
}
