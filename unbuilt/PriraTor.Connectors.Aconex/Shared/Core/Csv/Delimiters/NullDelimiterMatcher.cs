/*
 * Matcher for an empty delimiter; it never matches, so rows are never split into fields.
 */
namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    internal class NullDelimiterMatcher : IDelimiterMatcher
    {
        public bool IsMatch(int letterCode) => false;
    }
}
