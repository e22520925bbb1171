using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Box.Client.Actions
{
    /// <summary>
    /// The upload's settings: the folder browse window's kept state, and whether a missing sub folder is made.
    /// </summary>
    internal record DocumentUploadSettings
    {
        public IBrowseWindowSettings BrowseWindowSettings { get; init; }
        public bool CreateMissingFolders { get; init; }
    }
}
