/*
 * Defines the SharePoint 2013 connector: the connection settings it offers, their visibility
 * rules, and how those settings become a SharePointClient. SettingDefinitions adds the settings
 * and hooks two events, and both events feed UpdateAuthSettingsVisibility. CreateConnection and
 * TestConnection both go through ParseConnectionSettings, which resolves placeholders and maps the
 * chosen authentication label to AuthenticationMethods. For OAuth, GetAuthenticationOptionsCore
 * builds Azure AD authorization-code options, which a factory from the context turns into the
 * handler passed to ClientContextFactory and then ConnectionManager.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.SharePoint.Authentication;
using PriraTor.Connectors.SharePoint.Library;
using PriraTor.Connectors.SharePoint2013.Client.Actions;
using PriraTor.Connectors.SharePoint2013.Library;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.SharePoint2013.Client
{
	/// <summary>
	/// Acts as the connector entry point and also supplies the authentication and connection-test
	/// features, so the same settings parsing serves connecting, OAuth sign-in and testing.
	/// </summary>
	internal class Connector : IConnector, IAuthenticationFeature, IConnectionTestFeature
	{
		public string Id { get; } = "Microsoft.SharePoint.2013";
		public string DisplayName { get; } = "SharePoint 2013";
		public string Description { get; } = "SharePoint 2013 Connector";

		public string DocumentationPath { get; }

		/// <summary>
		/// Each provider factory builds a new provider around this connector instance, so every
		/// registered action reaches the settings parsing and CreateConnection defined here.
		/// </summary>
		public void RegisterActions(IBasicContext context, IConnectorActions actions)
		{
			// Type-safedocument providers
            actions.RegisterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this), new ActionDescription());
			actions.RegisterType<IJobOutputDocument, JobOutputDocumentProvider>(() => new JobOutputDocumentProvider(this), new ActionDescription());
	        actions.RegisterType<IKfiBrowse, KfiBrowseProvider>(() => new KfiBrowseProvider(this), new ActionDescription());
            actions.RegisterType<IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this), new ActionDescription());
        }

        /// <summary>
        /// These ids both define the settings and look them up later; a setting id used in
        /// UpdateAuthSettingsVisibility or ParseConnectionSettings must match one added in
        /// SettingDefinitions.
        /// </summary>
        private const string SITE_URL = "Site";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string DOMAIN = "Domain";

        private const string AUTHENTICATION_METHOD = "AuthenticationMethod";
        private const string OAUTH_REGISTRATION = "OAuthRegistration";
        private const string CLIENT_ID = "ClientId";
        private const string CLIENT_SECRET = "ClientSecret";
        private const string DESKTOP_REDIRECT_URI = "RedirectUri";
        private const string TENANT_ID = "TenantId";

        private const string INBUILT = "Inbuilt";
        private const string CUSTOM = "Custom";
        /// <summary>
        /// Only CUSTOM is tested anywhere; any registration value other than CUSTOM is treated as
        /// the inbuilt registration.
        /// </summary>
        private static readonly string[] OAUTH_REGISTRATIONS = new[] { INBUILT, CUSTOM };

        private const string DEFAULT_AUTHENTICATION = "Default";
        private const string SHAREPOINT_ONLINE_AUTHENTICATION = "SharePoint Online Credentials";
        private const string SHAREPOINT_ONLINE_LEGACY_AUTHENTICATION = "SharePoint Online Credentials (Legacy)";
        private const string CLAIMS_BASED_AUTHENTICATION = "Claims-based";
        private const string OAUTH_AUTHENTICATION = "OAuth";

        /// <summary>
        /// These labels are shown in the list and are also the exact strings compared in
        /// UpdateAuthSettingsVisibility and ParseConnectionSettings, so changing a label changes
        /// what those comparisons match.
        /// </summary>
        private readonly string[] AUTHENTICATION_METHODS =
            new[] { DEFAULT_AUTHENTICATION, SHAREPOINT_ONLINE_AUTHENTICATION, SHAREPOINT_ONLINE_LEGACY_AUTHENTICATION, CLAIMS_BASED_AUTHENTICATION, OAUTH_AUTHENTICATION };

		/// <summary>
		/// The handlers are attached before the settings are added, but they only run when the
		/// settings are initialised or changed. By then they can index every id below, and
		/// UpdateAuthSettingsVisibility needs all eight dependent ids to exist.
		/// </summary>
		public bool SettingDefinitions(IContext context, ISettings connection_settings)
		{
            connection_settings.InitialisedForEdit += OnInitialiseSettings;
            connection_settings.SettingChanging += OnSettingChanging;

            // The server name / domain to connect to
            connection_settings.AddTextSetting(SITE_URL, "SharePoint Site URL", "The URL (or server name) of the SharePoint site to connect to");

            // Defaults to DEFAULT_AUTHENTICATION; the list values are the AUTHENTICATION_METHODS
            // labels, so a stored value can be compared directly against those constants.
            connection_settings.AddListSetting(AUTHENTICATION_METHOD, "Authentication Method", "Select the authentication method required for this connection. SharePoint Online Credentials can only be used with SharePoint Online sites that have legacy authentication enabled.", edit_mode: ConnectorEditModes.ReadOnly, DEFAULT_AUTHENTICATION, AUTHENTICATION_METHODS);
            connection_settings.AddListSetting(OAUTH_REGISTRATION, "OAuth Registration", "OAuth Registration for the connection to use. A custom registration is required if a different Redirect Uri is needed.", edit_mode: ConnectorEditModes.ReadOnly, INBUILT, OAUTH_REGISTRATIONS );
			connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the OAuth application registered for SharePoint");
            connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the OAuth application registered for SharePoint");
            // This default matches the redirect URI that ParseConnectionSettings forces for the
            // inbuilt registration. The setting is only read when the registration is CUSTOM.
            connection_settings.AddTextSetting(DESKTOP_REDIRECT_URI, "Desktop Redirect URL", "Redirect URI (localhost only)", default_value: "http://localhost:5000/");
            connection_settings.AddTextSetting(TENANT_ID, "Tenant ID", "Tenant ID of the OAuth application registered in Azure AD. This is only required for Single Tenant Azure AD registration");

            connection_settings.AddTextSetting(USERNAME, USERNAME, "Username on the server (leave blank to use local credentials)");
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Password on the server (leave blank to use local credentials)");
            connection_settings.AddTextSetting(DOMAIN, DOMAIN, "Domain of the server (leave blank to use local credentials)");

            return true;
		}

        /// <summary>
        /// Only changes to the authentication method or the OAuth registration affect visibility;
        /// other settings are ignored. The setting being changed takes its value from e.NewValue,
        /// while its partner is read from the collection.
        /// </summary>
        private void OnSettingChanging(object sender, SettingChangingEventArgs e)
        {
            var updated_setting_id = e.CurrentSetting.Id;
            if (updated_setting_id == AUTHENTICATION_METHOD)
            {
                var authentication_method = e.NewValue;
                var oauth_registration = e.ActionSettings[OAUTH_REGISTRATION].Value;

                UpdateAuthSettingsVisibility(authentication_method, oauth_registration, e.ActionSettings);
            }
            else if (updated_setting_id == OAUTH_REGISTRATION)
            {
                var authentication_method = e.ActionSettings[AUTHENTICATION_METHOD].Value;
                var oauth_registration = e.NewValue;

                UpdateAuthSettingsVisibility(authentication_method, oauth_registration, e.ActionSettings);
            }
        }

        /// <summary>
        /// Applies the visibility rules to the stored values when editing begins, so a saved OAuth
        /// + Custom connection opens with its client fields already shown.
        /// </summary>
        private void OnInitialiseSettings(object sender, SettingsInitialisedEventArgs e)
        {
            var authentication_method = e.ActionSettings[AUTHENTICATION_METHOD].Value;
            var oauth_registration = e.ActionSettings[OAUTH_REGISTRATION].Value;

            UpdateAuthSettingsVisibility(authentication_method, oauth_registration, e.ActionSettings);
        }

        /// <summary>
        /// Hides all eight dependent settings first and then re-shows those for the current method,
        /// so switching methods never leaves fields from the previous one visible. Only visibility
        /// changes; hidden values stay in place. For example, OAuth with Inbuilt shows only the
        /// registration and tenant id, and OAuth with Custom adds client id, secret and redirect
        /// URI. Claims-based, or a value matching no label, shows none of them.
        /// </summary>
        private static void UpdateAuthSettingsVisibility(string authentication_method, string oauth_registration, ISettings connection_settings)
        {
            connection_settings[USERNAME].Visible = false;
            connection_settings[PASSWORD].Visible = false;
            connection_settings[DOMAIN].Visible = false;

            connection_settings[OAUTH_REGISTRATION].Visible = false;
            connection_settings[TENANT_ID].Visible = false;
            connection_settings[CLIENT_ID].Visible = false;
            connection_settings[CLIENT_SECRET].Visible = false;
            connection_settings[DESKTOP_REDIRECT_URI].Visible = false;

            if (authentication_method == DEFAULT_AUTHENTICATION || authentication_method == SHAREPOINT_ONLINE_AUTHENTICATION || authentication_method == SHAREPOINT_ONLINE_LEGACY_AUTHENTICATION)
            {
                connection_settings[USERNAME].Visible = true;
                connection_settings[PASSWORD].Visible = true;
                connection_settings[DOMAIN].Visible = true;
            }
            else if (authentication_method == CLAIMS_BASED_AUTHENTICATION)
            {
            }
            else if (authentication_method == OAUTH_AUTHENTICATION)
            {
                connection_settings[OAUTH_REGISTRATION].Visible = true;
                connection_settings[TENANT_ID].Visible = true;
                if (oauth_registration == CUSTOM)
                {
                    connection_settings[CLIENT_ID].Visible = true;
                    connection_settings[CLIENT_SECRET].Visible = true;
                    connection_settings[DESKTOP_REDIRECT_URI].Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns null options for non-OAuth settings, so it is only called when the method is
        /// OAuth.
        /// </summary>
        private static OAuthAuthenticationHandler CreateOAuthAuthenticationHandler(IContext context, ConnectionSettings connection_settings)
        {
            var options = GetAuthenticationOptionsCore(connection_settings);
            var authenticator = context.GetService<IOAuth2AuthenticationHandlerFactory>().Create(options);
            return new OAuthAuthenticationHandler(authenticator);
        }

        /// <summary>
        /// On failure the error is logged as a user error message and connection is null.
        /// </summary>
        public bool CreateConnection(IContext context, ISettings connection_settings, out SharePointClient connection)
        {
            var (success, error_message, connection2) = CreateConnection(context, connection_settings);
            connection = connection2;
            if (!success)
                context.LogUserErrorMessage(error_message);
            return success;
        }

        /// <summary>
        /// Cancellation is rethrown so the framework sees it. Any other exception is logged with
        /// its full text as a warning and returned as (false, message, null) instead of
        /// propagating.
        /// </summary>
        public (bool success, string error_message, SharePointClient connection) CreateConnection(IContext context, ISettings connection_settings)
        {
            try
            {
                var settings = ParseConnectionSettings(context, connection_settings);

                // Non-OAuth methods get a NullOAuthAuthenticationHandler, so ClientContextFactory
                // always receives a handler.
                IOAuthAuthenticationHandler auth_handler = settings.AuthenticationMethod == AuthenticationMethods.OAuth ? CreateOAuthAuthenticationHandler(context, settings) : new SharePoint.Authentication.NullOAuthAuthenticationHandler();
                var client_context_factory = new SharePoint.Library.ClientContextFactory(context.Logger, auth_handler);
                var connection = ConnectionManager.Create(context.Logger, settings, client_context_factory);

                return (true, null, connection);
            }
            catch (OperationCanceledException)
            {
                // If we're cancelling, just let the exception get thrown up to the framework
                throw;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return (false, ex.Message, null);
            }
        }

		/// <summary>
		/// Every value passes through ReplacePlaceholders before use. An authentication method
		/// matching no label falls back to Default, and OAuthOptions is only assigned when the
		/// method is OAuth.
		/// </summary>
		private ConnectionSettings ParseConnectionSettings(IContext context, ISettings connection_settings)
		{
			var settings = new ConnectionSettings();

			settings.SiteUrl = context.ReplacePlaceholders(connection_settings[SITE_URL].Value);

            settings.TenantId = context.ReplacePlaceholders(connection_settings[TENANT_ID].Value);
            settings.Domain = context.ReplacePlaceholders(connection_settings[DOMAIN].Value);
			settings.Username = context.ReplacePlaceholders(connection_settings[USERNAME].Value);
			// Only the password and, below, the client secret include secure placeholders; the
			// other values resolve with the default options.
			settings.Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true });

            var auth_method = connection_settings[AUTHENTICATION_METHOD].Value;
            if (auth_method == DEFAULT_AUTHENTICATION)
			    settings.AuthenticationMethod = AuthenticationMethods.Default;
            else if (auth_method == SHAREPOINT_ONLINE_AUTHENTICATION)
				settings.AuthenticationMethod = AuthenticationMethods.SharePointOnlineCredentials;
            else if (auth_method == SHAREPOINT_ONLINE_LEGACY_AUTHENTICATION)
                settings.AuthenticationMethod = AuthenticationMethods.SharePointOnlineCredentialsLegacy;
            else if (auth_method == CLAIMS_BASED_AUTHENTICATION)
				settings.AuthenticationMethod = AuthenticationMethods.ClaimsBased;
			else if (auth_method == OAUTH_AUTHENTICATION)
				settings.AuthenticationMethod = AuthenticationMethods.OAuth;
            else
                settings.AuthenticationMethod = AuthenticationMethods.Default;

            if (settings.AuthenticationMethod == AuthenticationMethods.OAuth)
            {
                // A null or empty registration is not CUSTOM, so it takes the inbuilt branch.
                var oauth_registration = connection_settings[OAUTH_REGISTRATION].Value;

                if (oauth_registration != CUSTOM)
                {
                    // The with expression makes a copy of the inbuilt registration with only the
                    // redirect URI replaced. The Desktop Redirect URL setting therefore has no
                    // effect here.
                    settings.OAuthOptions = AzureAppRegistration.OAuthConnectionSettings with { RedirectUri = "http://localhost:5000/" };
                }
                else
                {
                    // A custom registration takes the client id, secret and redirect URI entirely
                    // from the connection settings.
                    settings.OAuthOptions = new OAuthConnectionSettings
                        {
                            ClientId = context.ReplacePlaceholders(connection_settings[CLIENT_ID].Value),
                            ClientSecret = context.ReplacePlaceholders(connection_settings[CLIENT_SECRET].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true }),
                            RedirectUri = context.ReplacePlaceholders(connection_settings[DESKTOP_REDIRECT_URI].Value)
                        };
                }
            }

			return settings;
		}

		public ActionResult Heartbeat(IBasicContext context)
		{
			// Always reports success and performs no check.
			return ActionResult.Success;
		}

		public ActionResult Load(IBasicContext context, Microsoft.Extensions.DependencyInjection.IServiceCollection service_collection)
		{
			// Registers the shared UI services into the host's service collection when the
			// connector loads.
			service_collection.AddSharedUI();
			return ActionResult.Success;
		}

		public ActionResult Unload(IBasicContext context)
		{
			return ActionResult.Success;
		}

        /// <summary>
        /// Used by the authentication feature; it parses the raw settings the same way as
        /// CreateConnection, so placeholders are already resolved in the options.
        /// </summary>
        public PriraTor.Integrations.Authentication.OAuth2.OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            var connection_settings2 = ParseConnectionSettings(context, connection_settings);
            return GetAuthenticationOptionsCore(connection_settings2);
        }

        /// <summary>
        /// The tenant is resolved from TenantId by AzureAdTenant.FromNameOrCommon and drives both
        /// endpoints. It is also sent as an extra "tenant" parameter to the authorization and token
        /// endpoints. The options use the authorization-code grant, force account selection with
        /// prompt=select_account, and send client credentials in the authorization header.
        /// OAuthOptions is dereferenced without a check, which relies on ParseConnectionSettings
        /// having set it for the OAuth method.
        /// </summary>
        private static PriraTor.Integrations.Authentication.OAuth2.OAuth2AuthenticationOptions GetAuthenticationOptionsCore(ConnectionSettings connection_settings)
        {
            if (connection_settings.AuthenticationMethod != AuthenticationMethods.OAuth)
                return null;

            var tenant = AzureAdTenant.FromNameOrCommon(connection_settings.TenantId);
            var endpoint_builder = new AzureAdEndpointBuilder(tenant);

            // Scope is the delegated scopes for the site URL joined by single spaces, the form
            // OAuth 2.0 expects for multiple scopes.
            return new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,

                AuthorizationEndpointUri = endpoint_builder.GetAuthorisationEndpoint(),
                AuthorizationEndpointAdditionalParameters = new Dictionary<string, string>
                {
                    ["tenant"] = (string)tenant,
                    ["prompt"] = "select_account"
                },
                TokenEndpointUri = endpoint_builder.GetTokenEndpoint(),
                TokenEndpointAdditionalParameters = new Dictionary<string, string>
                {
                    ["tenant"] = (string)tenant
                },
                ClientAuthenticationMethod = ClientAuthenticationMethods.AuthorizationHeader,

                ClientId = connection_settings.OAuthOptions.ClientId,
                ClientSecret = connection_settings.OAuthOptions.ClientSecret,
                DesktopRedirectUri = connection_settings.OAuthOptions.RedirectUri,

                Scope = string.Join(" ", AzureAppRegistration.GetDelegatedScopes(connection_settings.SiteUrl))
            };
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task. The connection is built and
        /// then discarded, so a successful test only means the settings parsed and
        /// ConnectionManager.Create returned without throwing.
        /// </summary>
        public Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            try
            {
                var (success, error_message, _) = CreateConnection(context, connection_settings);
                return Task.FromResult( (success, error_message) );
            }
            catch (OperationCanceledException)
            {
                // If we're cancelling, just let the exception get thrown up to the framework
                throw;
            }
            catch (Exception ex)
            {
                // Exceptions other than cancellation become a failed result carrying the exception
                // message, never a faulted task.
                return Task.FromResult( (false, ex.Message) );
            }
        }
    }
}
