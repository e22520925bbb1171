using System.Linq;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	/// <summary>
	/// Needs a ReadAheadTextReader so that chars read while checking a partial match go back to the
	/// parser when the match fails.
	/// </summary>
	class MultiCharDelimiterMatcher: IDelimiterMatcher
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
			// if first code is a match, let's peek at the codes
			if(letter_code == _firstDelimiterCode)
			{
				for(int i = 0; i < _remainingDelimiterCodes.Length; ++i)
				{
					// On a mismatch the chars already read stay queued and are returned by the
					// next Read, so nothing is lost; chars still queued are compared first.
					if(_textReader.PeekAhead(i) == _remainingDelimiterCodes[i])
					{
						// Move on to the next code
						_textReader.ReadAhead(i);
					}
					else
					{
						return false;
					}
				}

				// Only a full match discards the queued chars, since they were part of the
				// delimiter.
				_textReader.CommitReadAheads();

				return true;
			}

			return false;
		}
	}
}
