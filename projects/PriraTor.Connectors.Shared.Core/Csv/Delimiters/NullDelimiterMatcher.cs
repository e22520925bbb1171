namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	/// <summary>
	/// The NullDelimiterMatcher.
	/// </summary>
	/// <seealso cref="PriraTor.Connectors.Shared.Core.Csv.Delimiters.IDelimiterMatcher" />
	internal class NullDelimiterMatcher : IDelimiterMatcher
	{
		/// <summary>
		/// Determines whether the specified letter code is a match for this delimiter.
		/// </summary>
		/// <param name="letter_code">The letter code.</param>
		/// <returns>
		///   <c>true</c> if the specified letter code is a match; otherwise, <c>false</c>.
		/// </returns>
		public bool IsMatch(int letter_code)
		{
			// Used for an empty delimiter: no character ever splits a field.
			return false;
		}
	}
}
