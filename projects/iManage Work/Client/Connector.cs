using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.iManageWork.Client.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.iManageWork.RestApi.Authentication;

namespace PriraTor.Connectors.iManageWork.Client;

/// <summary>
/// iManage Work connector's client half: the server and library of the connection, signed in as its user ("Login")
/// or through the host's OAuth sign-in, and the upload, import, output, browse, lookup and validation actions.
/// </summary>
public class Connector : IConnector, IAuthenticationFeature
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
    public string DocumentationPath { get; }

    public void RegisterActions(IBasicContext context, IConnectorActions actions)
    {
        actions.RegisterType<IAsyncUploadDocument, DocumentUpload>(() => new DocumentUpload(this),
            new ActionDescription("UploadDocument", "Upload Document", "Upload a document into an iManage Work folder, or as a new or replaced version."));
        actions.RegisterType<IJobImportDocument, JobImportDocument>(() => new JobImportDocument(this),
            new ActionDescription("ImportDocument", "Import Document", "Choose a document and download it."));
        actions.RegisterType<IJobOutputDocument, JobOutputDocument>(() => new JobOutputDocument(this),
            new ActionDescription("OutputDocument", "Output Document", "Save the document as a new document, a new version or in place of its version."));
        actions.RegisterType<IKfiBrowse, BrowseDocumentOrFolder>(() => new BrowseDocumentOrFolder(this, new FolderBrowseHandler()),
            new ActionDescription("BrowseFolder", "Browse for Folder", "Choose a folder."));
        actions.RegisterType<IKfiBrowse, BrowseDocumentOrFolder>(() => new BrowseDocumentOrFolder(this, new DocumentBrowseHandler()),
            new ActionDescription("BrowseDocument", "Browse for Document", "Choose a document."));
        actions.RegisterType<IKfiBrowse, BrowseLookup>(() => new BrowseLookup(this),
            new ActionDescription("LookupQuery", "Lookup Query", "Look up a document, folder, user, workspace or custom attribute by a query."));
        actions.RegisterType<IKfiBrowse, BrowseMetadataUsers>(() => new BrowseMetadataUsers(this),
            new ActionDescription("BrowseUsers", "Browse for User", "Choose a user."));
        actions.RegisterType<IKfiBrowse, BrowseMetadataSubClasses>(() => new BrowseMetadataSubClasses(this),
            new ActionDescription("BrowseSubClasses", "Browse for Sub Class", "Choose a sub class of a document class."));
        actions.RegisterType<IValidation, CustomAttributeValidation>(() => new CustomAttributeValidation(this),
            new ActionDescription("CustomAttributeValidation", "Validate Custom Attribute", "Check that values are in a custom attribute list."));
    }

    public bool SettingDefinitions(IContext context, ISettings connection_settings)
    {
        connection_settings.AddTextSetting(SERVICE_URL, "Service URL", "The iManage Work server, e.g. https://imanage.example.com/", ConnectorTextBoxValidations.None);
        connection_settings.AddTextSetting(CUSTOMER_ID, "Customer ID", "The customer the libraries belong to", ConnectorTextBoxValidations.Numeric, "1");
        connection_settings.AddTextSetting(DATABASE, "Database", "The library documents are uploaded to, unless the Database upload field names another", ConnectorTextBoxValidations.None);
        connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "Login: the user below; OAuth: the user signs in", ConnectorEditModes.SelectOnly, AuthenticationTypes.LOGIN, AuthenticationTypes.AUTHENTICATION_TYPES);
        connection_settings.AddTextSetting(USERNAME, "Username", "The user to log in as (Login)");
        connection_settings.AddPasswordSetting(PASSWORD, "Password", "The user's password (Login)");
        connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "The OAuth application's client ID (OAuth)");
        connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "The OAuth application's client secret (OAuth)");
        connection_settings.AddTextSetting(REDIRECT_URI, "Redirect URI", "The OAuth application's redirect URI on this computer (OAuth)");
        return true;
    }

    public ActionResult Load(IBasicContext context, IServiceCollection service_collection) => ActionResult.Success;

    public ActionResult Unload(IBasicContext context) => ActionResult.Success;

    public ActionResult Heartbeat(IBasicContext context) => ActionResult.Success;

    public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
    {
        if (AuthenticationTypes.Parse(connection_settings[AUTHENTICATION_TYPE].Value) != AuthenticationTypes.Options.OAuth)
            return null;
        var service_url = ServiceUrl(connection_settings);
        return new OAuth2AuthenticationOptions
        {
            GrantType = OAuth2GrantTypes.AuthorizationCode,
            AuthorizationEndpointUri = new Uri(service_url, "auth/oauth2/authorize"),
            TokenEndpointUri = new Uri(service_url, "auth/oauth2/token"),
            ClientAuthenticationMethod = ClientAuthenticationMethods.ClientSecretPost,
            ClientId = connection_settings[CLIENT_ID].Value,
            ClientSecret = connection_settings[CLIENT_SECRET].Value,
            DesktopRedirectUri = connection_settings[REDIRECT_URI].Value
        };
    }

    private static Uri ServiceUrl(ISettings connection_settings)
    {
        var url = connection_settings[SERVICE_URL].Value;
        return new Uri(url.EndsWith("/") ? url : url + "/");
    }

    /// <summary>
    /// A client of the library (database, else the connection's Database). With Login the user logs in here; with
    /// OAuth the host's sign-in gives the token. max_results limits searches (0: no limit). False, with the reason
    /// shown to the user, when it can't.
    /// </summary>
    internal bool CreateClient(IContext context, ISettings connection_settings, out IRestClient client, int max_results = 0, string database = null)
    {
        client = null;
        try
        {
            var service_url = ServiceUrl(connection_settings);
            IAuthenticationHandler authentication;
            if (AuthenticationTypes.Parse(connection_settings[AUTHENTICATION_TYPE].Value) == AuthenticationTypes.Options.OAuth)
            {
                authentication = new OAuthAuthenticationHandler(context.GetService<IOAuth2AuthenticationHandlerFactory>().Create(GetAuthenticationOptions(context, connection_settings)));
            }
            else
            {
                authentication = new LoginAuthenticationHandler(Http, service_url, connection_settings[USERNAME].Value, connection_settings[PASSWORD].Value);
                authentication.GetAccessTokenAsync(default).GetAwaiter().GetResult();
            }
            var library = string.IsNullOrWhiteSpace(database) ? connection_settings[DATABASE].Value : database;
            var library_url = new Uri(service_url, $"work/api/v2/customers/{Uri.EscapeDataString(connection_settings[CUSTOMER_ID].Value)}/libraries/{Uri.EscapeDataString(library)}/");
            context.Logger.LogDebug("Created client: " + library_url);
            client = new RestClient(context, Http, library_url, authentication, max_results);
            return true;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("Connect failed - " + ex.Message);
            return false;
        }
    }
}
