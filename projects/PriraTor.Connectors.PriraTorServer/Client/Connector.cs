/*
 * Connects the host to the PriraTor Server Web API: it registers import, output and upload actions
 * and defines connection settings whose visibility follows the chosen authentication type. When a
 * client is needed, the settings are parsed into ConnectionOptions and combined with a retry
 * strategy and an authentication handler factory into an ApiClientFactory. Before handing that
 * factory out, the server version is fetched once per distinct set of options. The options that
 * last succeeded are kept in _lastSession, so later calls with equal options skip that check.
 * TestConnection reuses the same factory creation and then queries the server version itself.
 */
using PriraTor.Connectors.PriraTorServer.Authentication;
using PriraTor.Connectors.PriraTorServer.Client.Actions;
using PriraTor.Connectors.PriraTorServer.Http.Resilience;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.Server.Api.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.PriraTorServer.Client;

public class Connector : IConnector, IAuthenticationFeature, IConnectionTestFeature
{
    /// <summary>
    /// These ids name each setting in SettingDefinitions and are used again as indexer keys in
    /// every later lookup, so a value must stay identical in both places.
    /// </summary>
    private const string SERVER_URL = "EndpointUrl";
    private const string AUTHENTICATION_TYPE = "AuthenticationType";
    private const string API_KEY = "ApiKey";
    private const string GRANT_TYPE = "GrantType";
    private const string CLIENT_ID = "ClientId";
    private const string CLIENT_SECRET = "ClientSecret";
    private const string TOKEN_ENDPOINT = "TokenEndpoint";
    private const string IGNORE_SSL_CERT_ERRORS = "IgnoreSslCertificateErrors";

    /// <summary>
    /// Holds the options and server version from the last successful version check; a failed check
    /// leaves the earlier session in place.
    /// </summary>
    private Session _lastSession;

    public string Id => "PriraTorServer";

    public string DisplayName => "PriraTor Server";

    public string Description => "Upload documents to PriraTor Server Web API";

    public string DocumentationPath => null;

    public void RegisterActions(IBasicContext context, IConnectorActions actions)
    {
        // Each registration supplies a factory delegate, so every use gets a new action instance
        // that is given this connector.
        actions.RegisterType<IJobImportDocument, ImportFileFromDocumentQueue>(
            () => new ImportFileFromDocumentQueue(this),
            new ActionDescription("ImportFileFromDocumentQueue", "Select document to import from queue", "Import documents from a Document Queue."));
        actions.RegisterType<IJobImportDocuments, ImportDocumentQueue>(
            () => new ImportDocumentQueue(this),
            new ActionDescription("ImportDocumentQueue", "Import next document from queue", "Imports next available document from a document queue."));
        // The same action class and action id are also registered for multi-document job import.
        actions.RegisterType<IJobImportDocuments, ImportFileFromDocumentQueue>(
            () => new ImportFileFromDocumentQueue(this),
            new ActionDescription("ImportFileFromDocumentQueue", "Select document to import from queue", "Import documents from a Document Queue."));

        actions.RegisterType<IJobOutputDocument, OutputDocumentQueue>(
           () => new OutputDocumentQueue(this),
           new ActionDescription("OutputDocumentQueue", "Output to Document Queue", "Output documents to a Document Queue."));
        actions.RegisterType<IJobOutputDocument, OutputRouteImport>(
            () => new OutputRouteImport(this),
            new ActionDescription("OutputRouteImport", "Output to Route Import Folder", "Output document to a Route's import folder."));

        // Routing registrations reuse the action classes of the job registrations above.
        actions.RegisterType<IRoutingImportDocuments, ImportDocumentQueue>(
            () => new ImportDocumentQueue(this),
            new ActionDescription("ImportDocumentQueue", "Import next document from queue", "Imports next available document from a document queue."));
        actions.RegisterType<IRoutingOutputDocument, OutputDocumentQueue>(
            () => new OutputDocumentQueue(this),
            new ActionDescription("OutputDocumentQueue", "Output to Document Queue", "Output documents to a Document Queue."));
        actions.RegisterType<IRoutingOutputDocument, OutputRouteImport>(
            () => new OutputRouteImport(this),
            new ActionDescription("OutputRouteImport", "Output to Route Import Folder", "Output document to a Route's import folder."));

        actions.RegisterType<IAsyncUploadDocument, UploadDocumentQueue>(
            () => new UploadDocumentQueue(this),
            new ActionDescription("UploadDocumentQueue", "Upload to Document Queue", "Upload document and index file to a Document Queue."));
        actions.RegisterType<IAsyncUploadDocument, UploadRouteImport>(
            () => new UploadRouteImport(this),
            new ActionDescription("UploadDocument", "Upload to Route Import Folder", "Upload document and index file to a Route's import folder."));
    }

