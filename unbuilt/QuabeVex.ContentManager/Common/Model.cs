/*
 * Small records that hold a name, a numeric URI or both, parsed from text that uses a delimiter
 * between the two parts.
 */
using System;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Common
{
	#region LocationReference

	/// <summary>
	/// Represents a basic Location reference with both the Name and Uri
	/// </summary>
	public record LocationReference(string Name, long? Uri)
	{
		/// <summary>
		/// Parse splits on this exact text, spaces included.
		/// </summary>
		private const string DELIMITER = " -lu ";

		/// <summary>
		/// "Finance -lu 42" gives ("Finance", 42), "42" gives (null, 42) and "Finance" gives
		/// ("Finance", null); text after the delimiter must be a long or ParseUri throws.
		/// </summary>
		public static LocationReference Parse(string input)
		{
			var parts = input.Split(new string[] { DELIMITER }, StringSplitOptions.None);

			// Input containing the delimiter twice splits into three parts, fails to parse as a
			// long, and falls through to be kept whole as a name.
			if (parts.Length == 2)
			{
				var location_name = parts[0];
				var location_uri = ParseUri(parts[1]);

				return new LocationReference(location_name, location_uri);
			}
			else if (long.TryParse(input, out var location_uri))
			{
				return new LocationReference(null, location_uri);
			}
			else
			{
				return new LocationReference(input, null);
			}
		}

		private static long ParseUri(string input)
		{
			if (long.TryParse(input, out var value))
			{
				return value;
			}

			throw new Exception($"Could not parse Location URI - '{input}'");
		}
	}

	#endregion

	#region ObjectReference

	/// <summary>
	/// Represents a basic object reference with both the Name and Uri
	/// </summary>
	public record ObjectReference(string Name, long? Uri)
	{
		private const string DELIMITER = " -uri ";

		/// <summary>
		/// Prefers the numeric URI whenever one is present, and falls back to the name only when
		/// Uri is null.
		/// </summary>
		public string GetUriOrName()
		{
			if (Uri.HasValue)
			{
				return Uri.Value.ToString();
			}
			else
			{
				return Name;
			}
		}
		/// <summary>
		/// Uses the same " -uri " delimiter that Parse splits on, so a reference with both name and
		/// URI round-trips.
		/// </summary>
		public string ToNameAndUriString() => $"{Name} -uri {Uri}";

		/// <summary>
		/// Same three-way rule as LocationReference.Parse, with " -uri " as the delimiter: "Report
		/// -uri 7" gives ("Report", 7), and "7" gives (null, 7).
		/// </summary>
		public static ObjectReference Parse(string input)
		{
			var parts = input.Split(new string[] { DELIMITER }, StringSplitOptions.None);

			if (parts.Length == 2)
			{
				var location_name = parts[0];
				var location_uri = ParseUri(parts[1]);

				return new ObjectReference(location_name, location_uri);
			}
			else if (long.TryParse(input, out var location_uri))
			{
				return new ObjectReference(null, location_uri);
			}
			else
			{
				return new ObjectReference(input, null);
			}
		}

		private static long ParseUri(string input)
		{
			if (long.TryParse(input, out var value))
			{
				return value;
			}

			throw new Exception($"Could not parse object uri - '{input}'");
		}
	}

	#endregion
}
