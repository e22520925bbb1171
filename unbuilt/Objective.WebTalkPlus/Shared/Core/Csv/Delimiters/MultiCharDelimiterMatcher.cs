/*
 * Matches a delimiter of three or more characters by peeking past its first character through a
 * ReadAheadTextReader.
 */
using System.Linq;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    internal class MultiCharDelimiterMatcher : IDelimiterMatcher
    {
        private readonly int _firstDelimiterCode;
        private readonly int[] _remainingDelimiterCodes;
        private readonly ReadAheadTextReader _textReader;

        public MultiCharDelimiterMatcher(string delimiter, ReadAheadTextReader text_reader)
        {
            _firstDelimiterCode = delimiter[0];
            _remainingDelimiterCodes = delimiter.Skip(1).Select(c => (int)c).ToArray();
            _textReader = text_reader;
        }

        public bool IsMatch(int letter_code)
        {
            // Each further character is peeked and buffered on a match, and the commit consumes
            // them only after all have matched. On a mismatch they stay buffered, so for "<|>"
            // against "<|x" the '|' comes back from the next Read as data.
            if (letter_code == _firstDelimiterCode)
            {
                for (var i = 0; i < _remainingDelimiterCodes.Length; i++)
                {
                    if (_textReader.PeekAhead(i) == _remainingDelimiterCodes[i])
                    {
                        _textReader.ReadAhead(i);
                    }
                    else
                    {
                        return false;
                    }
                }

                _textReader.CommitReadAheads();

                return true;
            }

            return false;
        }
    }
}
