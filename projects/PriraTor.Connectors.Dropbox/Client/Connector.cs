/*
 * Implements a Dropbox connector that registers its job, browse, routing and upload action
 * providers, each built with a reference back to this connector so it can open Dropbox clients
 * through CreateClient. SettingDefinitions declares the connection settings and hooks three
 * editing events: showing or hiding the custom OAuth fields, and running an interactive sign-in
 * whose serialized token is stored in the AuthorisationToken setting. CreateClient reads those
 * settings, picks the inbuilt or custom OAuth client, chooses a grant type and token store, and
 * connects synchronously. A token saved in the setting is preferred over in-memory session data.
 * In-memory session data is shared across calls through a dictionary keyed by client id and
 * redirect URI.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Dropbox.Client.Actions;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using static PriraTor.Connectors.Sdk.Client.ConnectorEditModes;
using static PriraTor.Connectors.Sdk.Client.ConnectorBrowseButtons;
using static PriraTor.Connectors.Sdk.Client.ConnectorTextBoxValidations;

namespace PriraTor.Connectors.Dropbox.Client
{
    /// <summary>
    /// Dropbox Connector for accessing files on Dropbox. Defines the connector settings
    /// and sets up each of the connector's actions.
    /// </summary>
    public class Connector : IConnector
    {
        /// <summary>
        /// Shared session data per OAuth client and redirect pair, filled lazily by CreateClient
        /// and never emptied, so entries live as long as this connector instance; every access goes
        /// through a lock on the dictionary itself.
        /// </summary>
        private readonly Dictionary<string, SessionData> _stores = new Dictionary<string, SessionData>();
        /// <summary>
        /// Unique identifier for this connector
        /// </summary>
        public string Id { get; } = "Dropbox";
        /// <summary>
        /// Display name of this connector
        /// </summary>
        public string DisplayName { get; } = "Dropbox";
        /// <summary>
        /// Description of what this connector does
        /// </summary>
        public string Description { get; } = "Dropbox Connector";
        /// <summary>
        /// Path to the documentation for this connector, if any
        /// </summary>
        public string DocumentationPath { get; }

        /// <summary>Registers the actions for this connector</summary>
        /// <param name="context"></param>
        /// <param name="actions">Available connector actions</param>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Each factory passes this connector to its provider so the provider can later call
            // CreateClient. Two providers are registered under IKfiBrowse, one for folders and one
            // for documents.
            actions.RegsiterType<IJobImportDocument, JobImportDocumentProvider>(
                () => new JobImportDocumentProvider(this));
            actions.RegsiterType<IJobImportDocuments, JobImportDocumentsProvider>(
                () => new JobImportDocumentsProvider(this));
            actions.RegsiterType<IKfiBrowse, KfiBrowseFolderProvider>(
                () => new KfiBrowseFolderProvider(this));
            actions.RegsiterType<IKfiBrowse, KfiBrowsesDocumentProvider>(
                () => new KfiBrowsesDocumentProvider(this));
            actions.RegsiterType<IJobOutputDocument, JobOutputDocumentProvider>(
                () => new JobOutputDocumentProvider(this));
            actions.RegsiterType<IRoutingImportDocuments, RoutingImportDocumentsProvider>(
                () => new RoutingImportDocumentsProvider(this));
            actions.RegsiterType<IRoutingOutputDocument, RoutingOutputDocumentProvider>(
                () => new RoutingOutputDocumentProvider(this));
            actions.RegsiterType<IUploadDocument, UploadDocumentProvider>(
                () => new UploadDocumentProvider(this));
        }

        /// <summary>Connector Settings</summary>
        /// <param name="context"></param>
        /// <param name="setting_definitions">The settings to make available to this connector</param>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Handlers are attached on every call, so calling this twice on the same settings
            // object subscribes each handler twice.
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            setting_definitions.InitialisedForEdit += OnInitialiseSettings;
            setting_definitions.SettingChanging += OnSettingChanging;
            return Settings.SettingDefinitions(context, setting_definitions);
        }

        /// <summary>Called when the action framework wants this connector
        /// to respond, in order to let it know that it's running.</summary>
        /// <param name="context"></param>
        ActionResult IConnector.Heartbeat(IBasicContext context)
        {
            return ActionResult.OK;
        }

        /// <summary>
        /// Called when Capture Connect loads this connector, to allow you
        /// to do anything you might need to do prior to it being used. This
        /// connector has no special need to run initialisation so we simply
        /// return OK.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>OK as we have nothing special to run at install time.</returns>
        ActionResult IConnector.Load(IBasicContext context, IServiceCollection service_collection)
        {
            return ActionResult.OK;
        }

        /// <summary>
        /// Called when Capture Connect is retiring this connector, to allow
        /// you to do any related clean-up. This connector has no special
        /// need to run any clean-up so we just return OK.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        ActionResult IConnector.Unload(IBasicContext context)
        {
            return ActionResult.OK;
        }


        /// <summary>
        /// Returns true only when ConnectAsync reports success; on a failed connect or any
        /// exception it logs the error, shows a user message and returns false with client possibly
        /// already assigned, so callers should rely on the return value rather than on client being
        /// null.
        /// </summary>
        internal bool CreateClient(
                                   IContext context,
                                   ISettings connection_settings,
                                   out IDropboxClient client)
        {
            client = null;
            try
            {
                Settings settings = new Settings();
                // Load builds a Uri from the RedirectUri setting, so an empty or malformed value
                // throws here and ends in the catch block below.
                settings.Load(connection_settings);
                OAuthClient auth_client = new OAuthClient
                {
                    ClientId = settings.OAuthRegistration == Settings.CUSTOM ? settings.ClientId : DropboxConstants.CLIENT_ID,
                    ClientSecret = settings.OAuthRegistration == Settings.CUSTOM ? settings.ClientSecret : DropboxConstants.CLIENT_SECRET,
                    RedirectUri = settings.RedirectUri
                };

                // The session data is created once per OAuth client and reused by later clients
                // of it. A memory token store built on it keeps its tokens across calls until the
                // connector is dropped.
                var store_key = auth_client.ClientId + "|" + auth_client.RedirectUri;
                SessionData store;
                lock (_stores)
                {
                    if (!_stores.TryGetValue(store_key, out store))
                    {
                        store = new SessionData(auth_client, null);
                        _stores[store_key] = store;
                    }
                }

                // Throws for an unknown authorisation type, or for Implicit in routing or service
                // mode; both cases are reported through the catch below.
                IAuthorizationProvider authorisation_provider =
                    AuthorisationProviderFactory(context, settings.AuthorisationType);
                // Can throw when running as a service without a stored token, which also lands in
                // the catch below.
                ITokenStore token_store = TokenStoreFactory(context, connection_settings, store);

                // Stays null when the owner is a Form that needs Invoke, meaning this code is off
                // that form's UI thread; the session is then created without a parent window.
                SafeWindowHandle safe_window_handle = null;
                if (!(context.OwnerWindow is Form window && window.InvokeRequired))
                {
                    // OwnerWindow should be a Form, but if not then get the handle
                    safe_window_handle = SafeWindowHandle.FromWindow(context.OwnerWindow);
                }

                context.LogDebugMessage(LogLevel.Debug, "Creating session: ClientId='" +
                                         auth_client.ClientId + "'");
                ClientSession session = new ClientSession(context,
                                                           auth_client, token_store,
                                                          authorisation_provider,
                                                          safe_window_handle,
                                                          settings.FormPosition);
                client = new DropboxClient(context, session, true);

                // Blocks the calling thread until the async connect finishes; GetResult rethrows a
                // faulted task's exception directly, so it reaches the catch below.
                ClientResult result = client.ConnectAsync()
                                                       .GetAwaiter().GetResult();
                if (result.Success)
                {
                    context.LogDebugMessage(LogLevel.Debug, "Connection successful");
                    return true;
                }

                // A failed connect is logged at error level for diagnostics and also shown to the
                // user, then falls through to return false.
                context.LogDebugMessage(LogLevel.Error, "Unable to connect to Dropbox. Status: " + result.ErrorMessage);
                context.LogUserErrorMessage("CreateClient Ex: " + result.ErrorMessage);
            }
            catch (Exception ex)
            {
                // Exceptions are logged at trace level, with only the message shown to the user.
                context.LogException(LogLevel.Trace, ex);
                context.LogUserErrorMessage("CreateClient Ex: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Both grant types use the same Dropbox authorisation and token endpoints; only the grant
        /// type differs. A null or empty type falls to the default case and throws.
        /// </summary>
        private IAuthorizationProvider AuthorisationProviderFactory(
                                                                    IContext context,
                                                                    string authorisation_type)
        {
            var auth_server = new AuthorizationServer(
                new Uri(DropboxConstants.AUTHORISATION_ENDPOINT),
                new Uri(DropboxConstants.TOKEN_ENDPOINT));
            switch (authorisation_type)
            {
                case Settings.AUTHORIZATION_CODE:
                    return AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, auth_server);
                case Settings.IMPLICIT:
                    // Implicit grant needs an interactive browser sign-in, so it is refused
                    // whenever the connector runs in routing mode or as a service.
                    if (context.RoutingMode || context.RunningAsService)
                    {
                        throw new Exception("Authorisation type '" + Settings.IMPLICIT +
                                            "' is not supported when using this connector in a background service, please switch to Authorization Code and sign-in.");
                    }
                    return AuthorizationProviderFactory.Create(GrantTypes.Implicit, auth_server);

                default:
                    throw new Exception("Authorisation Type '" + authorisation_type +
                                        "' is not valid");
            }
        }

        /// <summary>
        /// Chooses where OAuth tokens live. A service with no stored token throws. Routing,
        /// service, or any stored token uses the setting itself. Otherwise tokens stay in the
        /// shared session data. Example: an interactive run with an empty AuthorisationToken gets a
        /// MemoryTokenStore, while the same run after sign-in gets a SettingTokenStore.
        /// </summary>
        private ITokenStore TokenStoreFactory(
                                              IContext context,
                                              ISettings connection_settings,
                                              SessionData session_data)
        {
            // This check must come before the branch below, which would otherwise hand a service
            // an empty SettingTokenStore.
            if (context.RunningAsService && string.IsNullOrEmpty(connection_settings[Settings.AUTHORISATION_TOKEN].Value))
            {
                throw new Exception("No authorisation token found. OAuth Sign-In must be performed in the connection settings panel before this connector can be used in a background service.");
            }

            if (context.RoutingMode || context.RunningAsService ||
                !string.IsNullOrEmpty(
                    connection_settings[Settings.AUTHORISATION_TOKEN].Value))
            {
                context.LogDebugMessage(LogLevel.Timing, "Creating SettingTokenStore");
                return new SettingTokenStore(context,
                                              connection_settings
                                                  [Settings.AUTHORISATION_TOKEN]);
            }

            context.LogDebugMessage(LogLevel.Timing, "Creating MemoryTokenStore");
            return new MemoryTokenStore(context, session_data);
        }

        /// <summary>
        /// Only changes to the OAuth registration list affect field visibility; e.NewValue is used
        /// because the setting still holds its old value while the change is in progress.
        /// </summary>
        private void OnSettingChanging(object sender, SettingChangingEventArgs e)
        {
            if (e.CurrentSetting.Id == Settings.OAUTH_REGISTRATION)
            {
                UpdateAuthSettingsVisibility(e.NewValue, e.ActionSettings);
            }
        }

        /// <summary>
        /// Applies the same visibility rule when the panel opens, so a saved Custom registration
        /// shows its fields at once.
        /// </summary>
        private void OnInitialiseSettings(object sender, SettingsInitialisedEventArgs e)
        {
            UpdateAuthSettingsVisibility(e.ActionSettings[Settings.OAUTH_REGISTRATION].Value,
                                         e.ActionSettings);
        }

        /// <summary>
        /// Inbuilt hides the client id, secret and redirect fields, and Custom shows them; any
        /// other value leaves their visibility unchanged.
        /// </summary>
        private static void UpdateAuthSettingsVisibility(string authentication_type,
                                                         ISettings connection_settings)
        {
            switch (authentication_type)
            {
                case Settings.INBUILT:
                    connection_settings
                        [Settings.CLIENT_ID].Visible = false;
                    connection_settings
                        [Settings.CLIENT_SECRET].Visible = false;
                    connection_settings
                        [Settings.REDIRECT_URI].Visible = false;
                    break;

                case Settings.CUSTOM:
                    connection_settings
                        [Settings.CLIENT_ID].Visible = true;
                    connection_settings
                        [Settings.CLIENT_SECRET].Visible = true;
                    connection_settings
                        [Settings.REDIRECT_URI].Visible = true;
                    break;
            }
        }


        /// <summary>
        /// Handles only the sign-in button of the AuthorisationToken setting; browsing any other
        /// setting does nothing.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                switch (e.CurrentSetting.Id)
                {
                    case Settings.AUTHORISATION_TOKEN:
                        {
                            // Settings are re-read from the panel's current values, so a sign-in
                            // uses unsaved edits such as a newly typed client id.
                            Settings settings = new Settings();
                            settings.Load(e.ActionSettings);
                            OAuthClient client = null;
                            switch (settings.OAuthRegistration)
                            {
                                // The inbuilt registration always signs in with the constant
                                // Dropbox redirect URL, whatever the RedirectUri setting holds.
                                case Settings.INBUILT:
                                    client = new OAuthClient
                                    {
                                        ClientId = DropboxConstants.CLIENT_ID,
                                        ClientSecret = DropboxConstants.CLIENT_SECRET,
                                        RedirectUri = new Uri(DropboxConstants.REDIRECT_URL)
                                    };
                                    break;

                                case Settings.CUSTOM:
                                    client = new OAuthClient
                                    {
                                        ClientId = settings.ClientId,
                                        ClientSecret = settings.ClientSecret,
                                        RedirectUri = settings.RedirectUri
                                    };
                                    break;

                                // An unrecognised registration cancels the browse, so the token
                                // setting keeps its previous value.
                                default:
                                    e.Cancel = true;
                                    return;
                            }

                            IAuthorizationProvider authorisation_provider =
                                AuthorisationProviderFactory(e.Context, settings.AuthorisationType);
                            var tokenStore = new SettingTokenStore(e.Context, e.ActionSettings[Settings.AUTHORISATION_TOKEN]);

                            SafeWindowHandle parent_window =
                                SafeWindowHandle.FromWindow(e.Context.OwnerWindow);

                            // Blocks until the login window closes and the token request
                            // completes; a cancelled or failed login surfaces as an exception
                            // handled below.
                            var token = OAuthUtil.ShowLoginWindowAndGetAccessTokenAsync(e.Context, client, authorisation_provider,
                                                                                        parent_window,
                                                                                        settings.FormPosition)
                                                  .GetAwaiter().GetResult();
                            // Writing e.NewValue is what stores the token in the setting;
                            // CreateClient and TokenStoreFactory later read this value.
                            e.NewValue = TokenSerializer.Serialize(token);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure e.NewValue is left unset, so the stored token is unchanged and
                // the user sees only the message.
                e.Context.LogException(LogLevel.Trace, ex);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }
        }


        /// <summary>
        /// Typed view over the connection settings; the constants are both the setting ids and the
        /// list values compared elsewhere in the connector.
        /// </summary>
        private class Settings
        {
            public const string OAUTH_REGISTRATION = "OAuthRegistration";
            public const string CLIENT_ID = "ClientId";
            public const string CLIENT_SECRET = "ClientSecret";
            public const string REDIRECT_URI = "RedirectUri";
            public const string AUTHORISATION_TYPE = "AuthorisationType";
            public const string AUTHORISATION_TOKEN = "AuthorisationToken";
            public const string IMPLICIT = "Implicit";
            /// <summary>
            /// This exact string, with its space, is the list value stored in the setting and
            /// matched in AuthorisationProviderFactory.
            /// </summary>
            public const string AUTHORIZATION_CODE = "Authorization Code";
            public const string INBUILT = "Inbuilt";
            public const string CUSTOM = "Custom";

            private static readonly string[] AUTHORISATION_TYPES = new string[] { AUTHORIZATION_CODE, IMPLICIT };
            private static readonly string[] OAUTH_REGISTRATIONS = new string[] { INBUILT, CUSTOM };

            /// <summary>
            /// Private because only Load and SettingDefinitions use it; the setting stores the
            /// sign-in window's size and position.
            /// </summary>
            private const string FORM_POSITION = "FormPosition";

            public string OAuthRegistration { get; private set; }
            public string ClientId { get; private set; }
            public string ClientSecret { get; private set; }
            public Uri RedirectUri { get; private set; }
            public string AuthorisationType { get; private set; }
            public string AuthorisationToken { get; private set; }
            /// <summary>
            /// Kept as the setting object rather than its value so the login window can read and
            /// write its position through it.
            /// </summary>
            public ISetting FormPosition { get; private set; }

            /// <summary>
            /// Every lookup assumes the setting exists in action_settings; FormPosition keeps the
            /// ISetting itself while the others copy values.
            /// </summary>
            public void Load(ISettings action_settings)
            {
                OAuthRegistration = action_settings[OAUTH_REGISTRATION].Value;
                ClientId = action_settings[CLIENT_ID].Value;
                ClientSecret = action_settings[CLIENT_SECRET].Value;
                RedirectUri = new Uri(action_settings[REDIRECT_URI].Value);
                AuthorisationType = action_settings[AUTHORISATION_TYPE].Value;
                AuthorisationToken = action_settings[AUTHORISATION_TOKEN].Value;
                FormPosition = action_settings[FORM_POSITION];
            }

            public static bool SettingDefinitions(IContext context,
                                                  ISettings setting_definitions)
            {
                // Defaults to Inbuilt, so the custom client fields stay hidden until Custom is
                // chosen.
                setting_definitions.AddListSetting(OAUTH_REGISTRATION, "OAuth Registration",
                                                   "OAuth Registration for the connection to use. A custom registration is required if a different Redirect Uri is needed.", ReadOnly,
                                                   INBUILT, OAUTH_REGISTRATIONS);
                setting_definitions.AddTextSetting(CLIENT_ID, "Client ID",
                                                   "Client ID of the OAuth application registered for Dropbox", Any);
                setting_definitions.AddTextSetting(CLIENT_SECRET, "Client Secret",
                                                   "Client Secret of the OAuth application registered for Dropbox", Any);
                // The redirect field defaults to the same constant URL that the inbuilt
                // registration uses.
                setting_definitions.AddTextSetting(REDIRECT_URI, "Redirect URI",
                                                   "Redirect URI (localhost only)", Any, DropboxConstants.REDIRECT_URL);
                // Defaults to Implicit, which is refused in routing and service mode, so
                // background use needs Authorization Code and a completed sign-in.
                setting_definitions.AddListSetting(AUTHORISATION_TYPE, "Authorisation Type",
                                                   "The OAuth authorisation type to use, default is Implicit. Only use Authorization Code for background tasks (such as Routing) where UI interaction is not possible",
                                                   ReadOnly, IMPLICIT, AUTHORISATION_TYPES);
                setting_definitions.AddBrowseSetting(AUTHORISATION_TOKEN,
                                                     "OAuth Sign-In",
                                                     "Sign-in and store authorisation token. User will be prompted to login again once authorisation expires (except for when running PriraTor Server).",
                                                     ConnectorBrowseButtons.Button, Editable);
                setting_definitions.AddTextSetting(FORM_POSITION, "Authorisation Form Position", "Stores the Authorisation Form size and position", Any);
                // Hidden because it only holds window layout written by the login window, not a
                // value the user edits.
                setting_definitions[FORM_POSITION].Visible = false;
                return true;
            }
        }
    }
}
