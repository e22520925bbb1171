namespace PriraTor.Connectors.Sdk.UI;

/// <summary>
/// Where to position a dialog window on startup.
/// </summary>
/// <remarks>
/// Do not change from <c>Int32</c> because this is stored in JSON settings.
/// </remarks>
public enum WindowStartupLocation
{
    /// <summary>
    /// Use the manual position arguments to position the form window.
    /// </summary>
    Manual,

    /// <summary>
    /// Center the window on its owner.
    /// </summary>
    CenterOwner,

    /// <summary>
    /// Prefer center-screen to reduce chance of window being out-of-reach on user's desktop.
    /// </summary>
    CenterScreen,

    /// <summary>
    /// Following WPF naming convention to allow easy switch between WPF and WinForms.
    /// </summary>
    StaggeredParent,

    /// <summary>
    /// The British spellings the window manager uses.
    /// </summary>
    CentreParent = CenterOwner,
    CentreScreen = CenterScreen
}
