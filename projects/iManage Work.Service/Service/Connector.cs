using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.Service.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.weldaVoWork.Library;
using PriraTor.iManageWork.RestApi.Authentication;

namespace PriraTor.Connectors.iManageWork.Service;

/// <summary>
/// iManage Work connector's service half: the server and library of the connection, signed in with the connection's
/// user ("Login") or the user's OAuth sign-in, and the upload action.
/// </summary>
internal class Connector : IConnector
{
    private const string SERVICE_URL = "ServiceUrl";
    private const string CUSTOMER_ID = "CustomerId";
    private const string DATABASE = "Database";
    private const string AUTHENTICATION_TYPE = "AuthenticationType";
    private const string USERNAME = "Username";
    private const string PASSWORD = "Password";
    private const string CLIENT_ID = "ClientId";
    private const string CLIENT_SECRET = "ClientSecret";
    private const string REDIRECT_URI = "RedirectUri";

    private static readonly HttpClient Http = new HttpClient();

    public string Id { get; } = "iManageWork";
    public string DisplayName { get; } = "iManage Work";
    public string Description { get; } = "iManage Work Connector";

    public void RegisterActions(IBasicContext context, IConnectorActions actions)
    {
        actions.RegisterType<IUpload, DocumentUpload>(() => new DocumentUpload(this),
            new ActionDescription("UploadDocument", "Upload Document", "Upload a document into an iManage Work folder, or as a new or replaced version."));
    }

    public bool Load(IBasicContext context, IServiceCollection service_collection) => true;

    public bool Unload(IBasicContext context) => true;

    public bool Heartbeat(IBasicContext context) => true;

    public bool SettingDefinitions(IContext context, ISettings connection_settings)
    {
        connection_settings.AddTextSetting(SERVICE_URL, "Service URL", "The iManage Work server, e.g. https://imanage.example.com/", TextBoxValidations.Required);
        connection_settings.AddTextSetting(CUSTOMER_ID, "Customer ID", "The customer the libraries belong to", TextBoxValidations.Numeric, "1");
        connection_settings.AddTextSetting(DATABASE, "Database", "The library documents are uploaded to, unless the Database upload field names another", TextBoxValidations.Required);
        connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "Login: the user below; OAuth: the user signs in", AuthenticationTypes.LOGIN, AuthenticationTypes.AUTHENTICATION_TYPES);
        connection_settings.AddTextSetting(USERNAME, "Username", "The user to log in as (Login)");
        connection_settings.AddPasswordSetting(PASSWORD, "Password", "The user's password (Login)");
        connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "The OAuth application's client ID (OAuth)");
        connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "The OAuth application's client secret (OAuth)");
        connection_settings.AddTextSetting(REDIRECT_URI, "Redirect URI", "The OAuth application's redirect URI (OAuth)");
        return true;
    }

    public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
    {
        if (AuthenticationTypes.Parse(connection_settings[AUTHENTICATION_TYPE].Value) != AuthenticationTypes.Options.OAuth)
            return false;
        var service_url = ServiceUrl(connection_settings);
        authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;
        authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters
        {
            GrantType = OAuth2GrantTypes.AuthorizationCode,
            AuthorizationEndpointUri = new Uri(service_url, "auth/oauth2/authorize"),
            TokenEndpointUri = new Uri(service_url, "auth/oauth2/token"),
            RedirectUri = new Uri(connection_settings[REDIRECT_URI].Value),
            ClientId = connection_settings[CLIENT_ID].Value,
            ClientSecret = connection_settings[CLIENT_SECRET].Value
        };
        return true;
    }

    public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
    {
        var status = CreateClient(context, connection_settings, client_authorisation, out _, out var error_message, 0, null);
        return new ActionResult(status, error_message);
    }

    /// <summary>
    /// The service URL with a trailing slash, so paths resolve below it.
    /// </summary>
    private static Uri ServiceUrl(ISettings connection_settings)
    {
        var url = connection_settings[SERVICE_URL].Value;
        return new Uri(url.EndsWith("/") ? url : url + "/");
    }

    /// <summary>
    /// A client of the library (database, else the connection's Database), signed in: with Login the user logs in
    /// here, with OAuth the call carries the user's token. max_results limits searches (0: no limit).
    /// </summary>
    internal StatusCodes CreateClient(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out IRestClient client, out string error_message, int max_results, string database)
    {
        client = null;
        error_message = null;
        try
        {
            var service_url = ServiceUrl(connection_settings);
            IAuthenticationHandler authentication;
            if (AuthenticationTypes.Parse(connection_settings[AUTHENTICATION_TYPE].Value) == AuthenticationTypes.Options.OAuth)
            {
                if (client_authorisation?.OAuth?.AccessToken == null)
                {
                    error_message = "OAuth sign-in is required to perform this operation.";
                    return StatusCodes.AuthenticationRequired;
                }
                authentication = new AccessTokenAuthenticationHandler(client_authorisation.OAuth.AccessToken);
            }
            else
            {
                authentication = new LoginAuthenticationHandler(Http, service_url, connection_settings[USERNAME].Value, connection_settings[PASSWORD].Value);
                authentication.GetAccessTokenAsync(default).GetAwaiter().GetResult();
            }
            var library = string.IsNullOrWhiteSpace(database) ? connection_settings[DATABASE].Value : database;
            var library_url = new Uri(service_url, $"work/api/v2/customers/{Uri.EscapeDataString(connection_settings[CUSTOMER_ID].Value)}/libraries/{Uri.EscapeDataString(library)}/");
            context.LogDebugMessage(LogLevel.Debug, "Created client: " + library_url);
            client = new RestClient(context, Http, library_url, authentication, max_results);
            return StatusCodes.Success;
        }
        catch (ApiException ex)
        {
            context.LogException(LogLevel.Warning, ex);
            error_message = "Login failed: " + ex.Message;
            return ex.GetServiceStatusCode();
        }
        catch (Exception ex)
        {
            context.LogException(LogLevel.Error, ex);
            error_message = "CreateClient Ex: " + ex.Message;
            return StatusCodes.ConnectionFailed;
        }
    }
}