    public bool SettingDefinitions(IContext context, ISettings connection_settings)
    {
        connection_settings.AddTextSetting(
            setting_id: SERVER_URL,
            display_name: "Service URL",
            description: "URL of the PriraTor Server Web API Endpoint");
        // The stored value is a display name from AuthenticationTypeNames.All, and it is turned
        // back into an enum with AuthenticationTypeNames.Parse wherever it is read.
        connection_settings.AddListSetting(
            setting_id: AUTHENTICATION_TYPE,
            display_name: "Authentication Type",
            description: "Select an authentication type. Default is None",
            default_value: "None",
            options: AuthenticationTypeNames.All);
        connection_settings.AddTextSetting(
            setting_id: API_KEY,
            display_name: "API Key",
            description: "The API key configured in PriraTor Server Web options");
        connection_settings.AddListSetting(
            setting_id: GRANT_TYPE,
            display_name: "Grant Type",
            description: "The OAuth grant type to use, default is Client Credentials.",
            default_value: "Client Credentials",
            options: GrantTypeNames.All);
        connection_settings.AddTextSetting(
            setting_id: TOKEN_ENDPOINT,
            display_name: "Token Endpoint",
            description: "The token endpoint of the authorisation server");
        connection_settings.AddTextSetting(
            setting_id: CLIENT_ID,
            display_name: "Client ID",
            description: "Client ID of the client registered in the authorisation server");
        // The client secret is a password setting, while the API key above is a plain text
        // setting.
        connection_settings.AddPasswordSetting(
            setting_id: CLIENT_SECRET,
            display_name: "Client Secret",
            description: "Secret for the client registered in the authorisation server");
        connection_settings.AddCheckBoxSetting(
            setting_id: IGNORE_SSL_CERT_ERRORS,
            display_name: "Ignore SSL Certificate Errors",
            description: "Do not use this unless you know what you are doing",
            checked_value: "true",
            unchecked_value: "false",
            default_value: false);
        // Hooking both events here means visibility is set when the settings are opened for edit
        // and again whenever the type changes.
        connection_settings.InitialisedForEdit += OnSettingsInitialised;
        connection_settings.SettingChanging += OnSettingChanging;
        return true;
    }

    /// <summary>
    /// Hides every setting, then shows the URL, authentication type and SSL checkbox plus the
    /// fields the type needs: ApiKey ends with four visible settings and OpenIdConnect with seven.
    /// None, or any other enum value, leaves only the three base settings visible.
    /// </summary>
    private void UpdateSettingsVisibility(AuthenticationTypes authentication_type, ISettings settings)
    {
        // make everything invisible
        foreach (var setting in settings)
        {
            setting.Visible = false;
        }
        settings[SERVER_URL].Visible = true;
        settings[AUTHENTICATION_TYPE].Visible = true;
        settings[IGNORE_SSL_CERT_ERRORS].Visible = true;

        switch (authentication_type)
        {
            case AuthenticationTypes.None:
                break;
            case AuthenticationTypes.ApiKey:
                settings[API_KEY].Visible = true;
                break;
            case AuthenticationTypes.OpenIdConnect:
                settings[GRANT_TYPE].Visible = true;
                settings[TOKEN_ENDPOINT].Visible = true;
                settings[CLIENT_ID].Visible = true;
                settings[CLIENT_SECRET].Visible = true;
                break;
        }
    }

    private void OnSettingChanging(object sender, SettingChangingEventArgs e)
    {
        // Only the authentication type drives visibility, and the incoming e.NewValue is parsed
        // instead of reading the setting itself.
        if (e.CurrentSetting.Id == AUTHENTICATION_TYPE)
        {
            var auth_type = AuthenticationTypeNames.Parse(e.NewValue);
            UpdateSettingsVisibility(auth_type, e.ActionSettings);
        }
    }

