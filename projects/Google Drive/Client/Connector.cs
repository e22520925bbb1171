/*
 * Describes the Google Drive connection settings, registers the action providers and builds
 * connected Drive clients on demand. CreateClient loads the settings and picks the OAuth client,
 * either from the inbuilt constants or from the custom settings. It reuses one SessionData per
 * OAuth client from a locked cache, chooses a token store, then connects and blocks until the
 * connection attempt finishes. Handlers for the settings panel show or hide the custom OAuth
 * fields and run the interactive sign-in, which stores the serialized token in the
 * AuthorisationToken setting. SettingDefinitions must run before the panel is edited, because it
 * attaches those handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.Client.Actions;

namespace PriraTor.Connectors.Google.Drive.Client
{
    /// <summary>
    /// Connector registry class, required by PriraTor client. 
    /// </summary>
    public class Connector : IConnector
    {
        /// <summary>
        /// Session data, one instance kept per OAuth client.
        /// </summary>
        private readonly Dictionary<string, SessionData> _stores = new Dictionary<string, SessionData>();

        /// <inheritdoc />
        public string Id { get; } = "Google.Drive";

        /// <inheritdoc />
        public string DisplayName { get; } = "Google Drive";

        /// <inheritdoc />
        public string Description { get; } = "Google Drive Connector";

        /// <inheritdoc />
        public string DocumentationPath { get; }

        /// <summary>
        /// Typed view over the connection settings: the static SettingDefinitions declares each id,
        /// and Load reads them back by the same constant ids, so renaming an id here changes both
        /// sides.
        /// </summary>
        private class Settings
        {
            public const string OAUTH_REGISTRATION = "OAuthRegistration";
            public const string CLIENT_ID = "ClientId";
            public const string CLIENT_SECRET = "ClientSecret";
            public const string REDIRECT_URI = "RedirectUri";
            public const string AUTHORISATION_TOKEN = "AuthorisationToken"; 
            /// <summary>
            /// Private unlike the other ids, so only Load and SettingDefinitions inside this class
            /// refer to the form position setting.
            /// </summary>
            const string FORM_POSITION = "FormPosition";
            
            public const string INBUILT = "Inbuilt";
            public const string CUSTOM = "Custom";
            /// <summary>
            /// The only values offered in the list; any other stored value makes CreateClient
            /// return false and OnBrowseSetting cancel the browse.
            /// </summary>
            static readonly string[] OAUTH_REGISTRATIONS = { INBUILT, CUSTOM };
            
            public string OAuthRegistration { get; private set; }
            public string ClientId { get; private set; }
            public string ClientSecret { get; private set; }
            public Uri RedirectUri { get; private set; }
            public string AuthorisationToken { get; private set; }
            /// <summary>
            /// Kept as the setting object rather than its string value, and handed as such to
            /// ClientSession and to the login window.
            /// </summary>
            public ISetting FormPosition { get; private set; }
            
            /// <summary>
            /// Reads every setting, including the custom OAuth ones even when Inbuilt is selected,
            /// so each id must exist in action_settings.
            /// </summary>
            public void Load(ISettings action_settings)
            {
                OAuthRegistration = action_settings[OAUTH_REGISTRATION].Value;
                ClientId = action_settings[CLIENT_ID].Value;
                ClientSecret = action_settings[CLIENT_SECRET].Value;
                // Throws when the stored value is not an absolute URI, whichever registration is
                // selected; in CreateClient and OnBrowseSetting that exception is caught and
                // logged.
                RedirectUri = new Uri(action_settings[REDIRECT_URI].Value);
                AuthorisationToken = action_settings[AUTHORISATION_TOKEN].Value;
                FormPosition = action_settings[FORM_POSITION];
            }

            /// <summary>
            /// Define global connection settings here.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings setting_definitions)
            {
                // Defaults to Inbuilt, so a new connection needs no Client ID, Client Secret or
                // Redirect URI until Custom is picked.
                setting_definitions.AddListSetting(OAUTH_REGISTRATION, "OAuth Registration", "OAuth Registration for the connection to use. A custom registration is required if a different Redirect Uri is needed.", ConnectorEditModes.AddAndEdit, INBUILT, OAUTH_REGISTRATIONS);
                setting_definitions.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the OAuth application registered for Google Drive");
                setting_definitions.AddTextSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the OAuth application registered for Google Drive");
                setting_definitions.AddTextSetting(REDIRECT_URI, "Redirect URI", "Redirect URI (localhost only)", default_value: DriveConstants.REDIRECT_URL);
                // A browse setting: pressing its button raises SettingBrowsing, which
                // OnBrowseSetting handles by running the sign-in.
                setting_definitions.AddBrowseSetting(AUTHORISATION_TOKEN, "OAuth Sign-In", "Sign-in and store authorisation token. User will be prompted to login again once authorisation expires (except for when running PriraTor Server).");
                setting_definitions.AddTextSetting(FORM_POSITION, "Authorisation Form Position", "Stores the Authorisation Form size and position");
                (setting_definitions[FORM_POSITION]).Visible = false;

                return true;
            }
        }
        
        /// <inheritdoc />
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Every factory passes this same connector instance, so the providers it creates share
            // its _stores cache rather than holding separate copies.
            actions.RegsiterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this));
            actions.RegsiterType<IJobImportDocuments, JobImportDocumentsProvider>(() => new JobImportDocumentsProvider(this));
            actions.RegsiterType<IKfiBrowse, KfiBrowseFolderProvider>(() => new KfiBrowseFolderProvider(this));
            actions.RegsiterType<IKfiBrowse, KfiBrowsesDocumentProvider>(() => new KfiBrowsesDocumentProvider(this));
            actions.RegsiterType<IJobOutputDocument, JobOutputDocumentProvider>(() => new JobOutputDocumentProvider(this));
            actions.RegsiterType<IRoutingImportDocuments, RoutingImportDocumentsProvider>(() => new RoutingImportDocumentsProvider(this));
            actions.RegsiterType<IRoutingOutputDocument, RoutingOutputDocumentProvider>(() => new RoutingOutputDocumentProvider(this));
            actions.RegsiterType<IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this)); 
        }
        
        /// <inheritdoc />
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The handlers are attached to the definitions object before the settings are
            // declared, so edits in the panel reach OnBrowseSetting, OnInitialiseSettings and
            // OnSettingChanging on this instance.
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            setting_definitions.InitialisedForEdit += OnInitialiseSettings;
            setting_definitions.SettingChanging += OnSettingChanging;
            
            return Settings.SettingDefinitions(context, setting_definitions);
        }

        /// <inheritdoc />
        ActionResult IConnector.Heartbeat(IBasicContext context)
        {
            return ActionResult.Ok;
        }

        /// <inheritdoc />
        ActionResult IConnector.Load(IBasicContext context, IServiceCollection service_collection)
        {
            return ActionResult.Ok;
        }

        /// <inheritdoc />
        ActionResult IConnector.Unload(IBasicContext context)
        {
            return ActionResult.Ok;
        }

        /// <summary>
        /// Returns true only when ConnectAsync reports success. On an unknown registration, client
        /// stays null. On a failed connect, client has already been assigned at the DriveClient
        /// line even though the method returns false. Exceptions, such as a bad Redirect URI or a
        /// missing token when running as a service, are logged and also give false.
        /// </summary>
        internal bool CreateClient(IContext context, ISettings connection_settings, out IDriveClient client)
        {
            client = null;

            try
            {
                var settings = new Settings();
                settings.Load(connection_settings);
                
                OAuthClient oauth_client = null;
                
                switch (settings.OAuthRegistration)
                {
                    case Settings.INBUILT:
                        oauth_client = new OAuthClient
                        {
                            ClientId = DriveConstants.CLIENT_ID,
                            ClientSecret = DriveConstants.CLIENT_SECRET,
                            RedirectUri = new Uri(DriveConstants.REDIRECT_URL),
                            Scope = DriveConstants.SCOPES
                        };
                        break;
                    
                    case Settings.CUSTOM:
                        oauth_client = new OAuthClient
                        {
                            ClientId = settings.ClientId,
                            ClientSecret = settings.ClientSecret,
                            RedirectUri = settings.RedirectUri,
                            Scope = DriveConstants.SCOPES
                        };
                        break;
                    
                    default:
                        // No log entry is written for an unknown registration value; the caller
                        // only sees false.
                        return false;
                }

                // One SessionData is kept per OAuth client, so registrations do not share it.
                var store_key = oauth_client.ClientId + "|" + oauth_client.RedirectUri;
                SessionData store;
                lock (_stores)
                {
                    if (!_stores.TryGetValue(store_key, out store))
                    {
                        store = new SessionData(oauth_client);
                        _stores[store_key] = store;
                    }
                }
                
                var provider = AuthorisationProviderFactory(context);
                // Can throw when running as a service without a stored token; the catch below
                // turns that into a logged false result.
                var token_store = TokenStoreFactory(context, connection_settings, store);

                SafeWindowHandle window_handle = null;
                var form = context.OwnerWindow as Form;
                // The owner window's handle is only taken when the owner is not a Form or when
                // this code already runs on that form's UI thread; from another thread
                // window_handle stays null and the session gets no owner window.
                if (form == null || !form.InvokeRequired)
                {
                    window_handle = SafeWindowHandle.FromWindow(context.OwnerWindow);
                }

                context.LogDebugMessage(LogLevel.Info, "Creating session: ClientId='" +  oauth_client.ClientId + "'");

                var session = new ClientSession(context, oauth_client, token_store, provider, window_handle, settings.FormPosition);

                client = new DriveClient(context, session, true);
                // Blocks on the async connect; GetAwaiter().GetResult() rethrows the original
                // exception rather than an AggregateException, so the catch logs the real error
                // message.
                var result = client.ConnectAsync().GetAwaiter().GetResult();

                if (result.Success)
                {
                    context.LogDebugMessage(LogLevel.Info, "Connection successful");
                    return true;
                }

                // Falls through to return false, leaving the unconnected client in the out
                // parameter.
                context.LogDebugMessage(LogLevel.Warning, "Unable to connect to Google Drive. Status: " + result.ErrorMessage);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);
                context.LogUserErrorMessage("CreateClient Ex: " + ex.Message);
            }  

            return false;
        }
        
        private IAuthorizationProvider AuthorisationProviderFactory(IContext context)
        {
            var auth_server = new AuthorizationServer(
                new Uri(DriveConstants.AUTHORISATION_ENDPOINT),
                new Uri(DriveConstants.TOKEN_ENDPOINT));
            
            // Each call builds a new authorization-code provider against the fixed Google
            // endpoints; nothing is cached between calls.
            return AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, auth_server);
        }
        
        /// <summary>
        /// Picks where tokens live. A service with an empty AuthorisationToken throws at once.
        /// Routing mode, running as a service, or a non-empty stored token all use
        /// SettingTokenStore over that setting. Only an interactive run with no stored token uses
        /// MemoryTokenStore over the shared SessionData, so its token lasts as long as this
        /// connector keeps that cache entry.
        /// </summary>
        private ITokenStore TokenStoreFactory(IContext context, ISettings connection_settings, SessionData session_data)
        {
            if (context.RunningAsService && string.IsNullOrEmpty(connection_settings[Settings.AUTHORISATION_TOKEN].Value))
            {
                throw new Exception("No authorisation token found. OAuth Sign-In must be performed in the connection settings panel before this connector can be used in a background service.");
            }

            if (context.RoutingMode || context.RunningAsService || !string.IsNullOrEmpty(connection_settings[Settings.AUTHORISATION_TOKEN].Value))
            {
                context.LogDebugMessage(LogLevel.Debug, "Creating SettingTokenStore");
                return new SettingTokenStore(context, connection_settings[Settings.AUTHORISATION_TOKEN]);
            }
            else
            {
                context.LogDebugMessage(LogLevel.Debug, "Creating MemoryTokenStore");
                return new MemoryTokenStore(context, session_data);
            }
        }

        /// <summary>
        /// Uses e.NewValue because the setting still holds the old value while it is changing.
        /// </summary>
        private void OnSettingChanging(object sender, SettingChangingEventArgs e)
        {
            if (e.CurrentSetting.Id == Settings.OAUTH_REGISTRATION)
            {
                UpdateAuthSettingsVisibility(e.NewValue, e.ActionSettings);
            }
        }
        
        /// <summary>
        /// Brings field visibility in line with the stored registration when the panel opens for
        /// editing.
        /// </summary>
        private void OnInitialiseSettings(object sender, SettingsInitialisedEventArgs e)
        {
            UpdateAuthSettingsVisibility(e.ActionSettings[Settings.OAUTH_REGISTRATION].Value, e.ActionSettings);
        }

        /// <summary>
        /// Values other than Inbuilt and Custom leave visibility as it was.
        /// </summary>
        static void UpdateAuthSettingsVisibility(string authentication_type, ISettings connection_settings)
        {
            switch (authentication_type)
            {
                case Settings.INBUILT:
                    connection_settings[Settings.CLIENT_ID].Visible = false;
                    connection_settings[Settings.CLIENT_SECRET].Visible = false;
                    connection_settings[Settings.REDIRECT_URI].Visible = false;
                    break;
                
                case Settings.CUSTOM:
                    connection_settings[Settings.CLIENT_ID].Visible = true;
                    connection_settings[Settings.CLIENT_SECRET].Visible = true;
                    connection_settings[Settings.REDIRECT_URI].Visible = true;
                    break;
            }
        }
        
        /// <summary>
        /// Only the AuthorisationToken setting is handled; browsing any other setting leaves e
        /// untouched. The sign-in repeats the registration choice from CreateClient. If it throws,
        /// the error is logged, e.NewValue is not set and the browse is not cancelled.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                switch (e.CurrentSetting.Id)
                {
                    case Settings.AUTHORISATION_TOKEN:
                        var settings = new Settings();
                        settings.Load(e.ActionSettings);
                        
                        OAuthClient oauth_client = null;
                        
                        switch (settings.OAuthRegistration)
                        {
                            case Settings.INBUILT:
                                oauth_client = new OAuthClient
                                {
                                    ClientId = DriveConstants.CLIENT_ID,
                                    ClientSecret = DriveConstants.CLIENT_SECRET,
                                    RedirectUri = new Uri(DriveConstants.REDIRECT_URL),
                                    Scope = DriveConstants.SCOPES
                                };
                                break;
                    
                            case Settings.CUSTOM:
                                oauth_client = new OAuthClient
                                {
                                    ClientId = settings.ClientId,
                                    ClientSecret = settings.ClientSecret,
                                    RedirectUri = settings.RedirectUri,
                                    Scope = DriveConstants.SCOPES
                                };
                                break;
                    
                            default:
                                // Cancels the browse so the setting keeps its current value when
                                // the registration is unrecognised.
                                e.Cancel = true;
                                return;
                        }
                        
                        var provider = AuthorisationProviderFactory(e.Context);
                        var token_store = new SettingTokenStore(e.Context, e.ActionSettings[Settings.AUTHORISATION_TOKEN]);
                        var window_handle = SafeWindowHandle.FromWindow(e.Context.OwnerWindow);
                        // Blocks until the user finishes or leaves the login window, and passes
                        // the form position setting along with the owner handle.
                        var token = OAuthUtil.ShowLoginWindowAndGetAccessTokenAsync(e.Context, oauth_client, provider, window_handle, settings.FormPosition).GetAwaiter().GetResult();

                        // The serialized token becomes the setting's value; once it is saved,
                        // TokenStoreFactory picks SettingTokenStore for this connection.
                        e.NewValue = TokenSerializer.Serialize(token);
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex, false);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }
        }
    }
}
