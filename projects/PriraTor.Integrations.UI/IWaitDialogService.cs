using System;
using System.Threading;

namespace PriraTor.Integrations.UI
{
    /// <summary>
    /// Shows a wait dialog while cancellable work runs: the abort token closes it, the user's cancel cancels the work.
    /// </summary>
    public interface IWaitDialogService
    {
        bool? ShowDialog(CancellationTokenSource cancellation_token_source, CancellationToken abort_token,
            PriraTor.Connectors.Sdk.UI.WindowPosition? position = null, IntPtr? owner_handle = null);
    }
}
