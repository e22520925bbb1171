/*
 * Connects to an Objective WebTalk server: it registers document import actions, declares the
 * connection settings, and turns those settings into an ObjectiveSession through a SessionManager.
 * The import actions get this connector instance so they can call GetOrCreateSession. Load must
 * run first because it creates the SessionManager; Heartbeat then drops expired sessions, and
 * Unload removes them all and releases the manager. When no username is configured for a
 * non-pass-through type, a login dialog asks for credentials, and they are cached in fields for
 * later calls. TestConnection turns a session attempt into a success flag and message.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.ObjectiveWebTalk.Forms;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk;
using SDB = PriraTor.Connectors.Sdk.ActionDescription;

namespace PriraTor.Connectors.ObjectiveWebTalk.Client
{
    class Connector : IConnector, IConnectionTestFeature
    {
        /// <summary>
        /// Setting keys used both to declare settings and to read them back in GetOrCreateSession;
        /// the three authentication names must match AUTH_TYPES and GetAuthenticationTypeFromName
        /// exactly.
        /// </summary>
        const string SERVER_URL = "ServerUrl";
        const string AUTH_TYPE = "AuthenticationType";
        const string DOMAIN = "Domain";
        const string USERNAME = "Username";
        const string PASSWORD = "Password";
        const string BASIC = "Basic";
        const string WINDOWS = "Windows";
        const string WINDOWS_PASSTHROUGH = "Windows (Single Sign-On)";

        public string Id { get; } = "Objective.WebTalk";
        public string Description { get; } = "Objective WebTalk";
        public string DisplayName { get; } = "Objective WebTalk";
        public string DocumentationPath { get; }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Each factory passes this connector to the action so it can reach the shared
            // SessionManager; BulkImportDocuments serves both the job and routing bulk interfaces,
            // with a new instance per factory call.
            actions.RegisterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this), new SDB());   
            actions.RegisterType<IJobImportDocuments, BulkImportDocuments>(() => new BulkImportDocuments(this), new SDB());
            actions.RegisterType<IRoutingImportDocuments, BulkImportDocuments>(() => new BulkImportDocuments(this), new SDB());
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "Enter the Objective Webtalk server URL (i.e. https://objective.local:8443/)");
            // Defaults to BASIC and offers the AUTH_TYPES names; the stored text is later parsed
            // by GetAuthenticationTypeFromName.
            connection_settings.AddListSetting(AUTH_TYPE, "Authentication Type", "Select an authentication type, use Windows (Single Sign-On) to pass-through the current Windows user credentials", ConnectorEditModes.Normal, BASIC, AUTH_TYPES);
            connection_settings.AddTextSetting(DOMAIN, DOMAIN, "Enter the domain");
            connection_settings.AddTextSetting(USERNAME, USERNAME, "Enter the username");
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password");
            return true;
        }

        /// <summary>
        /// Ordinal, case-sensitive match against the three display names; any other value,
        /// including null or empty, throws.
        /// </summary>
        static CredentialTypes GetAuthenticationTypeFromName(string auth_type_name)
        {
            if (auth_type_name == BASIC)
                return CredentialTypes.Basic;

            if (auth_type_name == WINDOWS)
                return CredentialTypes.Windows;

            if (auth_type_name == WINDOWS_PASSTHROUGH)
                return CredentialTypes.WindowsPassThrough;

            throw new Exception($"Authentication type '{auth_type_name}' is not supported");
        }

        static readonly string[] AUTH_TYPES =
        new string[]
        {
            BASIC,
            WINDOWS,
            WINDOWS_PASSTHROUGH
        };

        /// <summary>
        /// Null before Load and after Unload; every session lookup goes through it.
        /// </summary>
        private SessionManager _sessionManager;
        /// <summary>
        /// Credentials entered in the login dialog, reused by later calls until a session attempt
        /// with them fails.
        /// </summary>
        private string _currentUserName;
        private string _currentPassword;

        internal ActionResult GetOrCreateSession(IContext context, ISettings connection_settings, out ObjectiveSession session,  out string error_message)
        {
            session = null;

            var result = new ConnectionSettings();

            // Uri throws on an empty or malformed value; TestConnection reports that as a failure
            // message.
            result.ServerUrl = new Uri(connection_settings[SERVER_URL].Value);
            result.CredentialType = GetAuthenticationTypeFromName(connection_settings[AUTH_TYPE].Value);
            result.Domain = context.ReplacePlaceholders(connection_settings[DOMAIN].Value);
            result.UserName = context.ReplacePlaceholders(connection_settings[USERNAME].Value);
            // Only the password resolves secure placeholders.
            result.Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions() { IncludeSecurePlaceholders = true });

            // Pass-through uses the current Windows identity, so only the other types need a
            // username; an empty one switches to prompted credentials.
            if ((result.CredentialType != CredentialTypes.WindowsPassThrough) && string.IsNullOrEmpty(result.UserName))
            {                
                // Without permission for normal dialogs the prompt cannot be shown, so the call
                // fails instead of blocking.
                if (!context.AcceptableDialogs.HasFlag(DialogFilter.Normal))
                {
                    context.Logger.LogWarning("Cannot prompt for credentials in the current context");
                    error_message = "Cannot prompt for credentials in the current context";
                    return ActionResult.Error;                   
                }
                
                // Prompt only when nothing is cached: the first call shows the dialog, and later
                // calls reuse the stored pair without asking again.
                if (string.IsNullOrEmpty(_currentUserName))
                {

                    DialogResult dr;

                    using (var lf = new Login_Form())
                    {
                        // The cached fields are passed by ref, so the form both prefills from them
                        // and writes the entered values back.
                        dr = lf.ShowDialog(context, ref _currentUserName, ref _currentPassword);
                    }

                    if (dr != DialogResult.OK)
                    {
                        context.Logger.LogInformation("User cancelled login prompt");
                        error_message = "User cancelled login prompt";
                        
                        return ActionResult.Cancelled;                        
                    }                    
                }

                // Prompted or cached values replace whatever the settings resolved, including any
                // configured password.
                result.UserName = _currentUserName;
                result.Password = _currentPassword;

                if (_sessionManager.GetSession(result, out session, out error_message))
                {
                    return ActionResult.Success;
                }
                else
                {
                    // Clearing the cache makes the next call prompt again instead of retrying
                    // credentials that just failed.
                    _currentUserName = null;
                    _currentPassword = null;
                    return ActionResult.Error;
                }
            }
            else
            {                 
                // Configured credentials or pass-through are passed straight through, with nothing
                // cached.
                if (_sessionManager.GetSession(result, out session, out error_message))
                {
                    return ActionResult.Success;
                }
                else
                {  
                    return ActionResult.Error;
                }
            }
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            // get all sessions and remove them if they have expired
            _sessionManager.RemoveExpired();
            return ActionResult.Success;
        }
        
        public ActionResult Load(IBasicContext context, Microsoft.Extensions.DependencyInjection.IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            try
            {
                // A repeated Load keeps the existing manager and its sessions.
                if(_sessionManager == null)
                {
                    context.Logger.LogInformation("Creating SessionManager");
                    _sessionManager = new SessionManager(context.Logger);
                }
                
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex.TargetSite.Name + " Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }
        
        public ActionResult Unload(IBasicContext context)
        {
            try
            {
                if(_sessionManager != null)
                {
                    context.Logger.LogInformation("Removing sessions");
                    // After this, GetOrCreateSession and Heartbeat need a new Load before they can
                    // use the manager.
                    _sessionManager.RemoveAll();
                    _sessionManager = null;
                }
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex.TargetSite.Name + " Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        public Task<(bool, string)> TestConnection(
            IContext context,
            ISettings connection_settings,
            CancellationToken cancellation_token)
        {
            try
            {
                // Only the outcome matters here; the session itself is not used.
                var result = GetOrCreateSession(context, connection_settings, out var session, out var reason);
                
                if (result == ActionResult.Success)
                {
                    return Task.FromResult<(bool, string)>((true, string.Empty));
                }
                else if (result == ActionResult.Cancelled)
                {
                    // A cancelled login prompt becomes an OperationCanceledException carrying the
                    // reason, which the first catch lets through unchanged rather than reporting
                    // as a failed test.
                    throw new OperationCanceledException(reason);
                }
                else
                {
                    return Task.FromResult<(bool, string)>((false, reason));
                }
            }
            catch(OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a malformed server URL or an unsupported
                // authentication type, become a failed result with the exception message.
                return Task.FromResult((false, ex.Message));
            }
        }
    }
}
