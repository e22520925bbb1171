/*
 * Formats one object into a display string and a hidden string, using two placeholder formats
 * through ObjectPlaceholderReplacer. Each AppendItem call adds exactly one entry to each list, so
 * entries at the same index describe the same item.
 */
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using System.Collections.Generic;

namespace PriraTor.Connectors.AustralianBusinessRegister.Common
{
	class FieldValuesAppender
	{
		readonly ILogger _logger;

		readonly ObjectPlaceholderReplacer _placeholderReplacer;

		public string DisplayValueFormat { get; }

		public string HiddenValueFormat { get; }

		public FieldValuesAppender( ILogger logger, string display_value_format, string hidden_value_format )
		{
			_logger = logger;
			_placeholderReplacer = new ObjectPlaceholderReplacer( logger );
			DisplayValueFormat = display_value_format;
			HiddenValueFormat = hidden_value_format;
		}

		public void AppendItem( object item, List<string> display_values, List<string> hidden_values )
		{
			display_values.Add( _placeholderReplacer.ReplacePlaceholders( DisplayValueFormat.NonNull(), item ) );
			hidden_values.Add( _placeholderReplacer.ReplacePlaceholders( HiddenValueFormat.NonNull(), item ) );
		}
	}
}
