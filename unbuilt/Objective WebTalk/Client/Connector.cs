/*
 * Provides the Objective WebTalk connector: it registers three import action providers, declares
 * the connection settings, and turns those settings into sessions through a SessionManager that
 * exists between Load and Unload. GetOrCreateSession is the shared entry point the providers call.
 * It uses configured credentials when present, and otherwise reuses or prompts for credentials
 * held on this instance. Heartbeat drops expired sessions and Unload removes them all, so Load
 * must run before any session is requested.
 */
using System;
using System.Linq;

using System.Windows.Forms;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Common;


namespace PriraTor.Connectors.ObjectiveWebTalk.Client
{
    internal class Connector : IConnector
    {
        /// <summary>
        /// Setting keys used both to register the connection settings and to read them back in
        /// GetOrCreateSession.
        /// </summary>
        private const string SERVER_URL             = "ServerUrl";
        private const string AUTH_TYPE              = "AuthenticationType";
        private const string DOMAIN                 = "Domain";
        private const string USERNAME               = "Username";
        private const string PASSWORD               = "Password";


        /// <summary>
        /// Options shown for the authentication type; these same strings are the only ones
        /// GetAuthenticationTypeFromName accepts. Referring to constants declared below works
        /// because const values are fixed at compile time, not by field initialization order.
        /// </summary>
        private static readonly string[] AUTH_TYPES = new string[] { BASIC, WINDOWS, WINDOWS_PASSTHROUGH };

        // Authentication types
        private const string BASIC                      = "Basic";
        private const string WINDOWS                    = "Windows";
        private const string WINDOWS_PASSTHROUGH        = "Windows (Single Sign-On)";

        /// <summary>
        /// Created in Load and dropped in Unload; GetOrCreateSession and Heartbeat use it without a
        /// null check.
        /// </summary>
        private SessionManager _sessionManager;
        /// <summary>
        /// Credentials entered in the login prompt, kept on this connector so that later requests
        /// without configured credentials reuse them. They are cleared whenever a login with them
        /// fails.
        /// </summary>
        private string _currentUserName;
        private string _currentPassword;

        public string Id { get; } = "Objective.WebTalk";

        public string Description { get; } = "Objective WebTalk";

        public string DisplayName { get; } = "Objective WebTalk";

        public string DocumentationPath { get; }

