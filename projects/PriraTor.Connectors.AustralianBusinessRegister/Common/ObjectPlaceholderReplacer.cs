/*
 * Expands "{path}" placeholders in text with values read from an object through
 * ObjectPropertyInspector. Missing values become empty strings, and numbers and dates are
 * formatted with the invariant culture.
 */
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.AustralianBusinessRegister.Common
{
	public class ObjectPlaceholderReplacer
	{
		readonly ILogger _logger;

		/// <summary>
		/// Group 1 captures everything between a "{" and the next "}", so "{familyName}" yields
		/// familyName and "{a.b[0].c}" yields a.b[0].c. Empty braces "{}" are left as they are.
		/// </summary>
		readonly Regex _regex = new Regex( @"\{([^\}]+)\}", RegexOptions.IgnoreCase );

		public ObjectPlaceholderReplacer( ILogger logger )
		{
			_logger = logger;
		}

		/// <summary>
		/// Null input text is treated as empty, so the result is an empty string.
		/// </summary>
		public string ReplacePlaceholders( string input_text, object item ) => _regex.Replace( input_text ?? "", match => GetObjectPropertyValueAsString( item, match.Groups[1].Value ) );

		string GetObjectPropertyValueAsString( object item, string property_path )
		{
			try
			{
				_logger.LogDebugMessage( LogLevel.Details, $"Getting value for property '{property_path}'" );
				var value = ObjectPropertyInspector.GetPropertyValue( item, property_path );
				if ( value == null )
					return "";
				// Integers use the "#" format, which writes zero as an empty string, so 0 becomes
				// "" and 42 becomes "42".
				if ( value is bool b )
					return b ? "True" : "False";
				if ( value is ushort u2 )
					return u2.ToString( "#", CultureInfo.InvariantCulture );
				if ( value is short i2 )
					return i2.ToString( "#", CultureInfo.InvariantCulture );
				if ( value is int i4 )
					return i4.ToString( "#", CultureInfo.InvariantCulture );
				if ( value is uint u4 )
					return u4.ToString( "#", CultureInfo.InvariantCulture );
				if ( value is long i8 )
					return i8.ToString( "#", CultureInfo.InvariantCulture );
				if ( value is ulong u8 )
					return u8.ToString( "#", CultureInfo.InvariantCulture );
				// "0.##" rounds to at most two decimals and drops trailing zeros: 3.14159 gives
				// "3.14", 2.5 gives "2.5" and 0 gives "0".
				if ( value is float f4 )
					return f4.ToString( "0.##", CultureInfo.InvariantCulture );
				if ( value is decimal d16 )
					return d16.ToString( "0.##", CultureInfo.InvariantCulture );
				if ( value is double f8 )
					return f8.ToString( "0.##", CultureInfo.InvariantCulture );
				// Dates keep only the day part, so noon on 5 March 2020 becomes "2020-03-05".
				if ( value is DateTime dt )
					return dt.ToString( "yyyy'-'MM'-'dd", CultureInfo.InvariantCulture );
				if ( value is string s )
					return s;
				return value.ToString();
			}
			catch ( Exception ex )
			{
				// Errors are logged and yield null for this placeholder instead of being thrown.
				_logger.LogException( LogLevel.ErrorsAndWarnings, ex, false );
				return null;
			}
		}
	}
}
