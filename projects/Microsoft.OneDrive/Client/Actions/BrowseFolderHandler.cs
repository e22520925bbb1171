/*
 * Supplies the item types, drives and folders, that the file-system browse window lists.
 */
using PriraTor.Connectors.Microsoft.OneDrive.UI;
using PriraTor.Integrations.UI.BrowseWindow;


namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
	internal class BrowseFolderHandler : IFileSystemBrowseHandler
	{
		public BrowseObjectDefinition[] ObjectDefinitions { get; } = {  BrowseTypes.DRIVE, BrowseTypes.FOLDER };
	}
}