        /// <summary>
        /// Each factory passes this connector, so all providers share one session manager and one
        /// set of prompted credentials.
        /// </summary>
        public void RegisterActions(IContext context, IConnectorActions actions)
        {
            actions.RegsiterType<PriraTor.Connectors.Sdk.Client.Actions.IJobImportDocument, Client.Actions.JobImportDocumentProvider>(
                () => new Client.Actions.JobImportDocumentProvider(this));

            actions.RegsiterType<PriraTor.Connectors.Sdk.Client.Actions.IJobImportDocuments, Client.Actions.JobImportDocumentsProvider>(
                () => new Client.Actions.JobImportDocumentsProvider(this));

            actions.RegsiterType<PriraTor.Connectors.Sdk.Client.Actions.IRoutingImportDocuments, Client.Actions.RoutingImportDocumentsProvider>(
                () => new Client.Actions.RoutingImportDocumentsProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(
                SERVER_URL,
                "Server URL",
                "Enter the Objective Webtalk server URL (i.e. https://objective.local:8443/)",
                ConnectorTextBoxValidations.String,
                "");
            // SelectOnly limits the value to the AUTH_TYPES entries, with Basic as the default.
            connection_settings.AddListSetting(
                AUTH_TYPE,
                "Authentication Type",
                "Select an authentication type, use Windows (Single Sign-On) to pass-through the current Windows user credentials",
                ConnectorEditModes.SelectOnly,
                BASIC,
                AUTH_TYPES);
            connection_settings.AddTextSetting(
                DOMAIN,
                DOMAIN,
                "Enter the domain",
                ConnectorTextBoxValidations.String,
                "");
            connection_settings.AddTextSetting(
                USERNAME,
                USERNAME,
                "Enter the username",
                ConnectorTextBoxValidations.String,
                "");
            // Stored as a password setting; its value is later expanded with secure placeholders
            // included.
            connection_settings.AddPasswordSetting(
                PASSWORD,
                PASSWORD,
                "Enter the password",
                "",
                "",
                "");
            return true;
        }

        /// <summary>
        /// Maps the stored display name to the library type; for example, "Windows (Single
        /// Sign-On)" gives WindowsPassThrough. Any other string throws, and in ImportDocuments that
        /// exception is caught and reported as Failure.
        /// </summary>
        private static Library.CredentialTypes GetAuthenticationTypeFromName(string auth_type_name)
        {
            switch (auth_type_name)
            {
                case BASIC:
                    return Library.CredentialTypes.Basic;
                case WINDOWS:
                    return Library.CredentialTypes.Windows;
                case WINDOWS_PASSTHROUGH:
                    return Library.CredentialTypes.WindowsPassThrough;
                default:
                    throw new Exception($"Authentication type '{auth_type_name}' is not supported");
            }
        }

        /// <summary>
        /// Builds connection settings, then tries these paths in order: configured credentials or
        /// pass-through, a refusal when user dialogs are not allowed, cached prompted credentials,
        /// and finally a login prompt. Returns Success with a session, UserCancel if the prompt is
        /// cancelled, or Failure with error_message set on most failure paths.
        /// </summary>
        internal ActionResult GetOrCreateSession(IContext context, ISettings connection_settings, out Library.ObjectiveSession session, out string error_message)
        {
            // Lookup the Object's session
            session = null;

            // Setup our connection settings for the session manager
            var connection_setting = new ConnectionSettings();
            // new Uri throws when the value is null, empty or not an absolute URI, so a
            // misconfigured server fails here before any login attempt.
            connection_setting.ServerUrl = new Uri(connection_settings[SERVER_URL].Value);
            connection_setting.CredentialType = GetAuthenticationTypeFromName(
                connection_settings[AUTH_TYPE].Value);
            connection_setting.Domain = context.ReplacePlaceholders(
                connection_settings[DOMAIN].Value);
            connection_setting.UserName = context.ReplacePlaceholders(
                connection_settings[USERNAME].Value);
            // Only the password expansion includes secure placeholders.
            connection_setting.Password = context.ReplacePlaceholders(
                connection_settings[PASSWORD].Value,
                new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true });

            // Ask the session manager to retrieve a session for these settings. The session manager will maintain a private
            // cache of sessions for reuse and avoid duplicating login sessions for the same user
            if (connection_setting.CredentialType == Library.CredentialTypes.WindowsPassThrough ||
                !String.IsNullOrEmpty(connection_setting.UserName))
            {
                // Pass-through needs no username, and a configured username is used as given with
                // whatever password was configured; no prompt is shown on this path.
                if (_sessionManager.GetSession(context, connection_setting, out session, out error_message))
                    return ActionResult.Success;

                // Unable to login
                return ActionResult.Failure;
            }


            // Connection settings did not contain credentials so check whether a previous session contained credentials
            if (context.AcceptableDialogs.HasFlag(DialogFilter.User) == false)
            {
                // Without permission for user dialogs the prompt path cannot run, so the call
                // fails with an explanatory error.
                context.LogDebugMessage(LogLevel.Information, "Cannot prompt for credentials in the current context");

                error_message = "Cannot prompt for credentials in the current context";
                return ActionResult.Failure;
            }


            // Check if user credentials have already been captured in this context
            if (String.IsNullOrEmpty(_currentUserName) == false)
            {
                // Reuse credentials
                connection_setting.UserName = _currentUserName;
                // Both cached values replace the empty configured ones, so the configured password
                // is ignored on this path.
                connection_setting.Password = _currentPassword;

                // Login with current credentials
                if (_sessionManager.GetSession(context, connection_setting, out session, out error_message))
                    return ActionResult.Success;

                // Unable to login
                _currentUserName = null;
                // Clearing the cache makes the next call show the prompt again instead of retrying
                // the same rejected credentials.
                _currentPassword = null;
                return ActionResult.Failure;
            }
            else
            {
                // Prompt user for credentials
                using (var dialog = new Forms.Login_Form())
                {
                    // The fields are passed by reference, so the values entered in the dialog are
                    // kept on this connector for later calls.
                    if (dialog.ShowDialog(
                        context,
                        ref _currentUserName,
                        ref _currentPassword) != DialogResult.OK)
                    {
                        context.LogDebugMessage(LogLevel.Verbose, "User cancelled login prompt");

                        error_message = "User cancelled login prompt";
                        // Cancellation is returned as UserCancel, which the action providers pass
                        // back without logging an error.
                        return ActionResult.UserCancel;
                    }
                    connection_setting.UserName = _currentUserName;
                    connection_setting.Password = _currentPassword;
                }

                // Login with new credentials
                if (_sessionManager.GetSession(context, connection_setting, out session, out error_message))
                    return ActionResult.Success;

                // Unable to login
                _currentUserName = null;
                _currentPassword = null;
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Called periodically; removes expired sessions from the shared manager.
        /// </summary>
        public ActionResult Heartbeat(IContext context)
        {
            // Remove any sessions which have expired
            _sessionManager.RemoveExpired(context);

            return ActionResult.Success;
        }

        public ActionResult Load(IContext context)
        {
            try
            {
                // The null check keeps a repeated Load from replacing a manager that already holds
                // sessions.
                if (_sessionManager == null)
                {
                    context.LogDebugMessage(LogLevel.Verbose, "Creating SessionManager");
                    _sessionManager = new SessionManager();
                }

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // Only the throwing method's name and the exception message are logged.
                context.LogDebugMessage(LogLevel.Error,
                    $"{ex.TargetSite.Name} Ex: {ex.Message}");

                return ActionResult.Failure;
            }
        }

        public ActionResult Unload(IContext context)
        {
            try
            {
                if (_sessionManager != null)
                {
                    context.LogDebugMessage(LogLevel.Verbose, "Removing sessions");

                    // All cached sessions are removed before the manager is dropped; any prompted
                    // credentials stay on the connector.
                    _sessionManager.RemoveAll(context);

                    // Destroy the session manager
                    _sessionManager = null;
                }

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogDebugMessage(LogLevel.Error,
                    $"{ex.TargetSite.Name} Ex: {ex.Message}");

                return ActionResult.Failure;
            }
        }
    }
}
