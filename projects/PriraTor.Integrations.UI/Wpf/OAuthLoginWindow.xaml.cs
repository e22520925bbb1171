/*
 * Hosts a WebView2 browser that opens the authorisation URI and inspects every navigation before
 * it starts. When a navigation targets the redirect URI, the window cancels it, keeps the full
 * target URI in RedirectedToUri and closes the dialog with true. Scheme, host, port and path must
 * match, ignoring case; query and fragment are ignored. On load, the browser environment comes
 * from the injected factory before Source is set. On closing, the profile's browsing data is
 * cleared.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;

namespace PriraTor.Integrations.UI.Wpf
{
    /// <summary>
    /// Interaction logic for OAuthLoginWindow.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class OAuthLoginWindow : Window
    {
        private readonly IWebView2EnvironmentFactory _webView2EnvironmentFactory;

        public ILogger Logger { get; }
        public Uri AuthorisationUri { get; }
        public Uri RedirectUri { get; }
        
        /// <summary>
        /// Read by the caller after the dialog closes; stays null unless a navigation matched
        /// RedirectUri.
        /// </summary>
        public Uri? RedirectedToUri { get; private set; }

        public OAuthLoginWindow(ILogger logger, IWebView2EnvironmentFactory web_view_environment_factory, Uri authorisation_uri, Uri redirect_uri)
        {
            Logger = logger;
            _webView2EnvironmentFactory = web_view_environment_factory;
            AuthorisationUri = authorisation_uri;
            RedirectUri = redirect_uri;
            
            InitializeComponent();
        }

        private void WebBrowser_CoreWebView2InitializationCompleted(object? sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                Logger.LogDebug("WebView2 control initialised");
            }
            else
            {
                Logger.LogWarning(e.InitializationException, "{InitializationException}", e.InitializationException.ToString());
            }
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Cleared on each load so a stale value cannot survive a reshow.
            RedirectedToUri = null;
            
            // The core must be initialised with the factory's environment before Source is set;
            // setting Source first would make WebView2 initialise itself with a default
            // environment.
            var environment = await _webView2EnvironmentFactory.CreateAsync();
            await WebBrowser.EnsureCoreWebView2Async(environment);
            
            Logger.LogInformation("Navigating to initial page '{Url}", AuthorisationUri);
            WebBrowser.Source = AuthorisationUri;
        }
        
        private void WebBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                Logger.LogInformation("Navigation completed: Url='{Url}', StatusCode={StatusCode}",
                    WebBrowser.Source, e.HttpStatusCode);
            }
            else
            {
                Logger.LogWarning("Navigation failed: Url='{Url}', WebErrorStatus={WebErrorStatus}, StatusCode={StatusCode}, ",
                    WebBrowser.Source, e.WebErrorStatus, e.HttpStatusCode);
            }
        }

        private void WebBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            Logger.LogInformation("Navigating to '{Url}'", e.Uri?.Split('?', '#')[0]);

            // Targets that do not parse as absolute URIs are left to navigate normally.
            if (!Uri.TryCreate(e.Uri, UriKind.Absolute, out var target_url))
                return;

            if (Uri.Compare(target_url, RedirectUri, UriComponents.Scheme | UriComponents.Host | UriComponents.Port | UriComponents.Path, 
                    UriFormat.SafeUnescaped, StringComparison.CurrentCultureIgnoreCase) != 0)
                return;
            
            Logger.LogInformation("Target URL matches redirect URL");
            
            RedirectedToUri = target_url;
            // Cancelling stops the browser from loading the redirect target itself; only its URI
            // is needed.
            e.Cancel = true;
            
            StopNavigationAndExit();
        }

        private void StopNavigationAndExit()
        {
            WebBrowser.Stop();
            // Setting DialogResult on a modal window closes it and makes ShowDialog return true.
            DialogResult = true;
        }

        private async void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // CoreWebView2 is null if initialisation never completed, in which case there is
                // nothing to clear.
                if (WebBrowser.CoreWebView2 != null)
                {
                    Logger.LogDebug("Clearing browser data");
                    await WebBrowser.CoreWebView2.Profile.ClearBrowsingDataAsync();
                }
            }
            catch (Exception ex)
            {
                // Failures while clearing are logged and do not stop the window from closing.
                Logger.LogWarning(ex, "{Exception}", ex.ToString());
            }
        }
    }
}
