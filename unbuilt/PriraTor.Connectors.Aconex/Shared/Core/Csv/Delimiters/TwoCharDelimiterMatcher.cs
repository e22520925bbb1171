/*
 * Matches a two-character delimiter by checking the next character with Peek and consuming it on a
 * match. With ||, the second bar in a||b is read away; in a|b the bar stays as data.
 */
using System.IO;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    internal class TwoCharDelimiterMatcher : IDelimiterMatcher
    {
        private readonly int _firstDelimiterCode;
        private readonly int _secondDelimiterCode;
        
        private readonly TextReader _textReader;

        public TwoCharDelimiterMatcher(string delimiter, TextReader textReader)
        {
            _firstDelimiterCode = delimiter[0];
            _secondDelimiterCode = delimiter[1];
            _textReader = textReader;
        }

        public bool IsMatch(int letterCode)
        {
            if (letterCode == _firstDelimiterCode && _textReader.Peek() == _secondDelimiterCode)
            {
                _textReader.Read();
                return true;
            }

            return false;
        }
    }
}
