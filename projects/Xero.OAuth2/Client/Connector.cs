/*
 * Defines the settings for an OAuth-based accounting connector, runs the sign-in and tenant-picker
 * dialogs when those settings are browsed, registers the upload, browse and validation providers,
 * and builds API clients for them. Sessions are cached in a dictionary keyed by client ID and
 * secret. Load creates that cache, and Unload empties it, so Load must run before any browse or
 * client call. Building a client parses the Tenant setting, reuses or creates the session data,
 * and picks a token store based on how the host is running and whether a token is already saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Xero.Client.Actions;
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Xero.Shared;

namespace PriraTor.Connectors.Xero.Client
{
    public class Connector : IConnector
    {
        #region Constant members

        /// <summary>
        /// These strings both register each setting in SettingDefinitions and look it up again by
        /// indexer in the rest of the class, so both uses rely on the same constant.
        /// </summary>
        private const string       CLIENT_ID                  = "ClientId";
        private const string       CLIENT_SECRET              = "ClientSecret";
        private const string       REDIRECT_URI               = "RedirectUri";
        private const string       AUTHORISATION_FORM_POSITION = "AuthorisationFormPosition";
        private const string       AUTHORISATION_TOKEN        = "AuthorisationToken";
        private const string       TENANT                     = "Tenant";

        #endregion


        #region Private members

        /// <summary>
        /// Entries are never removed one at a time, so every distinct client ID and secret pair
        /// used since Load keeps its session data, token and tenant caches until Unload.
        /// </summary>
        private Dictionary<SessionKey, SessionData> _sessions;

        #endregion


        #region IConnector implementation

        public string Id => "Xero.OAuth2";

        public string DisplayName => "Xero";

        public string Description => "Provides browse and upload functionality for Xero accounting software";

        public string DocumentationPath => "PriraTor_Xero_OAuth2_User_Guide.pdf";


        /// <summary>
        /// Only the two browse settings raise SettingBrowsing; the handler acts on the token and
        /// tenant ids and ignores any other id.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(
                CLIENT_ID,
                "Client ID",
                "Client ID for application registration");

            setting_definitions.AddPasswordSetting(
                CLIENT_SECRET,
                "Client Secret",
                "Client Secret for application registration");

            setting_definitions.AddTextSetting(
                REDIRECT_URI,
                "Redirect URI",
                "Redirect URI (localhost only) for the application registration");

            setting_definitions.AddBrowseSetting(
                AUTHORISATION_TOKEN,
                "OAuth Sign-In",
                "Sign-in and store authorisation token. User will be prompted to login again once authorisation expires (except for when running PriraTor Server)."
            );

            // The label reuses the id and the description is empty; the value is written only by
            // the tenant picker below, as the text form of the chosen tenant.
            setting_definitions.AddBrowseSetting(
                TENANT,
                TENANT,
                ""
            );

            // This setting is hidden and is handed to the login window on each sign-in, so the
            // window's size and position are kept between sign-ins.
            setting_definitions.AddTextSetting(AUTHORISATION_FORM_POSITION, "Authorisation Form Position", "Stores the Authorisation Form size and position");
            setting_definitions[AUTHORISATION_FORM_POSITION].Visible = false;

            setting_definitions.SettingBrowsing += OnSettingBrowsing;
            return true;
        }


        /// <summary>
        /// Any exception from sign-in, settings parsing or the tenant lookup is logged and shown to
        /// the user; in that case NewValue is not assigned.
        /// </summary>
        void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                SafeWindowHandle owner_window = SafeWindowHandle.FromWindow(e.Context.OwnerWindow);

                switch (e.CurrentSetting.Id)
                {
                    case AUTHORISATION_TOKEN:
                        {
                            var oauth_client = CreateOAuthClient(e.ConnectionSettings);
                            var authorisation_provider = new XeroAuthorizationCodeFlow();

                            var token_store = new SettingTokenStore(
                                e.Context,
                                e.ActionSettings[AUTHORISATION_TOKEN]);

                            var form_position = e.ActionSettings[AUTHORISATION_FORM_POSITION];

                            // The async login runs on the thread pool and the handler blocks on
                            // it, so the login continuations do not need the blocked UI thread to
                            // finish.
                            var oauth_token = Task.Run(() => OAuthUtil.ShowLoginWindowAndGetAccessTokenAsync(
                                e.Context,
                                oauth_client,
                                authorisation_provider,
                                owner_window,
                                form_position)).GetAwaiter().GetResult();

                            // Storing the serialized token makes the setting non-empty, which is
                            // what later makes TokenStoreFactory choose SettingTokenStore and lets
                            // a background service run.
                            e.NewValue = TokenSerializer.Serialize(oauth_token);

                            e.Context.LogDebugMessage(LogLevel.Developer, "New OAuth Token stored");

                            break;
                        }

                    case TENANT:
                        {
                            // The tenant lookup uses the same cached session data that API clients
                            // use, so it shares their token when the client ID and secret match.
                            var session = GetOrCreateSession(e.Context, e.ConnectionSettings, owner_window);

                            List<TenantNameAndId> tenants = Task.Run(() => TenantUtil.GetTenantNamesAndIds(e.Context, session)).GetAwaiter().GetResult();
                            var tenant_names = tenants.Select((t) => t.Name).ToArray();

                            // The name array is projected from the same tenants list in the same
                            // order, so the returned index maps straight back to it. For example,
                            // with tenants [A, B] and the second name picked, result.First() is 1
                            // and B's text form is stored, which CreateApiClient later parses back
                            // with ParseOrNull. A result other than Success leaves the setting
                            // unchanged.
                            if (e.Context.FormTools.ShowChooseFromListForm(
                                "Tenants", 
                                "Select a Tenant", 
                                tenant_names, 
                                new int[0], 
                                false, 
                                out var result, 
                                owner: owner_window) == ActionResult.Success)
                            {
                                var tenant = tenants[result.First()];
                                e.NewValue = tenant.ToString();
                            }

                            break;
                        }

                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex);
                e.Context.LogUserErrorMessage($"OnSettingBrowsing Ex: {ex.Message}");
            }
        }


        /// <summary>
        /// Five providers are registered under IUploadDocument. Each factory passes this connector
        /// instance to the provider it creates.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegsiterType<IKfiBrowse, DefaultKfiBrowseProvider>(() => new DefaultKfiBrowseProvider(this));
            actions.RegsiterType<IValidation, DefaultValidationProvider>(() => new DefaultValidationProvider(this));
            actions.RegsiterType<IUploadDocument, InvoiceUploadProvider>(() => new InvoiceUploadProvider(this));
            actions.RegsiterType<IUploadDocument, BankTransactionUploadProvider>(() => new BankTransactionUploadProvider(this));
            actions.RegsiterType<IUploadDocument, CreditNoteUploadProvider>(() => new CreditNoteUploadProvider(this));
            actions.RegsiterType<IUploadDocument, BasicInvoiceUploadProvider>(() => new BasicInvoiceUploadProvider(this));
            actions.RegsiterType<IUploadDocument, BasicBankTransactionUploadProvider>(() => new BasicBankTransactionUploadProvider(this));
        }


        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // A fresh dictionary replaces any previous one, dropping all earlier sessions.
            _sessions = new Dictionary<SessionKey, SessionData>();
            return ActionResult.Success;
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        public ActionResult Unload(IBasicContext context)
        {
            // This clears every cached session along with its tenant caches, so in-memory tokens
            // held by MemoryTokenStore are lost and must be obtained again.
            _sessions.Clear();
            return ActionResult.Success;
        }

        #endregion


        #region Helper methods

        /// <summary>
        /// Rules, in order: a service with no saved token throws. Routing mode, service mode or a
        /// saved token uses the setting-backed store. Otherwise the token lives only in the session
        /// data. For example, an interactive run with an empty token setting gets a
        /// MemoryTokenStore, while the same run after OAuth Sign-In gets a SettingTokenStore.
        /// </summary>
        ITokenStore TokenStoreFactory(IContext context, ISettings connection_settings, SessionData session_data)
        {
            if (context.RunningAsService && string.IsNullOrEmpty(connection_settings[AUTHORISATION_TOKEN].Value))
            {
                throw new Exception($"No authorisation token found. OAuth Sign-In must be performed in the connection settings panel before this connector can be used in a background service.");
            }

            // A service reaching this line always has a saved token because of the check above.
            if (context.RoutingMode || context.RunningAsService || !string.IsNullOrEmpty(connection_settings[AUTHORISATION_TOKEN].Value))
            {
                context.LogDebugMessage(LogLevel.Verbose, "Creating SettingTokenStore");
                return new SettingTokenStore(context, connection_settings[AUTHORISATION_TOKEN]);
            }
            else
            {
                context.LogDebugMessage(LogLevel.Verbose, "Creating MemoryTokenStore");
                return new MemoryTokenStore(context, session_data);
            }
        }

        /// <summary>
        /// Session data is reused per client ID and secret, but a new Session and token store are
        /// built on every call, so the token-store choice follows the current settings each time.
        /// </summary>
        IXeroSession GetOrCreateSession(IContext context, ISettings connection_settings, SafeWindowHandle owner_window)
        {
            var oauth_client = CreateOAuthClient(connection_settings);

            var form_position = connection_settings[AUTHORISATION_FORM_POSITION];


            // Keys compare by ID and secret text only, so separate OAuthClient objects with the
            // same credentials find the same entry; the redirect URI and scope play no part.
            var key = new SessionKey(oauth_client);

            if (_sessions.TryGetValue(key, out SessionData session_data))
            {
                context.LogDebugMessage(LogLevel.Developer, $"Found existing session data: Key='{oauth_client.ClientId}'");
            }
            else
            {
                context.LogDebugMessage(LogLevel.Developer, $"Creating new session data: Key='{oauth_client.ClientId}'");
                session_data = new SessionData(oauth_client);

                // The failed TryGetValue above means the key is absent here, so Add does not hit a
                // duplicate.
                _sessions.Add(key, session_data);
            }

            var authorisation_provider = new XeroAuthorizationCodeFlow();

            var token_store = TokenStoreFactory(context, connection_settings, session_data);

            context.LogDebugMessage(LogLevel.Developer, $"Creating session: ClientId='{oauth_client.ClientId}'");

            return new Session(context, session_data, token_store, authorisation_provider, owner_window, form_position);
        }


        /// <summary>
        /// Placeholders in the Tenant setting are expanded before parsing. On a parse failure this
        /// returns false with client set to null and the user told, and no session is created.
        /// </summary>
        internal bool CreateApiClient(IContext context, ISettings connection_settings, out XeroClient client)
        {
            // Parse the Tenant setting to retrieve the Name and ID
            var tenant = TenantNameAndId.ParseOrNull(context.ReplacePlaceholders(connection_settings[TENANT].Value));

            if (tenant == null)
            {
                context.LogDebugMessage(LogLevel.Warning, "Invalid tenant name and id defined in connection settings");
                context.LogUserErrorMessage("Invalid Tenant Name and ID.");
                client = null;
                return false;
            }

            context.LogDebugMessage(LogLevel.Verbose, $"Tenant Id '{tenant.Id}', Name='{tenant.Name}'");

            // The context's owner window is passed so that any sign-in window the session opens
            // has a parent.
            var session = GetOrCreateSession(context, connection_settings, SafeWindowHandle.FromWindow(context.OwnerWindow));

            client = new XeroClient(context, session, tenant.Id);
            return true;
        }

        /// <summary>
        /// Builds a new client from the current settings on every call. An empty or malformed
        /// Redirect URI makes the Uri constructor throw, and the browse handler catches and reports
        /// that. The scope list is fixed here and is the same for every connection.
        /// </summary>
        static OAuthClient CreateOAuthClient(ISettings connection_settings)
        {
            var client = new OAuthClient();

            client.ClientId = connection_settings[CLIENT_ID].Value;
            client.ClientSecret = connection_settings[CLIENT_SECRET].Value;
            client.RedirectUri = new Uri(connection_settings[REDIRECT_URI].Value);
            client.Scope = new[]
            {
                "openid",
                "profile",
                "offline_access",
                "files",
                "accounting.settings.read",
                "accounting.transactions",
                "accounting.contacts",
                "accounting.attachments"
            };

            return client;
        }

        #endregion
    }
}
