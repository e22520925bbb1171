/*
 * Reports a delimiter when the character code equals the one given, and consumes nothing further.
 */
namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    internal class SingleDelimiterMatcher : IDelimiterMatcher
    {
        private readonly int _delimiterCode;

        public SingleDelimiterMatcher(char delimiter)
        {
            _delimiterCode = (int)delimiter;
        }

        public bool IsMatch(int letter_code)
        {
            return letter_code == _delimiterCode;
        }
    }
}
