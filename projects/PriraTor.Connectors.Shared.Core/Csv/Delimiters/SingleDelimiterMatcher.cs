namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	/// <summary>
	/// The SingleDelimiterMatcher class.
	/// </summary>
	/// <seealso cref="PriraTor.Connectors.Shared.Core.Csv.Delimiters.IDelimiterMatcher" />
	internal class SingleDelimiterMatcher : IDelimiterMatcher
	{
		/// <summary>
		/// The delimiter code.
		/// </summary>
		private readonly int _delimiterCode;

		/// <summary>
		/// Initializes a new instance of the <see cref="SingleDelimiterMatcher" /> class.
		/// </summary>
		/// <param name="delimiter">The delimiter.</param>
		public SingleDelimiterMatcher(char delimiter)
		{
			// Compared as an int code so -1 from end of input never matches.
			_delimiterCode = (int)delimiter;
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
			return letter_code == _delimiterCode;
		}
	}
}
