namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	using System.IO;

	/// <summary>
	/// The TwoCharDelimiterMatcher.
	/// </summary>
	/// <seealso cref="PriraTor.Connectors.Shared.Core.Csv.Delimiters.IDelimiterMatcher" />
	internal class TwoCharDelimiterMatcher : IDelimiterMatcher
	{
		/// <summary>
		/// The first delimiter code.
		/// </summary>
		private readonly int _firstDelimiterCode;

		/// <summary>
		/// The second delimiter code.
		/// </summary>
		private readonly int _secondDelimiterCode;

		/// <summary>
		/// The text reader.
		/// </summary>
		private readonly TextReader _textReader;

		/// <summary>
		/// Initializes a new instance of the <see cref="TwoCharDelimiterMatcher" /> class.
		/// </summary>
		/// <param name="delimiter">The delimiter.</param>
		/// <param name="text_reader">The text_reader.</param>
		public TwoCharDelimiterMatcher(string delimiter, TextReader text_reader)
		{
			_firstDelimiterCode = delimiter[0];
			_secondDelimiterCode = delimiter[1];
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
			if (letter_code == _firstDelimiterCode)
			{
				// A lone first char without the second is kept in the field as ordinary data.
				if (_textReader.Peek() == _secondDelimiterCode)
				{
					// Consuming the second char here stops the parser from reading it as field
					// data.
					_textReader.Read(); // discard the peeked character
					return true;
				}
			}

			return false;
		}
	}
}
