/*
 * Carries the chosen page moniker and browse window settings that DfaUpload uses.
 */
using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Ewa.Client.Actions;

internal record DfaUploadOptions
{
    public Ewa.Library.ItemMonikerString PageId { get; init; } 
    
    public IBrowseWindowSettings BrowseWindowSettings { get; init; }
}
