/*
 * Treats one fixed character as the column separator and compares each character read against it.
 */
namespace PriraTor.Connectors.Shared.Core.Csv.Delimiters
{
	class SingleDelimiterMatcher : IDelimiterMatcher
	{
		private readonly int _delimiterCode;

		public SingleDelimiterMatcher(char delimiter)
		{
			_delimiterCode = delimiter;
		}

		public bool IsMatch(int letter_code) => letter_code == _delimiterCode;
	}
}
