using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.AustralianBusinessRegister.Common
{
	static class ObjectPlaceholderReplacerExtensions
	{
		static readonly Regex _placeholders = new Regex( @"\{([^\}]+)\}" );

		/// <summary>
		/// Each {path} of the format with its value on the item, as ReplacePlaceholders writes it, keyed by path
		/// (e.g. "{ASICNumber}" gives ASICNumber = "120605389"); a path named twice is one entry.
		/// </summary>
		public static Dictionary<string, string> GenerateMatchesDictionary( this ObjectPlaceholderReplacer replacer, string format_text, object item )
		{
			var matches = new Dictionary<string, string>();
			foreach ( Match match in _placeholders.Matches( format_text ?? "" ) )
				matches[match.Groups[1].Value] = replacer.ReplacePlaceholders( match.Value, item );
			return matches;
		}
	}
}
