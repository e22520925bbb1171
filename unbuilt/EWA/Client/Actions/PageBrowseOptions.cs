/*
 * Holds the browse window settings that PageBrowse loads from field settings.
 */
using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Ewa.Client.Actions
{
    internal record PageBrowseOptions
    {

        public IBrowseWindowSettings BrowseWindowSettings { get; init; } = default!;

    }
}
