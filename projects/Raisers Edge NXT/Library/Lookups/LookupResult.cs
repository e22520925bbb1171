/*
 * Holds the two formatted strings produced for one matched object.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	[Obfuscation(Exclude = true)]
	internal class LookupResult
	{
		public string DisplayValue { get; set; }
		public string HiddenValue { get; set; }
	}
}
