/*
 * Regex checks for identifier-shaped strings. Each pattern is any run of lowercase letters, then
 * one or two uppercase letters, then 1 to 30 digits. For example, 'cAB123' passes all three
 * checks. StartsWithAny drops the end anchor, so 'AB12/x' passes it but fails IsAny. IsCatalogue
 * needs exactly one leading 'c'.
 */
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    public static class ObjectIdentifiers
    {
        public static bool IsAny(string input)
        {
            return Regex.IsMatch(input, @"^[a-z]*[A-Z]{1,2}\d{1,30}$");
        }

        public static bool StartsWithAny(string input)
        {
            return Regex.IsMatch(input, @"^[a-z]*[A-Z]{1,2}\d{1,30}");
        }

        public static bool IsCatalogue(string input)
        {
            return Regex.IsMatch(input, @"^c[A-Z]{1,2}\d{1,30}$");
        }
    }
}
