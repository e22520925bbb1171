using System;

namespace PriraTor.WebApps.SDK.Pages.Forms;

/// <summary>
/// Result of creating a saved form; its values are set only within this assembly, from the
/// service's response.
/// </summary>
public class SavedForm
{
    /// <summary>
    /// The ID of the saved form
    /// </summary>
    public Guid Id { get; internal set; }
    
    /// <summary>
    /// The ID of the forms page for which the saved form was created
    /// </summary>
    public string PageId { get; internal set; }
    
    /// <summary>
    /// The authentication token for the saved form
    /// </summary>
    public string Token { get; internal set; }
}
