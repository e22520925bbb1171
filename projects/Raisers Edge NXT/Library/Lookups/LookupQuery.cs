/*
 * Carries one lookup request: the path parts to consume in order, plus the display and hidden
 * formats whose {Property} placeholders each matched object fills in.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	[Obfuscation(Exclude = true)]
	internal class LookupQuery
	{
		public LookupQuery(IEnumerable<string> query_parts, int max_items, string display_value_format, string hidden_value_format)
		{
			// Copied into a queue that providers dequeue from, so a request can be run only once.
			QueryParts = new Queue<string>(query_parts);
			MaxItems = max_items;
			DisplayValueFormat = display_value_format;
			HiddenValueFormat=hidden_value_format;
		}

		public Queue<string> QueryParts { get; }
		public int MaxItems { get; }
		public string DisplayValueFormat { get; }
		public string HiddenValueFormat { get; }
	}
}
