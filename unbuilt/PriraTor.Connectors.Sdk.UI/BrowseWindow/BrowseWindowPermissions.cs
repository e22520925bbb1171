/*
 * Holds three settable flags, each false until it is set.
 */
namespace PriraTor.Connectors.Sdk.UI.BrowseWindow
{
	public class BrowseWindowPermissions
	{
		public bool Delete { get; set; }
		public bool Rename { get; set; }
		public bool CreateFolder { get; set; }
	}
}
