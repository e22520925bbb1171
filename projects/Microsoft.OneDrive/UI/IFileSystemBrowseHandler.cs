using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Microsoft.OneDrive.UI
{
    /// <summary>
    /// The kinds of item a field's browse window lets the user pick.
    /// </summary>
    internal interface IFileSystemBrowseHandler
    {
        BrowseObjectDefinition[] ObjectDefinitions { get; }
    }
}