    private void OnSettingsInitialised(object sender, SettingsInitialisedEventArgs e)
    {
        // On opening, visibility follows the value already stored in the authentication type
        // setting.
        var auth_type = AuthenticationTypeNames.Parse(e.ActionSettings[AUTHENTICATION_TYPE].Value);
        UpdateSettingsVisibility(auth_type, e.ActionSettings);
    }

    /// <summary>
    /// A null or empty value throws when the setting is required and returns null otherwise. A
    /// non-empty value must be an absolute URI.
    /// </summary>
    private static Uri ParseUriSetting(ISetting setting, bool required)
    {
        if (string.IsNullOrEmpty(setting.Value))
        {
            if (required)
            {
                throw new Exception($"{setting.DisplayName} is required");
            }
            return null;
        }
        if (Uri.TryCreate(setting.Value, UriKind.Absolute, out var result))
        {
            return result;
        }
        throw new Exception($"{setting.DisplayName} value '{setting.Value}' is not a valid URL");
    }

    /// <summary>
    /// None adds no authentication options, so AuthenticationOptions keeps the value
    /// ConnectionOptions starts with. Errors from the URL or from Parse calls are thrown to the
    /// caller.
    /// </summary>
    private ConnectionOptions ParseConnectionSettings(ISettings connection_settings)
    {
        var options = new ConnectionOptions
        {
            BaseAddress = ParseUriSetting(connection_settings[SERVER_URL], required: true),
            AuthenticationType = AuthenticationTypeNames.Parse(connection_settings[AUTHENTICATION_TYPE].Value),
            IgnoreSslCertificateErrors = connection_settings[IGNORE_SSL_CERT_ERRORS].Checked,
        };
        switch (options.AuthenticationType)
        {
            case AuthenticationTypes.ApiKey:
                options.AuthenticationOptions = new ApiKeyAuthenticationOptions { ApiKey = connection_settings[API_KEY].Value };
                break;
            case AuthenticationTypes.OpenIdConnect:
                options.AuthenticationOptions = new OidcAuthenticationOptions
                {
                    ClientId = connection_settings[CLIENT_ID].Value,
                    ClientSecret = connection_settings[CLIENT_SECRET].Value,
                    GrantType = GrantTypeNames.Parse(connection_settings[GRANT_TYPE].Value),
                    IgnoreSslCertificateErrors = options.IgnoreSslCertificateErrors,
                    TokenEndpoint = ParseUriSetting(connection_settings[TOKEN_ENDPOINT], required: true),
                };
                break;
        }
        return options;
    }

    /// <summary>
    /// Wraps the tuple overload for callers that want a bool and an out value. On failure it logs
    /// the message as a user error, and client_factory is then null.
    /// </summary>
    internal bool CreateClientFactory(IContext context, ISettings connection_settings, out IApiClientFactory client_factory)
    {
        var (success, message, factory) = CreateClientFactory(context, connection_settings);
        client_factory = factory;
        if (!success)
        {
            context.LogUserErrorMessage(message);
        }
        return success;
    }

    /// <summary>
    /// Settings are parsed before the try block, so invalid settings throw out of this method
    /// instead of returning false.
    /// </summary>
    internal (bool, string, IApiClientFactory) CreateClientFactory(IContext context, ISettings connection_settings)
    {
        // parse the settings into connection options
        var options = ParseConnectionSettings(connection_settings);

        var http_retry_strategy = CreateHttpRetryStrategy(context);
        var authentication_handler_factory = CreateAuthenticationHandlerFactory(context, options.AuthenticationOptions);
        var client_factory = new ApiClientFactory(context.Logger, options, authentication_handler_factory, http_retry_strategy);

        // Equality relies on ConnectionOptions.Equals. When it matches, the factory is returned
        // without contacting the server.
        if (_lastSession?.Options.Equals(options) == true)
        {
            context.Logger.LogInformation("Using existing session");
            return (true, string.Empty, client_factory);
        }

        context.Logger.LogInformation($"Creating new session: BaseAddress='{options.BaseAddress}'");

        try
        {
            // The probe blocks on the async call. The client is disposed once the version has been
            // read.
            using var client = client_factory.CreateServerClient();
            context.Logger.LogInformation("Getting server version info");
            var version = client.GetVersionAsync().GetAwaiter().GetResult();
            context.Logger.LogInformation("Server Version = '" + version + "'");
            // The session is replaced only after the version call succeeded.
            _lastSession = new Session
            {
                Options = options,
                ServerVersion = version,
            };
            return (true, string.Empty, client_factory);
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            // The full exception text, including the stack trace, becomes the error message.
            return (false, ex.ToString(), null);
        }
    }

