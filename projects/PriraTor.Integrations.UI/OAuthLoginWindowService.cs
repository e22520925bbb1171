/*
 * Shows the OAuth login window modally and returns its dialog result together with the URI it was
 * redirected to. The window does the browsing and redirect detection. This service only creates
 * it, shows it through the window manager and reads the result after it closes.
 */
using System;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI.Wpf;

namespace PriraTor.Integrations.UI
{
    public class OAuthLoginWindowService : IOAuthLoginWindowService
    {
        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;
        private readonly IWebView2EnvironmentFactory _webViewEnvironmentFactory;

        public OAuthLoginWindowService(ILogger logger, IWindowManager window_manager, IWebView2EnvironmentFactory web_view_environment_factory)
        {
            _logger = logger;
            _windowManager = window_manager;
            _webViewEnvironmentFactory = web_view_environment_factory;
        }

        public (bool?, Uri?) ShowWindow(Uri authorization_uri, Uri redirect_uri, WindowPosition? position = null, IntPtr? owner_handle = null)
        {
            var window = new OAuthLoginWindow(_logger, _webViewEnvironmentFactory, authorization_uri, redirect_uri);
            
            var dialog_result = _windowManager.ShowDialog(window, position, owner_handle);

            // RedirectedToUri is set only when a navigation matched redirect_uri, at which point
            // the window also closes with true; otherwise it is null.
            return (dialog_result, window.RedirectedToUri);
        }
   }
}
