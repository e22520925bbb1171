/*
 * Matches no character, so a line is never split into columns.
 */
namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	class NullDelimiterMatcher : IDelimiterMatcher
	{
		public bool IsMatch(int letter_code) => false;
	}
}
