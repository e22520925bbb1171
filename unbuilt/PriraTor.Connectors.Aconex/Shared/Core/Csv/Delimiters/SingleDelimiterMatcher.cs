/*
 * Matches a one-character delimiter by comparing character codes, and consumes nothing beyond the
 * current character.
 */
namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    internal class SingleDelimiterMatcher : IDelimiterMatcher
    {
        private readonly int _delimiterCode;

        public SingleDelimiterMatcher(char delimiter)
        {
            _delimiterCode = delimiter;
        }

        public bool IsMatch(int letterCode) => letterCode == _delimiterCode;
    }
}
