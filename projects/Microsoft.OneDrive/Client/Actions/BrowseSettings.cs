/*
 * Holds the browse window options and the optional start folder read from field settings.
 */
using PriraTor.Integrations.UI.BrowseWindow;


namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
	internal record BrowseSettings
	{
		public IBrowseWindowSettings? BrowseWindowSettings { get; init; }

		public string? RootFolder { get; init; }
	}

}
