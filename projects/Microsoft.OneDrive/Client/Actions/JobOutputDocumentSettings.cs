using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
    // This class implements a type safe data structure encapsulating the settings used during job output 
    // processing.

    record JobOutputDocumentSettings
    {
        /// <summary>
        /// Loaded from the shared browse window settings added in SettingDefinitions.
        /// </summary>
        public IBrowseWindowSettings BrowseWindowSettings { get; init; }
        /// <summary>
        /// Null when the user has not picked a folder, never an empty string.
        /// </summary>
        public string OutputFolder { get; init; }
    }
}
