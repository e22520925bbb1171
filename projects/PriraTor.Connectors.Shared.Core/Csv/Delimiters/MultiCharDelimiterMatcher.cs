namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	using System.Linq;

	/// <summary>
	/// The MultiCharDelimiterMatcher class.
	/// </summary>
	/// <seealso cref="PriraTor.Connectors.Shared.Core.Csv.Delimiters.IDelimiterMatcher" />
	internal class MultiCharDelimiterMatcher : IDelimiterMatcher
	{
		/// <summary>
		/// The first delimiter code.
		/// </summary>
		private readonly int _firstDelimiterCode;

		/// <summary>
		/// The remaining delimiter codes.
		/// </summary>
		private readonly int[] _remainingDelimiterCodes;

		/// <summary>
		/// The text reader.
		/// </summary>
		private readonly ReadAheadTextReader _textReader;

		/// <summary>
		/// Initializes a new instance of the <see cref="MultiCharDelimiterMatcher" /> class.
		/// </summary>
		/// <param name="delimiter">The delimiter.</param>
		/// <param name="text_reader">The text_reader.</param>
		public MultiCharDelimiterMatcher(string delimiter, ReadAheadTextReader text_reader)
		{
			_firstDelimiterCode = delimiter[0];
			_remainingDelimiterCodes = delimiter.Skip(1)
				.Select(c => (int)c)
				.ToArray();
			_textReader = text_reader;
		}

		/// <summary>
		/// Determines whether the specified letter code is a match for this delimiter.
		/// </summary>
		/// <param name="letter_code">The letter code.</param>
		/// <returns>
		///   <c>true</c> if the specified letter code is a match; otherwise, <c>false</c>.
		/// </returns>
		public bool IsMatch(int letter_code)
		{
			// Each later delimiter char is consumed as it matches; on a partial match those chars
			// stay queued and are returned by Read, so they are not lost.
			if (letter_code == _firstDelimiterCode)
			{
				var peakIsMatch = true;
				for (var i = 0; i < _remainingDelimiterCodes.Length; i++)
				{
					// Chars still queued from an earlier partial match are compared first, in
					// order, before the inner reader.
					if (_textReader.PeekAhead(i) == _remainingDelimiterCodes[i])
						_textReader.ReadAhead(i);
					else
					{
						peakIsMatch = false;
						break;
					}
				}

				if (peakIsMatch)
				{
					// Clearing the queue drops the matched chars, so the whole delimiter is
					// consumed.
					_textReader.CommitReadAheads();
					return true;
				}
			}

			return false;
		}
	}
}
