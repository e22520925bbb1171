using System;

namespace PriraTor.Integrations.UI
{
    /// <summary>
    /// Shows the OAuth sign-in window; returns the dialog result and the redirect address the sign-in reached.
    /// </summary>
    public interface IOAuthLoginWindowService
    {
        (bool?, Uri?) ShowWindow(Uri authorization_uri, Uri redirect_uri, PriraTor.Connectors.Sdk.UI.WindowPosition? position = null, IntPtr? owner_handle = null);
    }
}
