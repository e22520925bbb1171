using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
    // This class implements a type safe data structure encapsulating the settings used during job input 
    // processing.

    record RoutingImportDocumentsSettings
    {
        /// <summary>
        /// Loaded from the shared browse window settings.
        /// </summary>
        public IBrowseWindowSettings BrowseWindowSettings { get; init; }
        /// <summary>
        /// Null when no folder is set.
        /// </summary>
        public string ImportFolder { get; init; }
        /// <summary>
        /// Zero means no per-session limit.
        /// </summary>
        public int FileCountLimit { get; init; }
        /// <summary>
        /// Taken from the checkbox state.
        /// </summary>
        public bool DeleteOnDownload { get; init; }

    }
}
