using System;
using System.Net;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    ///     When <see cref="MelriDex.Library.ICredentialsProvider.GetCredentials" /> is invoked it will display a dialog
    ///     allowing the user to
    ///     provide valid login credentials.
    /// </summary>
    public class LoginPromptCredentialsProvider : ICredentialsProvider
    {
        private readonly IContext _context;
        private readonly ISetting _loginFormPosition;

        /// <summary>
        ///     Constructs a new instance of <see cref="LoginPromptCredentialsProvider" />
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="login_form_position">The persisted position of the login form.</param>
        /// <exception cref="ArgumentNullException"><paramref name="context" /> is <c>null</c>.</exception>
        public LoginPromptCredentialsProvider(IContext context, ISetting login_form_position = null)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _loginFormPosition = login_form_position;
        }

        /// <summary>
        ///     Gets the network credentials.
        /// </summary>
        /// <returns>The network credentials.</returns>
        public NetworkCredential GetCredentials()
        {
            // Credentials are cached after the first prompt and shown again only after Invalidate
            // clears them.
            if (Credentials == null) DisplayLoginPrompt();

            return Credentials;
        }

        /// <summary>
        ///     The network credentials.
        /// </summary>
        public NetworkCredential Credentials { get; set; }

        /// <summary>
        ///     Displays a dialog that allows the user to provide a set of valid login credentials.
        /// </summary>
        private void DisplayLoginPrompt()
        {
            // Disposing the form after use frees its window handle and the entered password stays
            // only in the NetworkCredential.
            using (var login_form = new Login_Form())
            {
                // Ensure window is shown in foreground
                login_form.TopMost = true;

                _context.Logger.LogInformation("Showing Login_Form");
                var dialog_result = _context.GetService<IWindowManager>().ShowDialog(login_form, _loginFormPosition);
                if (dialog_result == System.Windows.Forms.DialogResult.OK)
                {
                    _context.Logger.LogInformation($"Setting login credentials: UserName={login_form.UserName}");
                    // Credentials are stored only on OK, so a cancelled prompt leaves them null
                    // and prompts again next time.
                    Credentials = new NetworkCredential(login_form.UserName, login_form.Password);
                }
                else
                {
                    _context.Logger.LogInformation("User cancelled login prompt");
                    // Cancel throws rather than returning null, so callers never get null
                    // credentials from GetCredentials.
                    throw new OperationCanceledException();
                }
            }
        }

        public void Invalidate()
        {
            _context.Logger.LogInformation("Invalidating credentials");
            Credentials = null;
        }
    }
}
