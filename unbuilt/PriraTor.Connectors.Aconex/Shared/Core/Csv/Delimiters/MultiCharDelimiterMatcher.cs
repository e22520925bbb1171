using System.Linq;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
    /// <summary>
    /// Matches delimiters longer than two characters by reading ahead. On a mismatch, the consumed
    /// characters stay queued in the reader and are read again as normal text.
    /// </summary>
    internal class MultiCharDelimiterMatcher : IDelimiterMatcher
    {
        private readonly ReadAheadTextReader _textReader;
        private readonly int[] _remainingDelimiterCodes;
        private readonly int _firstDelimiterCode;

        public MultiCharDelimiterMatcher(string delimiter, ReadAheadTextReader textReader)
        {
            _firstDelimiterCode = delimiter[0];
            _remainingDelimiterCodes = delimiter.Skip(1).Select(c => (int)c).ToArray();
            _textReader = textReader;
        }

        public bool IsMatch(int letterCode)
        {
            if (letterCode == _firstDelimiterCode)
            {
                for (var k = 0; k < _remainingDelimiterCodes.Length; k++)
                {
                    // Characters still queued are compared first; each confirmed character beyond
                    // them is taken from the underlying reader into the queue. It is not consumed
                    // from the parser's point of view until it is committed.
                    if (_textReader.PeekAhead(k) == _remainingDelimiterCodes[k])
                    {
                        _textReader.ReadAhead(k);
                    }
                    else
                    {
                        return false;
                    }
                }

                // Drops the queued characters, so the whole delimiter is consumed as one match.
                _textReader.CommitReadAheads();
                return true;
            }

            return false;
        }
    }
}
