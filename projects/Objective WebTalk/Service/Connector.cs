/*
 * Connects a host to a document server: it registers browse, download, lookup and search actions,
 * declares the connection settings a user fills in, and checks those settings by opening a
 * session. Each action is built with a reference to this connector, so all of them reach one
 * shared SessionManager through GetOrCreateSession. Load creates that manager, Heartbeat prunes
 * expired sessions, and Unload removes every session and drops the manager. Load must therefore
 * run before any action or CheckUserAuth asks for a session.
 */
using System;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Metadata;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.ObjectiveWebTalk.Service.Actions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalk.Library;

namespace PriraTor.Connectors.ObjectiveWebTalk.Service
{
    internal class Connector : IConnector
    {
        /// <summary>
        /// Setting keys are used both when declaring settings and when reading them back in
        /// GetOrCreateSession, so a key changed in only one place would no longer be found.
        /// </summary>
        private const string SERVER_URL = "ServerUrl";

        private const string AUTH_TYPE = "AuthenticationType";
        private const string DOMAIN = "Domain";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";

        /// <summary>
        /// These strings are both the choices shown in the list setting and the values
        /// GetAuthenticationTypeFromName matches, so renaming one changes both sides at once.
        /// </summary>
        private const string BASIC = "Basic";
        private const string WINDOWS = "Windows";

        private static readonly string[] AUTH_TYPES = { BASIC, WINDOWS };

        /// <summary>
        /// Null until Load runs and null again after Unload; GetOrCreateSession or Heartbeat called
        /// outside that window dereferences null.
        /// </summary>
        private SessionManager _sessionManager;

        public string Id { get; } = "Objective.WebTalk";
        public string Description { get; } = "Objective WebTalk";
        public string DisplayName { get; } = "Objective WebTalk";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Each factory passes this connector, which is how the providers later open sessions
            // with the user's settings.
            actions.RegisterType<IBrowse, DocumentAndFolderBrowseProvider>(
                () => new DocumentAndFolderBrowseProvider(this),
                new ActionDescription("DocumentAndFolder", "Browse Documents and Folders", "Browse for a document, file or folder.")
            );

            actions.RegisterType<IDownload, DocumentDownloadProvider>(
                () => new DocumentDownloadProvider(this),
                new ActionDescription("Document", "Download Document", "Download a document.")
            );

            actions.RegisterType<ILookup, LookupObjectProperties>(
                () => new LookupObjectProperties(this),
                new ActionDescription("LookupObjectProperties", "Lookup Object Properties", "Lookup object properties.")
            );

            actions.RegisterType<ISearch, ObjectSearchProvider>(
                () => new ObjectSearchProvider(this),
                new ActionDescription("Object", "Search for Objects", "Search for objects.")
            );
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "Enter the Objective Webtalk server URL (i.e. https://objective.local:8443/)");
            // Basic is preselected, and only the two values in AUTH_TYPES can be chosen.
            connection_settings.AddListSetting(AUTH_TYPE, "Authentication Type", "Select an authentication type", BASIC, AUTH_TYPES);
            connection_settings.AddTextSetting(DOMAIN, DOMAIN, "Enter the domain");
            connection_settings.AddTextSetting(USERNAME, USERNAME, "Enter the username");
            // The password defaults to an empty string when the user leaves it blank.
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password", string.Empty);

            return true;
        }

        internal bool GetOrCreateSession(IContext context, ISettings connection_settings, out ObjectiveSession session, out string error_message)
        {
            // new Uri throws on an empty or relative URL, and an unknown authentication name
            // throws from GetAuthenticationTypeFromName; CheckUserAuth turns either into an
            // AuthenticationError result.
            var connection_details = new ConnectionSettings
            {
                ServerUrl = new Uri(connection_settings[SERVER_URL].Value),
                CredentialType = GetAuthenticationTypeFromName(connection_settings[AUTH_TYPE].Value),
                Domain = connection_settings[DOMAIN].Value,
                UserName = connection_settings[USERNAME].Value,
                Password = connection_settings[PASSWORD].Value,
            };

            // The result, session and error message come straight from the shared manager.
            return _sessionManager.GetSession(connection_details, out session, out error_message);
        }

        private static CredentialTypes GetAuthenticationTypeFromName(string auth_type_name)
        {
            // The match is exact and case-sensitive: "Windows" maps to CredentialTypes.Windows,
            // while "windows" falls to the default and throws.
            switch(auth_type_name)
            {
                case BASIC:
                    return CredentialTypes.Basic;

                case WINDOWS:
                    return CredentialTypes.Windows;

                default:
                    throw new Exception("Authentication type '" + auth_type_name + "' is not supported");
            }
        }

        public bool Heartbeat(IBasicContext context)
        {
            // Every heartbeat gives the manager a chance to discard sessions that have expired.
            _sessionManager.RemoveExpired();

            return true;
        }

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            // No interactive sign-in step is offered; credentials come only from the connection
            // settings.
            authorisation_parameters.Type = InteractiveAuthorisationTypes.None;
            return true;
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            try
            {
                // The session itself is discarded; success only proves that one could be obtained
                // with these settings.
                return GetOrCreateSession(context, connection_settings, out ObjectiveSession _, out string error_message)
                    ? new ActionResult(StatusCodes.Success)
                    : new ActionResult(StatusCodes.AuthenticationError, error_message);
            }
            catch(Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.AuthenticationError, ex.Message);
            }
        }

        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            try
            {
                // The null check makes a repeated Load keep the existing manager and its open
                // sessions.
                if(_sessionManager == null)
                {
                    context.Logger.LogInformation("Creating SessionManager");
                    _sessionManager = new SessionManager(context.Logger);
                }

                return true;
            }
            catch(Exception ex)
            {
                context.Logger.LogWarning($"{ex.TargetSite.Name} Ex: {ex.Message}");
                return false;
            }
        }

        public bool Unload(IBasicContext context)
        {
            try
            {
                if (_sessionManager != null)
                {
                    context.Logger.LogInformation("Removing sessions");
                    // Sessions are removed before the reference is dropped, so a later Load starts
                    // with an empty manager.
                    _sessionManager.RemoveAll();
                    _sessionManager = null;
                }

                return true;
            }
            catch(Exception ex)
            {
                context.Logger.LogWarning($"{ex.TargetSite.Name} Ex: {ex.Message}");
                return false;
            }
        }
    }
}
