/*
 * Matches a two-character delimiter by peeking at the character after the first.
 */
using System.IO;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    internal class TwoCharDelimiterMatcher : IDelimiterMatcher
    {
        private readonly int _firstDelimiterCode;
        private readonly int _secondDelimiterCode;
        private readonly TextReader _textReader;

        public TwoCharDelimiterMatcher(string delimiter, TextReader text_reader)
        {
            _firstDelimiterCode = delimiter[0];
            _secondDelimiterCode = delimiter[1];
            _textReader = text_reader;
        }

        public bool IsMatch(int letter_code)
        {
            // The second character is read only on a full match; for "::" against ":a", the colon
            // stays data and 'a' is left unread.
            if (letter_code == _firstDelimiterCode && _textReader.Peek() == _secondDelimiterCode)
            {
                _textReader.Read();
                return true;
            }

            return false;
        }
    }
}
