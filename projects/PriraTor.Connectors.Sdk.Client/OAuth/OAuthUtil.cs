#if NETFRAMEWORK
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>The interactive OAuth sign-in of a client connector.</summary>
public static class OAuthUtil
{
    /// <summary>
    /// Opens the provider's sign-in page in a window over owner and waits for the server to redirect to the
    /// client's redirect address; the token for that redirect, or null when the user closes the window.
    /// The window's size and position are kept in form_position. Without the user (a service run, or a request that
    /// allows no user dialog) it opens nothing and answers null; an exception in the window is thrown to the caller.
    /// </summary>
    public static async Task<Token> ShowLoginWindowAndGetAccessTokenAsync(IContext context, OAuthClient client, IAuthorizationProvider provider, SafeWindowHandle owner, ISetting form_position)
    {
        if (context.RunningAsService || !context.AcceptableDialogs.HasFlag(DialogFilter.User))
        {
            context.LogDebugMessage(LogLevel.Warning, "Sign-in needs the user: running as a service or no user dialog allowed");
            return null;
        }
        var state = Guid.NewGuid().ToString("N");
        var redirect = ShowLoginWindow(provider.GetAuthorizationUri(client, state), client.RedirectUri, owner, form_position);
        if (redirect == null)
        {
            context.LogDebugMessage(LogLevel.Information, "Sign-in window closed without a redirect");
            return null;
        }
        return await provider.GetTokenAsync(client, redirect).ConfigureAwait(false);
    }

    static Uri ShowLoginWindow(Uri authorization_uri, Uri redirect_uri, IWin32Window owner, ISetting form_position)
    {
        Uri result = null;
        Exception failure = null;
        // The browser needs a single-threaded apartment of its own, whatever thread the caller is on.
        var thread = new Thread(() =>
        {
            try
            {
                using var form = new Form { Text = "Sign in", Width = 800, Height = 700, StartPosition = FormStartPosition.CenterParent };
                using var browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                browser.Navigating += (sender, e) =>
                {
                    if (redirect_uri != null && e.Url.ToString().StartsWith(redirect_uri.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        result = e.Url;
                        e.Cancel = true;
                        form.Close();
                    }
                };
                form.Controls.Add(browser);
                var position = new WindowPosition();
                if (!string.IsNullOrEmpty(form_position?.Value))
                {
                    try
                    {
                        position.ReadFromString(form_position.Value);
                        form.StartPosition = FormStartPosition.Manual;
                        form.Bounds = new Rectangle(position.Left, position.Top, position.Width, position.Height);
                    }
                    catch (FormatException)
                    {
                        // A stored position that can't be read leaves the window centred.
                    }
                }
                form.Load += (sender, e) => browser.Navigate(authorization_uri);
                form.ShowDialog(owner);
                if (form_position != null)
                {
                    form_position.Value = new WindowPosition { Left = form.Left, Top = form.Top, Width = form.Width, Height = form.Height }.WriteToString();
                }
            }
            catch (Exception ex)
            {
                // Unhandled on this thread it would end the process: the caller's request fails instead.
                failure = ex;
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();
        return result;
    }
}
#endif
