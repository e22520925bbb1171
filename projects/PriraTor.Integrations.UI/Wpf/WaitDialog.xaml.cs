/*
 * Modal wait window that shares a CancellationTokenSource with its caller. Its Cancel button
 * requests cancellation and closes the window with false. SafeClose can be called from any thread
 * and closes it with true through the dispatcher. WaitDialogService treats true as completion and
 * false or null as a reason to cancel.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.UI.Wpf
{
    /// <summary>
    /// Interaction logic for WaitDialog.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class WaitDialog : Window, IWaitDialog
    {
        private readonly ILogger _logger;
        private readonly CancellationTokenSource _cancellationTokenSource;

        public WaitDialog(ILogger logger, CancellationTokenSource cts)
        {
            _logger = logger;
            _cancellationTokenSource = cts;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _logger.LogInformation("Loading WaitDialog");
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Skips a second Cancel if the source has already been cancelled.
                if (!_cancellationTokenSource.IsCancellationRequested)
                {
                    _logger.LogInformation("Requesting cancel");
                    _cancellationTokenSource.Cancel();
                }
            }
            catch (ObjectDisposedException)
            {
                // Don't care.
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "{Exception}", ex.ToString());
            }
            finally
            {
                // Runs in finally so the dialog closes with false even when cancelling throws.
                DialogResult = false;
            }
        }
        
        public void SafeClose()
        {
            try
            {
                // Dispatcher.Invoke runs the assignment on the window's UI thread, because the
                // caller, such as a cancellation callback, may run on another thread. Any
                // exception, including one from setting DialogResult while the window is not
                // showing as a dialog, is logged rather than thrown.
                Dispatcher.Invoke(() => DialogResult = true);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "{Exception}", ex.ToString());
            }
        }
    }
}
