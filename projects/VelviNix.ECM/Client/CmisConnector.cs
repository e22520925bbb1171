/*
 * Implements a connector that registers ECM repository actions, defines and reacts to its
 * connection settings, and builds a logged-in client for those actions. Setting values flow
 * through ReadConnectionSettings and ReadAuthenticationOptions into a ConnectionParams that is
 * handed to the client's Login together with an OAuth handler. One client instance is kept in
 * _client and shared by every action provider, because each provider is built with this connector.
 * It is created lazily by CreateClient and discarded after a failed login, after an exception, or
 * on Unload. The connection test and the settings-file browse both log in through CreateClient
 * before doing their own work.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.IO;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;

using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Integrations.Authentication;
using OAuth2 = PriraTor.Integrations.Authentication.OAuth2;

using PriraTor.Connectors.VelviNix.Ecm.Authentication;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.CMIS;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Common.AddNote;
using PriraTor.Connectors.VelviNix.Ecm.Common.Profiles;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;


namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    /// <summary>
    /// Acts as the action registry, the settings editor logic, the client factory, the document
    /// schema loader and the connection tester at once, so all of these see the same cached client.
    /// </summary>
    public class CmisConnector : IConnector, IClientConnector, IEcmClientFactory, IDocumentSchemaLoader, IAuthenticationFeature, IConnectionTestFeature
    {
        /// <summary>
        /// Setting identifiers; several also serve as display names, and the same strings are used
        /// to look settings up again in every handler below, so renaming one must be done here
        /// only.
        /// </summary>
        private const string SERVER = "Server";
        private const string REPOSITORY = "Repository";
        private const string AUTHENTICATION_METHOD = "AuthenticationMethod";
        private const string GRANT_TYPE = "GrantType";
        private const string CLIENT_ID = "ClientId";
        private const string CLIENT_SECRET = "ClientSecret";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string REDIRECT_URI = "RedirectUri";
        private const string SETTINGS_FILE = "DocumentSchemaFile";
        /// <summary>
        /// These three values must match the keys of _authenticationMethodsMap exactly: the map
        /// supplies the list the user picks from, while ReadAuthenticationOptions switches on these
        /// constants, so a mismatch would make a selectable method throw NotSupportedException.
        /// </summary>
        private const string DEFAULT_AUTHENTICATION = "Default";
        private const string CLAIMS_AUTHENTICATION = "Claims-based";
        private const string OAUTH_AUTHENTICATION = "OAuth";

        /// <summary>
        /// Translates the stored list value into the enum; the keys also populate the
        /// Authentication Method dropdown, so adding an entry here makes it selectable, and an
        /// unknown stored value throws KeyNotFoundException in the editor handlers.
        /// </summary>
        private static readonly Dictionary<string, AuthenticationMethods> _authenticationMethodsMap 
                                                                        = new Dictionary<string, AuthenticationMethods>
        {
            { "Default", AuthenticationMethods.Default },
            { "Claims-based", AuthenticationMethods.ClaimsBased },
            { "OAuth", AuthenticationMethods.OAuth }
        };

        /// <summary>
        /// The single cached client shared by all actions; it stays null until CreateClient passes
        /// the server check, and is reset to null by DisposeClient so the next call builds a fresh
        /// one.
        /// </summary>
        private PriraTor.Connectors.VelviNix.Ecm.Library.IEcmClient _client;


        #region Constructor

        public CmisConnector()
        {
        }

        #endregion


        #region Public Members

        /// <summary>
        /// Read once from this assembly's version and used only to build the major.minor segment of
        /// DocumentationPath.
        /// </summary>
        private static Version Version { get; } = typeof(CmisConnector).Assembly.GetName().Version;

        public string Id { get; } = "VelviNix.Ecm.Cmis";

        public string DisplayName { get; } = "VelviNix ECM (CMIS)";

        public string Description { get; } = "VelviNix ECM CMIS Connector";

        /// <summary>
        /// For an assembly version such as 3.1.x.y this yields a path segment of 3.1, so patch and
        /// build numbers never change the link.
        /// </summary>
        public string DocumentationPath { get; } = $"https://docs.vendor.example/desktop-server/{Version.Major}.{Version.Minor}/velvinix-ecm";

        #endregion


        #region IConnector Implementation

        /// <summary>
        /// Each registration passes a factory lambda that captures this connector, so providers are
        /// created on demand and all reach the shared client through CreateClient rather than
        /// owning one.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IJobImportDocument, Actions.JobImportDocumentProvider>
                (() => new Actions.JobImportDocumentProvider(this),
                new Sdk.ActionDescription("ImportDocument", "Import Document", "Import a document."));

            actions.RegisterType<IJobOutputDocument, JobOutputDocumentProvider>
                (() => new JobOutputDocumentProvider(this),
                new Sdk.ActionDescription("OutputDocument", "Output Document", "Output a document using basic profile form."));

            // Several browse actions are registered under the same IKfiBrowse interface and are
            // told apart only by the action name in their description.
            actions.RegisterType<IKfiBrowse, Actions.ChooseQuickAddProfileProvider>
                (() => new Actions.ChooseQuickAddProfileProvider(this),
                new Sdk.ActionDescription("ChooseAddProfile", "Choose Add Profile", "Choose an add profile."));

            actions.RegisterType<IKfiBrowse, Actions.AddNoteProvider>
                (() => new Actions.AddNoteProvider(this),
                new Sdk.ActionDescription("AddNote", "Add Note", "Add a note."));

            actions.RegisterType<IKfiBrowse, Actions.ChooseClassProvider>
                (() => new Actions.ChooseClassProvider(this),
                new Sdk.ActionDescription("ChooseClass", "Choose Class", "Choose a class."));

            actions.RegisterType<IKfiBrowse, Actions.ChooseGroupProvider>
                (() => new Actions.ChooseGroupProvider(this),
                new Sdk.ActionDescription("ChooseGroup", "Choose Group", "Choose a group."));

            actions.RegisterType<IKfiBrowse, Actions.ChooseCallSiteProvider>
                (() => new Actions.ChooseCallSiteProvider(this),
                new Sdk.ActionDescription("ChooseCallSite", "Choose Call Site", "Choose a call site."));

            actions.RegisterType<IKfiBrowse, Actions.ChooseCallTypeProvider>
                (() => new Actions.ChooseCallTypeProvider(this),
                new Sdk.ActionDescription("ChooseCallType", "Choose Call Type", "Choose a call type."));

            actions.RegisterType<IKfiBrowse, Actions.ObjectLookupProvider>
                (() => new Actions.ObjectLookupProvider(this),
                new Sdk.ActionDescription("ObjectLookup", "Lookup Object Properties", "Lookup up an object and return it's properties."));

            actions.RegisterType<IKfiBrowse, Actions.SearchIndexProvider>
                (() => new Actions.SearchIndexProvider(this),
                new Sdk.ActionDescription("SearchIndex", "Search for Index", "Search for an index."));

            // These two registrations supply only a name and display name, with no description
            // text.
            actions.RegisterType<IKfiBrowse, Actions.QueryQuickAddProfile>
                (() => new Actions.QueryQuickAddProfile(this),
                new Sdk.ActionDescription("QueryQuickAddProfile", "Query Quick Add Profile"));

            actions.RegisterType<IValidation, Actions.IndexValidation>
                (() => new Actions.IndexValidation(this),
                new Sdk.ActionDescription("IndexValidation", "Validate Index Exists"));

            actions.RegisterType<IUploadDocument, Actions.UploadDocumentProvider>
                (() => new Actions.UploadDocumentProvider(this),
                new Sdk.ActionDescription("UploadDocument", "Upload Document", "Upload a new document or revision."));
        }

        /// <summary>
        /// Declares every setting up front, including the credential and OAuth ones, and relies on
        /// the visibility handlers to show only those relevant to the chosen method; the event
        /// subscriptions at the end wire this connector into the editor.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(SERVER, SERVER,
                                               "The URL of the VelviNix ECM server to connect to");

            setting_definitions.AddTextSetting(REPOSITORY, REPOSITORY,
                                               "Enter the ID of the repository to connect to when using the CMIS connector");

            // Defaults to the Default method, whose key must exist in the map or
            // OnSettingsInitialised will throw when the editor opens.
            setting_definitions.AddListSetting(AUTHENTICATION_METHOD, "Authentication Method",
                                               "The authentication method to use when connecting to the server. Use 'Claims-based' if your are wanting to connect T1 Cloud using the SAML login method",
                                               ConnectorEditModes.SelectList,
                                               DEFAULT_AUTHENTICATION,
                                               _authenticationMethodsMap.Keys);

            setting_definitions.AddListSetting(GRANT_TYPE, "Grant Type",
                                               "The OAuth authorisation grant type to use",
                                               ConnectorEditModes.SelectList,
                                               "Authorization Code",
                                               GrantTypeNames.All);

            setting_definitions.AddTextSetting(CLIENT_ID, "Client ID",
                                               "Client ID of the OAuth application registration");

            setting_definitions.AddPasswordSetting(CLIENT_SECRET, "Client Secret",
                                                   "Client Secret of the OAuth application registration");

            setting_definitions.AddTextSetting(USERNAME, USERNAME,
                                               "Username on the server");

            setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD,
                                                   "Specify the Logon password");

            setting_definitions.AddTextSetting(REDIRECT_URI, "Redirect URI",
                                               "Redirect URI to capture the authorisation code after sign-in");

            setting_definitions.AddBrowseSetting(SETTINGS_FILE, "ECM Settings File",
                                                 "The path of the ECM settings file, use the browse button to edit the settings or select a different file");

            // Subscribing here means the handlers run each time SettingDefinitions is called on a
            // settings object.
            setting_definitions.InitialisedForEdit += OnSettingsInitialised;
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            setting_definitions.SettingChanging += OnSettingChanging;

            return true;
        }

        private static void OnSettingsInitialised(object sender, SettingsInitialisedEventArgs e)
        {
            // Both values are read from the stored settings because nothing is being changed yet;
            // the result sets the initial visibility when the editor opens.
            AuthenticationMethods authentication_type = _authenticationMethodsMap[e.ActionSettings[AUTHENTICATION_METHOD].Value];
            OAuth2.OAuth2GrantTypes grant_type = GrantTypeNames.Parse(e.ActionSettings[GRANT_TYPE].Value);

            UpdateSettingsVisibility(authentication_type, grant_type, e.ActionSettings);
        }

        /// <summary>
        /// Hides every setting first and then re-shows only what applies, so a previously visible
        /// field never lingers after a switch. Default shows 6 settings (the 4 common ones plus
        /// Username and Password), Claims-based shows only the 4 common ones, and OAuth shows 7, or
        /// 8 when the grant type is Authorization Code because Redirect URI is added.
        /// </summary>
        private static void UpdateSettingsVisibility(AuthenticationMethods authentication_type, OAuth2.OAuth2GrantTypes grant_type, ISettings settings)
        {
            foreach (var setting in settings)
            {
                setting.Visible = false;
            }

            settings[SERVER].Visible = true;
            settings[REPOSITORY].Visible = true;
            settings[AUTHENTICATION_METHOD].Visible = true;
            settings[SETTINGS_FILE].Visible = true;

            // An enum value outside the three handled cases leaves only the four common settings
            // visible.
            switch (authentication_type)
            {
                default:
                    break;

                case AuthenticationMethods.Default:
                    settings[USERNAME].Visible = true;
                    settings[PASSWORD].Visible = true;
                    break;

                case AuthenticationMethods.ClaimsBased:
                    break;

                case AuthenticationMethods.OAuth:
                    settings[GRANT_TYPE].Visible = true;
                    settings[CLIENT_ID].Visible = true;
                    settings[CLIENT_SECRET].Visible = true;

                    if (grant_type == OAuth2.OAuth2GrantTypes.AuthorizationCode)
                    {
                        settings[REDIRECT_URI].Visible = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the settings-file setting has a browse action; browsing any other setting does
        /// nothing and is not cancelled.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            switch (e.CurrentSetting.Id)
            {
                case SETTINGS_FILE:
                    OnBrowseEcmSettingsFile(sender, e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the credentials object for the selected method. Username and password go through
        /// placeholder replacement, and only the password allows secure placeholders; OAuth
        /// endpoint URIs are derived from the Server value rather than entered separately.
        /// </summary>
        private static IAuthenticationOptions ReadAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            string authentication_type = connection_settings[AUTHENTICATION_METHOD].Value;

            switch (authentication_type)
            {
                case DEFAULT_AUTHENTICATION:
                    var auth = new BasicAuthenticationOptions()
                    {
                        Username = context.ReplacePlaceholders(connection_settings[USERNAME].Value),
                        Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions() { IncludeSecurePlaceholders = true })
                    };

                    return auth;

                case CLAIMS_AUTHENTICATION:
                    return new ClaimsBasedAuthenticationOptions();

                case OAUTH_AUTHENTICATION:
                    // The authorization and token endpoints are both computed from the server URL,
                    // so changing Server also moves the OAuth endpoints.
                    var endpoints = new OAuthEndpoints(connection_settings[SERVER].Value);
                    var oauth = new OAuthAuthenticationOptions()
                    {
                        GrantType = GrantTypeNames.Parse(connection_settings[GRANT_TYPE].Value),
                        AuthorizationEndpointUri = endpoints.Authorization,
                        TokenEndpointUri = endpoints.Token,
                        ClientId = connection_settings[CLIENT_ID].Value,
                        ClientSecret = connection_settings[CLIENT_SECRET].Value,
                        RedirectUri = connection_settings[REDIRECT_URI].Value
                    };

                    return oauth;

                default:
                    // Thrown for any stored value that is not one of the three constants;
                    // CreateClient catches it and reports it as a failed connection.
                    throw new NotSupportedException("Authentication method " + authentication_type + " is not supported");
            }
        }

        /// <summary>
        /// For the setting being changed the pending value comes from e.NewValue, and the other
        /// input comes from the stored settings, so visibility reflects the combination being
        /// selected. For example, switching the method to OAuth while the grant type is
        /// Authorization Code reveals Redirect URI at once.
        /// </summary>
        private static void OnSettingChanging(object sender, SettingChangingEventArgs e)
        {
            switch (e.CurrentSetting.Id)
            {
                case AUTHENTICATION_METHOD:
                    AuthenticationMethods auth_method = _authenticationMethodsMap[e.NewValue];
                    OAuth2.OAuth2GrantTypes grant_type = GrantTypeNames.Parse(e.ActionSettings[GRANT_TYPE].Value);

                    UpdateSettingsVisibility(auth_method, grant_type, e.ActionSettings);
                    break;

                case GRANT_TYPE:
                    AuthenticationMethods authentication_type = _authenticationMethodsMap[e.ActionSettings[AUTHENTICATION_METHOD].Value];
                    OAuth2.OAuth2GrantTypes grant_type2 = GrantTypeNames.Parse(e.NewValue);

                    UpdateSettingsVisibility(authentication_type, grant_type2, e.ActionSettings);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Logs in with the current connection settings before opening the form, because the form
        /// is given the client; if login fails the browse is cancelled and the setting keeps its
        /// old value.
        /// </summary>
        private void OnBrowseEcmSettingsFile(object sender, SettingBrowsingEventArgs e)
        {
            var settings_form_settings = new EcmSettingsFormSettings(e.ActionSettings);

            if (!CreateClient(e.Context, e.ConnectionSettings, out var client))
            {
                e.Cancel = true;
                return;
            }

            // Display the ECM Settings form
            using (var ecmSettingsForm = new EcmSettings_Form(e.Context, client, settings_form_settings, e.CurrentSetting.Value))
            {
                e.Context.Logger.LogInformation("Showing ECM Settings form");

                // Only an OK result replaces the setting with the file path chosen in the form;
                // closing it any other way cancels the change.
                if (ecmSettingsForm.ShowForm() == System.Windows.Forms.DialogResult.OK)
                {
                    e.NewValue = ecmSettingsForm.SettingsFilePath;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion


        #region IEcmClientFactory Implementation

        /// <summary>
        /// Gathers all values needed for login; ReadAuthenticationOptions may throw here, which is
        /// why the call sits inside CreateClient's try block.
        /// </summary>
        private ConnectionParams ReadConnectionSettings(IContext context, ISettings connection_settings)
        {
            return new ConnectionParams
            {
                Server = connection_settings[SERVER].Value,
                Repository = connection_settings[REPOSITORY].Value,
                AuthenticationOptions = ReadAuthenticationOptions(context, connection_settings),
                SettingsPath = connection_settings[SETTINGS_FILE].Value
            };
        }

        /// <summary>
        /// Returns a real handler only for OAuth, built from the mapped OAuth2 options by a factory
        /// taken from the context's services; every other method gets a null-object handler so
        /// Login always receives a non-null handler.
        /// </summary>
        private IOAuthAuthenticationHandler CreateOAuthAuthenticationHandler(IContext context, IAuthenticationOptions options)
        {
            if (options.Type == AuthenticationMethods.OAuth)
            {
                OAuth2.OAuth2AuthenticationOptions oauth_options = GetAuthenticationOptionsCore(options);

                return new OAuthAuthenticationHandler(context.GetService<OAuth2.IOAuth2AuthenticationHandlerFactory>().Create(oauth_options));
            }

            return new NullOAuthAuthenticationHandler();
        }

        /// <summary>
        /// Public wrapper that turns the tuple result into an out parameter and a bool, and logs
        /// the error message for the user only on failure.
        /// </summary>
        public bool CreateClient(IContext context, ISettings connection_settings, out Ecm.Library.IEcmClient ecm_client)
        {
            (bool success, string error_message, Ecm.Library.IEcmClient client) = CreateClient(context, connection_settings);
            ecm_client = client;

            if (!success)
                context.LogUserErrorMessage(error_message);

            return success;
        }

        /// <summary>
        /// Returns the shared client on success. The empty-server check happens before the client
        /// is created, so a missing server neither builds nor disposes _client. A failed login or
        /// any exception disposes the client and returns null with the message, so the next call
        /// starts over.
        /// </summary>
        internal (bool Success, string ErrorMessage, Ecm.Library.IEcmClient Client) CreateClient(IContext context, ISettings connection_settings)
        {
            try
            {
                var connection = ReadConnectionSettings(context, connection_settings);

                if (String.IsNullOrEmpty(connection.Server))
                {
                    context.Logger.LogWarning("No server was specified");
                    return (Success: false, ErrorMessage: "No server was specified", Client: null);
                }

                // create the client (do once!)
                if (_client == null)
                {
                    context.Logger.LogInformation("Initialising CMIS client");
                    _client = new EcmClient(context.Logger);
                }

                IOAuthAuthenticationHandler oauth_handler = CreateOAuthAuthenticationHandler(context, connection.AuthenticationOptions);

                // The login dialog service passed here is a null implementation, so this path does
                // not show an interactive login dialog.
                EcmClientResult results = _client.Login(connection, oauth_handler, new NullLoginDialogService());

                if (results.Success)
                {
                    context.Logger.LogInformation("Connection sucessfull");
                    return (Success: true, ErrorMessage: String.Empty, Client: _client);
                }
                else
                {
                    context.Logger.LogWarning("Unable to connect to VelviNix ECM - " + results.ErrorMessage);

                    // Close connection
                    DisposeClient(context.Logger);

                    return (Success: false, ErrorMessage: results.ErrorMessage, Client: null);
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                // Close connection
                DisposeClient(context.Logger);

                // The full exception text, stack trace included, becomes the error message
                // returned to callers.
                return (Success: false, ErrorMessage: ex.ToString(), Client: null);
            }
        }
        #endregion


        #region IConnector LifeCycle

        /// <summary>
        /// Registers shared UI services into the host's container when the connector loads; no
        /// client is created here.
        /// </summary>
        public ActionResult Load(IBasicContext context, Microsoft.Extensions.DependencyInjection.IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();

            return ActionResult.Success;
        }

        /// <summary>
        /// Always reports success without checking the cached client or the server.
        /// </summary>
        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Disposes and clears the shared client; a dispose failure is logged and swallowed, and in
        /// that case _client is not cleared because the assignment comes after Dispose.
        /// </summary>
        protected void DisposeClient(ILogger logger)
        {
            // Logout from VelviNix ECM
            try
            {
                _client?.Dispose();
                _client = null;
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// Releases the shared client so no login outlives the connector; it always reports
        /// success, even if disposal logged a warning.
        /// </summary>
        public ActionResult Unload(IBasicContext context)
        {
            DisposeClient(context.Logger);

            return ActionResult.Success;
        }

        #endregion


        #region Document Schema

        /// <summary>
        /// Returns null when no path is set or the file does not exist; errors raised while loading
        /// an existing file are not caught here and reach the caller.
        /// </summary>
        public EcmSettings LoadDocumentSchemaOrNull(ISettings connection_settings)
        {
            string ecm_settings_file = connection_settings[SETTINGS_FILE].Value;

            if (!String.IsNullOrEmpty(ecm_settings_file) && File.Exists(ecm_settings_file))
            {
                // Load the ECM Settings
                var settings = new EcmSettings();
                settings.Load(ecm_settings_file);

                return settings;
            }

            return null;
        }
        #endregion


        #region Authentication

        /// <summary>
        /// Yields mapped OAuth2 options only when the settings select OAuth; for Default or
        /// Claims-based it returns null, and an unknown method throws NotSupportedException since
        /// no try block surrounds the read.
        /// </summary>
        public OAuth2.OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            IAuthenticationOptions auth_options = ReadAuthenticationOptions(context, connection_settings);
            return GetAuthenticationOptionsCore(auth_options);
        }

        private static OAuth2.OAuth2AuthenticationOptions GetAuthenticationOptionsCore(IAuthenticationOptions authentication_options)
        {
            // The type test is what yields null for non-OAuth options, which
            // CreateOAuthAuthenticationHandler never hits because it checks the method first.
            if (authentication_options is OAuthAuthenticationOptions o_auth2)
            {
                return OAuthAuthenticationOptionsMapper.Map(o_auth2);
            }

            return null;
        }
        #endregion


        #region IConnectionTestFeature

        /// <summary>
        /// Runs synchronously and wraps the result in a completed task. The test passes only if
        /// both the login and a class listing from the repository succeed, so valid credentials
        /// with no repository access still fail.
        /// </summary>
        public Task<(bool, string)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            try
            {
                (bool success, string error_message, Ecm.Library.IEcmClient client) = CreateClient(context, connection_settings);

                // CreateClient has already logged and disposed on failure, so its message is
                // returned as is.
                if (!success)
                    return Task.FromResult((false, error_message));

                // retrive classes from repo
                EcmClientResult<IList<ClassificationInfo>> classes = client.GetClasses();

                return Task.FromResult((classes.Success, classes.ErrorMessage));
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                return Task.FromResult((false, ex.Message));
            }
        }

        #endregion
    }
}
