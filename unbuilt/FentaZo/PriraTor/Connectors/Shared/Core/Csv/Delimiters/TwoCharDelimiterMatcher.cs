/*
 * Detects a two-character column separator by checking the current character and peeking at the
 * next one.
 */
using System.IO;

namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	class TwoCharDelimiterMatcher : IDelimiterMatcher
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
			// if a delimiter has been reached
			if(letter_code == _firstDelimiterCode && _textReader.Peek() == _secondDelimiterCode)
			{
				// Remove the delimiter from the text reader
				_textReader.Read();
				// Reading the second character here keeps it out of the next field.
				return true;
			}

			// On no match nothing is read, so the peeked character is handled normally on the next
			// read.
			return false;
		}
	}
}
