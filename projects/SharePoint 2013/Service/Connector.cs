/*
 * Plugs SharePoint into the connector SDK. It registers the document and user/group actions,
 * declares the connection settings a user fills in, and turns those settings into a
 * SharePointClient. ParseConnectionSettings is the shared step that maps the raw setting strings
 * to a ConnectionSettings value: the authentication method and, only for OAuth, the client
 * registration. InteractiveAuthorisationParameters uses that result to tell the host whether to
 * run an OAuth2 authorization-code flow or to ask for a username and password. CreateConnection
 * then requires the resulting access token when OAuth is chosen, and CheckUserAuth runs it once
 * and turns its status or any exception into an ActionResult.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.SharePoint.Authentication;
using PriraTor.Connectors.SharePoint.Library;
using PriraTor.Connectors.SharePoint2013.Library;
using IContext = PriraTor.Connectors.Sdk.Service.IContext;
using PriraTor.Connectors.SharePoint2013.Service.Actions;

namespace PriraTor.Connectors.SharePoint2013.Service;

class Connector : IConnector
{
    /// <summary>
    /// Choices offered by the authentication list setting, in this order. Each entry must match a
    /// case in ParseConnectionSettings, or selecting it quietly falls back to Default.
    /// </summary>
    readonly string[] AUTHENTICATION_METHODS = new[]
    {
        DEFAULT_AUTHENTICATION,
        SHAREPOINT_ONLINE_AUTHENTICATION,
        SHAREPOINT_ONLINE_LEGACY_AUTHENTICATION,
        CLAIMS_BASED_AUTHENTICATION,
        OAUTH_AUTHENTICATION
    };
    const string SITE_URL = "SiteUrl";
    const string DOMAIN = "Domain";
    const string USERNAME = "Username";
    const string PASSWORD = "Password";
    const string AUTHENTICATION_METHOD = "AuthenticationMethod";
    const string OAUTH_REGISTRATION = "OAuthRegistration";
    const string CLIENT_ID = "ClientId";
    const string CLIENT_SECRET = "ClientSecret";
    const string REDIRECT_URI = "RedirectUri";
    const string TENANT_ID = "TenantId";
    /// <summary>
    /// Referencing the consts declared below is fine because consts are compile-time values, not
    /// fields that run in order.
    /// </summary>
    readonly static string[] OAUTH_REGISTRATIONS = new[] { INBUILT, CUSTOM };
    const string INBUILT = "Inbuilt";
    const string CUSTOM = "Custom";

    const string DEFAULT_AUTHENTICATION = "Default";
    const string SHAREPOINT_ONLINE_AUTHENTICATION = "SharePoint Online Credentials";
    const string SHAREPOINT_ONLINE_LEGACY_AUTHENTICATION = "SharePoint Online Credentials (Legacy)";
    const string CLAIMS_BASED_AUTHENTICATION = "Claims-based";
    const string OAUTH_AUTHENTICATION = "OAuth";

    public void RegisterActions(IBasicContext context, IConnectorActions actions)
    {
        // Each factory lambda builds a fresh provider bound to this connector only when the action
        // is requested. The two ISearch registrations are told apart by their identifiers,
        // "DocumentAndFolder" and "UserAndGroup".
        actions.RegisterType<IDownload, DocumentDownloadProvider>(() => new DocumentDownloadProvider(this),
            new("Document", "Download Document", "Download a document."));
        actions.RegisterType<IBrowse, DocumentAndFolderBrowseProvider>(() => new DocumentAndFolderBrowseProvider(this),
            new("DocumentAndFolder",
                "Browse Documents and Folders",
                "Browse for document, folder, or site."));
        actions.RegisterType<ISearch, DocumentAndFolderSearchProvider>(() => new DocumentAndFolderSearchProvider(this),
            new("DocumentAndFolder",
                "Search for Documents and Folders",
                "Search for documents, folders and/or sites."));
        actions.RegisterType<ISearch, UserAndGroupSearchProvider>(() => new UserAndGroupSearchProvider(this),
            new("UserAndGroup", "User and Group", "Search for a user or group."));
        actions.RegisterType<IUpload, UploadDocumentProvider>((() => new UploadDocumentProvider(this)), new("UploadDocument", "Upload Document", "Upload a new document or revision."));
    }

    /// <summary>
    /// Every setting is declared whatever method is selected, so OAuth fields and credential fields
    /// sit side by side. Always returns true.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings connection_settings)
    {
        connection_settings.AddTextSetting(SITE_URL, "SharePoint Site URL",
            "The URL of the SharePoint site to connect to");

        // The stored value is the display string, which ParseConnectionSettings later matches
        // against the constants below.
        connection_settings.AddListSetting(AUTHENTICATION_METHOD,
            "Authentication Method",
            "Select the authentication method required for this connection. " +
            "SharePoint Online Credentials can only be used with SharePoint Online sites that have legacy authentication enabled.",
            DEFAULT_AUTHENTICATION,
            AUTHENTICATION_METHODS);

        connection_settings.AddTextSetting(TENANT_ID, "Tenant ID",
            "Tenant ID of the OAuth application registered in Azure AD. This is only required for Single Tenant Azure AD registration");

        // The setting key doubles as its label here and on the next two lines.
        connection_settings.AddTextSetting(DOMAIN, DOMAIN, "Domain of the server");
        connection_settings.AddTextSetting(USERNAME, USERNAME, "Username on the server");
        connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Password on the server");
        // Only "Custom" switches ParseConnectionSettings to the client ID and secret below. Any
        // other value, including an empty or missing one, uses the inbuilt registration.
        connection_settings.AddListSetting(OAUTH_REGISTRATION, "OAuth Registration",
            "OAuth Registration for the connection to use. A custom registration is required if a different Redirect Uri is needed.",
            INBUILT,
            OAUTH_REGISTRATIONS);
        connection_settings.AddTextSetting(CLIENT_ID, "Client ID",
            "Client ID of the OAuth application registered for SharePoint");
        connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret",
            "Client Secret of the OAuth application registered for SharePoint");
        // This default redirect is also what the inbuilt registration receives unless the user
        // changes it, because the inbuilt branch copies REDIRECT_URI too.
        connection_settings.AddTextSetting(REDIRECT_URI, "Redirect URI", "Redirect URI of the application",
            TextBoxValidations.None,
            "https://localhost/api/integrations/oAuthCallback");
        return true;
    }

    public (StatusCodes Status, SharePointClient? Connection, string ErrorMessage) CreateConnection(IContext context,
        ISettings connection_settings, ClientAuthorisation? client_authorisation)
    {
        var connection_details = ParseConnectionSettings(connection_settings);

        IOAuthAuthenticationHandler oauth_handler;
        // Only OAuth needs a token from the host. Every other method gets a handler that supplies
        // no token, leaving credentials to the connection settings.
        if (connection_details.AuthenticationMethod == AuthenticationMethods.OAuth)
        {
            // A missing authorisation, a missing OAuth part, or an empty access token all return
            // NotAuthorised with no connection, instead of trying to connect.
            if (client_authorisation == null || string.IsNullOrEmpty(client_authorisation.OAuth?.AccessToken))
            {
                context.Logger.LogWarning("Client requires OAuth authorisation");
                return (StatusCodes.NotAuthorised, null, "Client requires OAuth authorisation");
            }

            oauth_handler = new ClientAuthorisationAuthenticationHandler(client_authorisation);
        }
        else
        {
            oauth_handler = new NullOAuthAuthenticationHandler();
        }

        var client_factory = new ClientContextFactory(context.Logger, oauth_handler);
        // Exceptions thrown while creating the connection are not caught here; CheckUserAuth
        // catches them.
        var connection = ConnectionManager.Create(context.Logger, connection_details, client_factory);
        // The error message is null on success, and the caller owns the connection and must
        // dispose it.
        return (StatusCodes.Success, connection, null);
    }

    private static ConnectionSettings ParseConnectionSettings(ISettings connection_settings)
    {
        var connection_details = new ConnectionSettings();

        connection_details.SiteUrl = connection_settings[SITE_URL].Value;
        connection_details.TenantId = connection_settings[TENANT_ID].Value;
        connection_details.Domain = connection_settings[DOMAIN].Value;
        connection_details.Username = connection_settings[USERNAME].Value;
        connection_details.Password = connection_settings[PASSWORD].Value;

        // The value is compared as an exact, case-sensitive string. For example, "oauth" would not
        // match "OAuth" and would fall through to Default.
        string authenticationMethod = connection_settings[AUTHENTICATION_METHOD].Value;

        switch (authenticationMethod)
        {
            case DEFAULT_AUTHENTICATION:
                connection_details.AuthenticationMethod = AuthenticationMethods.Default;
                break;
            case SHAREPOINT_ONLINE_AUTHENTICATION:
                connection_details.AuthenticationMethod = AuthenticationMethods.SharePointOnline;
                break;
            case SHAREPOINT_ONLINE_LEGACY_AUTHENTICATION:
                connection_details.AuthenticationMethod = AuthenticationMethods.SharePointOnlineLegacy;
                break;
            case CLAIMS_BASED_AUTHENTICATION:
                connection_details.AuthenticationMethod = AuthenticationMethods.ClaimsBased;
                break;
            case OAUTH_AUTHENTICATION:
                connection_details.AuthenticationMethod = AuthenticationMethods.OAuth;
                break;
            // Unknown or empty values map to Default rather than failing.
            default:
                connection_details.AuthenticationMethod = AuthenticationMethods.Default;
                break;
        }

        // OAuthOptions stays unset for every non-OAuth method, so only the OAuth path may read it.
        if (connection_details.AuthenticationMethod == AuthenticationMethods.OAuth)
        {
            var registration = connection_settings[OAUTH_REGISTRATION].Value;
            // The pattern matches anything except "Custom": "Inbuilt", null and unexpected strings
            // all take the inbuilt branch.
            if (registration is INBUILT or not CUSTOM)
            {
                // The with expression makes a copy of the inbuilt settings with only RedirectUri
                // replaced, so the shared inbuilt value is left as it was.
                connection_details.OAuthOptions = AzureAppRegistration.OAuthConnectionSettings with
                {
                    RedirectUri = connection_settings[REDIRECT_URI].Value
                };
            }
            else
            {
                connection_details.OAuthOptions = new OAuthConnectionSettings()
                {
                    ClientId = connection_settings[CLIENT_ID].Value,
                    ClientSecret = connection_settings[CLIENT_SECRET].Value,
                    RedirectUri = connection_settings[REDIRECT_URI].Value
                };
            }
        }

        return connection_details;
    }

    /// <summary>
    /// Reports healthy without contacting any server.
    /// </summary>
    public bool Heartbeat(IBasicContext context) => true;

    public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings,
        InteractiveAuthorisationParameters authorisation_parameters)
    {
        // Parsed again here rather than shared, so this method and CreateConnection read the same
        // settings in the same way.
        ConnectionSettings connection_details = ParseConnectionSettings(connection_settings);

        if (connection_details.AuthenticationMethod == AuthenticationMethods.OAuth)
        {
            var azure_ad_tenant = AzureAdTenant.FromNameOrCommon(connection_details.TenantId);

            var endpoint_builder = new AzureAdEndpointBuilder(azure_ad_tenant);

            // Scopes are derived from the site URL, so changing SiteUrl changes what the user is
            // asked to consent to.
            var scopes = AzureAppRegistration.GetDelegatedScopes(connection_details.SiteUrl);

            authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;
            // The tenant is passed both in the endpoint and as an extra "tenant" parameter on both
            // endpoints. "select_account" makes the sign-in page ask which account to use.
            authorisation_parameters.OAuth2 = new()
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,
                AuthorizationEndpointUri = endpoint_builder.GetAuthorisationEndpoint(),
                AuthorizationEndpointAdditionalParameters = new()
                {
                    { "tenant", (string)azure_ad_tenant },
                    { "prompt", "select_account" }
                },
                TokenEndpointUri = endpoint_builder.GetTokenEndpoint(),
                TokenEndpointAdditionalParameters = new() { { "tenant", (string)azure_ad_tenant } },
                ClientId = connection_details.OAuthOptions!.ClientId,
                ClientSecret = connection_details.OAuthOptions!.ClientSecret,
                RedirectUri = new Uri(connection_details.OAuthOptions.RedirectUri),
                Scope = string.Join(" ", scopes)
            };
        }
        else
        {
            // Every non-OAuth method, Default included, asks for a username and password.
            authorisation_parameters.Type = InteractiveAuthorisationTypes.UsernamePassword;
        }

        return true;
    }

    public ActionResult CheckUserAuth(IContext context,
        ISettings connection_settings,
        ClientAuthorisation? client_authorisation)
    {
        try
        {
            // Builds a connection only to prove the settings and token work, then disposes it
            // straight away. The connection is null on NotAuthorised, hence the null-conditional
            // call.
            var (status, connection, error_message) = CreateConnection(context, connection_settings, client_authorisation);
            connection?.Dispose();
            return new(status, error_message);
        }
        catch (ConnectionException ex) when (ex.StatusCode == StatusCodes.NotAuthorised)
        {
            context.Logger.LogWarning(ex, "{Exception}", ex.ToString());
            return new(StatusCodes.NotAuthorised, ex.Message);
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, "{Exception}", ex.ToString());
            return new(StatusCodes.GeneralError, ex.Message);
        }
    }

    /// <summary>
    /// Registers no services. Dependencies are built directly in CreateConnection.
    /// </summary>
    public bool Load(IBasicContext context, IServiceCollection service_collection)
    {
        return true;
    }

    public bool Unload(IBasicContext context)
    {
        return true;
    }

    /// <summary>
    /// The identifier the host uses for this connector, kept separate from the display name.
    /// </summary>
    public string Id => "Microsoft.SharePoint.2013";
    public string DisplayName => "SharePoint 2013";
    public string Description => "SharePoint 2013";
}
