using System.Threading;

namespace PriraTor.Integrations.Connectors.Client;

/// <summary>
/// Shows the wait dialog given a cancellation source and a separate abort token.
/// </summary>
public interface IWaitDialogService
{
    // Shows the dialog, pass the handle to the parent window for owner behaviour (optional)
    bool? ShowDialog(
        CancellationTokenSource cancellation_token_source,
        CancellationToken abort_token,
        nint? owner_handle = null);
}
