using PriraTor.Connectors.Shared.Core;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.SharePoint2013.Client.Utility
{
	public class FieldValueUtility
	{
		/// <summary>
		/// Returns the number within the field key.
		/// E.g. given a key of 'Cat[45]' a value of 45 would be returned.
		/// </summary>
		public static int NumberFromKey(string key)
		{
			// With no bracketed digits the match is empty; the result then depends on
			// ForceConvertToInteger with an empty string. Only the first [n] counts: 'A[3][7]'
			// gives 3.
			var regex_val = Regex.Match(key, @"\[\d+\]").Value;
			var regex_val_clean = regex_val.Trim(new []{'[', ']' });
			return StringConverter.ForceConvertToInteger(regex_val_clean);
		}

		/// <summary>
		/// Extracts the name portion from a key.
		/// E.g. given a key of 'Cat[45]' a value of Cat would be returned.
		/// </summary>
		public static string NameFromKey(string key)
		{
			// Takes leading letters and spaces only, so 'Cat[45]' gives 'Cat' and a key starting
			// with a digit or symbol gives an empty string.
			return Regex.Match(key, @"^[A-Z ]+", RegexOptions.IgnoreCase).Value;
		}
	}
}
