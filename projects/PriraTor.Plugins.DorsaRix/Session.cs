/*
 * Holds the connection state for one service session: base URL, authentication type, timeout,
 * credentials and authentication ticket. GetCredentials shows the login form only when prompting
 * is enabled and no username is stored; a cancelled form throws OperationCanceledException.
 * Invalidate clears the ticket and, when prompting is enabled, also the credentials, so the next
 * GetCredentials prompts again. SetAuthTicket stores a new ticket, and IsAuthenticated depends on
 * it.
 */
using PriraTor.PluginUtils.Common;
using PriraTor.Plugins.DorsaRix.Forms;
using DorsaRix.Interfaces;
using System;
using System.Net;

namespace PriraTor.Plugins.DorsaRix
{
    internal class Session : ISession
    {
        private PluginSettings Settings { get; }
        public PluginLogger Logger { get; }

        public Uri BaseServiceUrl { get; }
        public AuthenticationTypes AuthenticationType { get; }

        public NetworkCredential Credentials { get; private set; }
        public bool PromptForCredentials { get; }

        public string AuthenticationTicket { get; private set; }

        /// <summary>
        /// An empty ticket counts as unauthenticated, the same as null.
        /// </summary>
        public bool IsAuthenticated => !string.IsNullOrEmpty(AuthenticationTicket);

        public int Timeout { get; }

        public Session(PluginSettings settings, PluginLogger logger, Uri base_service_url, AuthenticationTypes authentication_type,
            NetworkCredential credentials, bool prompt_for_credentials, int timeout)
        {
            Settings = settings;
            Logger = logger;
            BaseServiceUrl = base_service_url;
            AuthenticationType = authentication_type;
            Credentials = credentials;
            PromptForCredentials = prompt_for_credentials;
            Timeout = timeout;
        }

        public NetworkCredential GetCredentials()
        {
            // With prompting off, the stored credentials are returned as given, even if null.
            if(PromptForCredentials && (Credentials == null || String.IsNullOrEmpty(Credentials.UserName)))
            {
                ShowLoginDialog();
            }
            return Credentials;
        }

        private void ShowLoginDialog()
        {
            string username = "";
            string password = "";

            // On success, the form has filled username and password through the ref arguments.
            if (Login_Form.ShowLoginForm(Settings, Logger, ref username, ref password))
            {
                // Only the username is written to the log.
                Logger.LogInfoNormal($"Setting credentials: Username={username}");
                Credentials = new NetworkCredential(username, password);
            }
            else
            {
                // Propagates out of GetCredentials and leaves Credentials unchanged.
                throw new OperationCanceledException("User cancelled login dialog");
            }
        }

        public void Invalidate()
        {
            Logger.LogInfoNormal("Invalidating authentication ticket");
            AuthenticationTicket = null;

            // With prompting off, the supplied credentials are kept, because they could not be
            // entered again.
            if(PromptForCredentials)
            {
                Logger.LogInfoNormal("Invalidating user credentials");
                Credentials = null;
            }
        }

        public void SetAuthTicket(string authentication_ticket)
        {
            Logger.LogInfoNormal("Setting authentication ticket");
            AuthenticationTicket = authentication_ticket;
        }
    }
}
