namespace PriraTor.Integrations.Connectors.Client;

/// <summary>
/// Returns the dialog result together with a Uri.
/// </summary>
public interface IOAuthLoginWindowService
{
    // Shows the login window, pass the handle to the parent window for owner behaviour (optional)
    (bool?, Uri) ShowWindow(
        Uri authorization_uri,
        Uri redirect_uri,
        nint? owner_handle = null);
}