    /// <summary>
    /// Routing mode and service mode get ten retry attempts, while interactive use gets two, so
    /// failures surface to a user sooner.
    /// </summary>
    private static IRetryStrategy CreateHttpRetryStrategy(IContext context)
    {
        if (context.RoutingMode || context.RunningAsService)
        {
            return new WaitAndRetryStrategy(max_retry_attempts: 10);
        }
        else
        {
            return new WaitAndRetryStrategy(max_retry_attempts: 2);
        }
    }

    /// <summary>
    /// Chooses the handler by the runtime type of the options: API key, OIDC, or a null handler for
    /// anything else, including the case where no options were set.
    /// </summary>
    private IAuthenticationHandlerFactory CreateAuthenticationHandlerFactory(IContext context, IAuthenticationOptions authentication_options)
    {
        if (authentication_options is ApiKeyAuthenticationOptions api_key_options)
        {
            return new ApiKeyAuthenticationHandlerFactory(api_key_options);
        }
        if (authentication_options is OidcAuthenticationOptions oidc_options)
        {
            // The OAuth2 handler factory comes from the context's services.
            var factory = context.GetService<IOAuth2AuthenticationHandlerFactory>();
            var options = GetAuthenticationOptionsCore(oidc_options);
            return new OidcAuthenticationHandlerFactory(factory, options);
        }
        return new NullAuthenticationHandlerFactory();
    }

    public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
    {
        service_collection.AddSharedUI();
        return ActionResult.Success;
    }

    public ActionResult Heartbeat(IBasicContext context)
    {
        return ActionResult.Success;
    }

    public ActionResult Unload(IBasicContext context)
    {
        return ActionResult.Success;
    }

    /// <summary>
    /// Returns null unless the settings select OpenIdConnect.
    /// </summary>
    public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
    {
        var options = ParseConnectionSettings(connection_settings);
        return GetAuthenticationOptionsCore(options.AuthenticationOptions);
    }

    private OAuth2AuthenticationOptions GetAuthenticationOptionsCore(IAuthenticationOptions authentication_options)
    {
        if (authentication_options is OidcAuthenticationOptions oidc_options)
        {
            // The client credentials are sent using the ClientSecretPost method.
            return new OAuth2AuthenticationOptions
            {
                ClientAuthenticationMethod = ClientAuthenticationMethods.ClientSecretPost,
                ClientId = oidc_options.ClientId,
                ClientSecret = oidc_options.ClientSecret,
                GrantType = oidc_options.GrantType,
                TokenEndpointUri = oidc_options.TokenEndpoint,
                IgnoreSslCertificateErrors = oidc_options.IgnoreSslCertificateErrors,
            };
        }
        return null;
    }

    /// <summary>
    /// Reports a failure as a false result with a message, except for cancellation.
    /// </summary>
    public async Task<(bool, string)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
    {
        try
        {
            // If the options match _lastSession, no version check happens inside
            // CreateClientFactory, so the call below is the one that contacts the server.
            var (create_ok, error_message, factory) = CreateClientFactory(context, connection_settings);
            if (!create_ok)
            {
                return (false, error_message);
            }
            using var client = factory.CreateServerClient();
            var version = await client.GetVersionAsync(cancellation_token).ConfigureAwait(false);
            // Success depends only on the server returning a non-null version.
            return (version is not null, string.Empty);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown, so callers see cancellation rather than a failed test.
            throw;
        }
        catch (Exception ex)
        {
            // Only the exception message is returned here, whereas CreateClientFactory returns the
            // full exception text.
            return (false, ex.Message);
        }
    }
}
