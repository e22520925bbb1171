using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI.Wpf;

namespace PriraTor.Integrations.UI
{
    public class WaitDialogService : IWaitDialogService
    {
        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;

        public WaitDialogService(ILogger logger, IWindowManager window_manager)
        {
            _logger = logger;
            _windowManager = window_manager;
        }

        public bool? ShowDialog(CancellationTokenSource cancellation_token_source, CancellationToken abort_token,
            WindowPosition? position = null, IntPtr? owner_handle = null)
        {
            var wait_dialog = new WaitDialog(_logger, cancellation_token_source);

            // The callback may run on whichever thread cancels abort_token, which is why closing
            // goes through SafeClose. Closing this way gives a true result.
            abort_token.Register(() =>
            {
                wait_dialog.SafeClose();
            });

            var ret = _windowManager.ShowDialog(wait_dialog, position, owner_handle);
            
            try
            {
                // False comes from the Cancel button and null from closing the window some other
                // way. The checks skip cancelling when the abort token or the Cancel button has
                // already done it.
                if (ret == null || ret == false)
                {
                    if (!abort_token.IsCancellationRequested && !cancellation_token_source.IsCancellationRequested)
                    {
                        _logger.LogInformation("Requesting cancel");
                        cancellation_token_source.Cancel();
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // Don't care
            }

            return ret;
        }
    }
}
