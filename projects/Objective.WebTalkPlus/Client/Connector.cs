/*
 * Registers the connector with the host: its identity, its connection settings, its actions and a
 * factory for the ECM HTTP client. Every action factory passes the connector itself, so actions
 * can reach the explicit IApiClientFactory.CreateApiClient. That method reads the options from the
 * settings defined in SettingDefinitions, adds an OAuth2 handler only for OpenID Connect options,
 * and builds the client. Any exception raised while building the client is caught there and turned
 * into a Failed result with a message for the user. Load adds the shared UI services, while Unload
 * and Heartbeat do no work and report OK.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client
{
    /// <summary>
    /// The Objective WebTalk Plus connector's client half: the ECM server connection, the API client its actions use,
    /// and its upload, import, lookup and browse actions.
    /// </summary>
    public class Connector : IConnector, IApiClientFactory
    {
        public string Id { get; } = "ObjectiveWebTalkPlus";
        public string DisplayName { get; } = "Objective WebTalk Plus";
        public string Description { get; } = "Objective ECM (WebTalk Plus REST API) Connector";
        /// <summary>
        /// There is no initializer, and no constructor sets it, so it stays null.
        /// </summary>
        public string DocumentationPath { get; }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Created once per RegisterActions call and captured by the lambda below, so every
            // DocumentUpload that factory creates shares this one instance.
            var ralrotro = new RalrotroFeature(false);
            // Each factory lambda builds a new action every time it is called and passes the
            // connector in, so the action can reach CreateApiClient. The ActionDescription
            // supplies the action's id, title and description.
            actions.RegisterType<IAsyncUploadDocument, DocumentUpload>(() => new DocumentUpload(this, ralrotro),
                new ActionDescription(nameof(DocumentUpload), "Upload Document", "Upload a document, a new version of one, or its metadata."));
            actions.RegisterType<IAsyncUploadDocument, NewDocumentUpload>(() => new NewDocumentUpload(this),
                new ActionDescription(nameof(NewDocumentUpload), "Upload New Document", "Create a document of a type in a folder or file."));
            actions.RegisterType<IAsyncUploadDocument, NewDocumentVersionUpload>(() => new NewDocumentVersionUpload(this),
                new ActionDescription(nameof(NewDocumentVersionUpload), "Upload New Document Version", "Add a version to an existing document."));
            actions.RegisterType<IAsyncUploadDocument, UploadMetadataOnly>(() => new UploadMetadataOnly(this),
                new ActionDescription(nameof(UploadMetadataOnly), "Update Document Metadata", "Set catalogue field values of an existing document."));
            actions.RegisterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this),
                new ActionDescription(nameof(JobImportDocumentProvider), "Import Document", "Import a document found by a search."));
            actions.RegisterType<IAsyncKfiBrowse, LookupObjectProperties>(() => new LookupObjectProperties(this),
                new ActionDescription(nameof(LookupObjectProperties), "Lookup Object Properties", "Find objects by a metadata query and return their properties."));
            actions.RegisterType<IAsyncKfiBrowse, BrowseFieldValidValues>(() => new BrowseFieldValidValues(this),
                new ActionDescription(nameof(BrowseFieldValidValues), "Browse Field Valid Values", "Choose one of a field's valid values."));
            actions.RegisterType<IKfiBrowse, SearchObjects>(() => new SearchObjects(this),
                new ActionDescription(nameof(SearchObjects), "Search Objects", "Search for objects by their fields."));
            actions.RegisterType<IKfiBrowse, BrowseFoldersAndFiles>(() => new BrowseFoldersAndFiles(this),
                new ActionDescription(nameof(BrowseFoldersAndFiles), "Browse Folders and Files", "Choose a folder or file."));
            actions.RegisterType<IKfiBrowse, BrowseKeywords>(() => new BrowseKeywords(this),
                new ActionDescription(nameof(BrowseKeywords), "Browse Keywords", "Choose a keyword of a keyword library."));
            actions.RegisterType<IKfiBrowse, BrowseWorkflows>(() => new BrowseWorkflows(this),
                new ActionDescription(nameof(BrowseWorkflows), "Browse Workflows", "Choose a workflow to start."));
            // BrowseDocumentTypes is registered three times with different handlers. The literal
            // ids BrowseDocumentTypes, BrowseCatalogueTypes and BrowseCatalogueFields tell the
            // three actions apart, because nameof would give the same class name to all three.
            actions.RegisterType<IKfiBrowse, BrowseDocumentTypes>(() => new BrowseDocumentTypes(this, new DocumentTypeBrowseHandler()),
                new ActionDescription("BrowseDocumentTypes", "Browse Document Types", "Choose a document type."));
            actions.RegisterType<IKfiBrowse, BrowseDocumentTypes>(() => new BrowseDocumentTypes(this, new CatalogueTypeBrowseHandler()),
                new ActionDescription("BrowseCatalogueTypes", "Browse Catalogues", "Choose a catalogue."));
            actions.RegisterType<IKfiBrowse, BrowseDocumentTypes>(() => new BrowseDocumentTypes(this, new CatalogueFieldBrowseHandler()),
                new ActionDescription("BrowseCatalogueFields", "Browse Catalogue Fields", "Choose a catalogue field."));
            // BrowseMembers follows the same pattern: one class, given either a user handler or a
            // group handler, under the ids BrowseUsers and BrowseGroups.
            actions.RegisterType<IKfiBrowse, BrowseMembers>(() => new BrowseMembers(this, new UserBrowseHandler()),
                new ActionDescription("BrowseUsers", "Browse Users", "Choose a user."));
            actions.RegisterType<IKfiBrowse, BrowseMembers>(() => new BrowseMembers(this, new GroupBrowseHandler()),
                new ActionDescription("BrowseGroups", "Browse Groups", "Choose a group."));
        }

        /// <summary>
        /// Defines the settings for every authentication type at once, each keyed by an
        /// EcmConnection id. CreateApiClient later looks values up by id in these same settings.
        /// The method always returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(EcmConnection.SERVER_URL, "Server URL", "Address of the Objective ECM REST API");
            // The list starts at Basic and offers AuthenticationTypeNames.All. The grant type list
            // below works the same way and starts at AuthorizationCode.
            connection_settings.AddListSetting(EcmConnection.AUTHENTICATION_TYPE, "Authentication Type", "How to sign in", ConnectorEditModes.ReadOnly,
                AuthenticationTypeNames.Basic, AuthenticationTypeNames.All);
            connection_settings.AddTextSetting(EcmConnection.USERNAME, "User Name", "Objective user name");
            connection_settings.AddPasswordSetting(EcmConnection.PASSWORD, "Password", "Objective password");
            connection_settings.AddTextSetting(EcmConnection.DOMAIN, "Domain", "Windows domain (Windows authentication)");
            connection_settings.AddListSetting(EcmConnection.GRANT_TYPE, "Grant Type", "OpenID Connect grant type", ConnectorEditModes.ReadOnly,
                GrantTypeNames.AuthorizationCode, GrantTypeNames.All);
            connection_settings.AddTextSetting(EcmConnection.AUTHORISATION_ENDPOINT, "Authorisation Endpoint", "OpenID Connect authorisation endpoint");
            connection_settings.AddTextSetting(EcmConnection.TOKEN_ENDPOINT, "Token Endpoint", "OpenID Connect token endpoint");
            connection_settings.AddTextSetting(EcmConnection.CLIENT_ID, "Client Id", "OpenID Connect client id");
            connection_settings.AddPasswordSetting(EcmConnection.CLIENT_SECRET, "Client Secret", "OpenID Connect client secret");
            connection_settings.AddTextSetting(EcmConnection.REDIRECT_URI, "Redirect URI", "OpenID Connect redirect URI");
            connection_settings.AddCheckBoxSetting(EcmConnection.IGNORE_SSL_CERTIFICATE_ERRORS, "Ignore SSL Certificate Errors", "Accept any server certificate");
            return true;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // AddSharedUI is the only thing this adds to the collection, and the result is always
            // OK.
            service_collection.AddSharedUI();
            return ActionResult.OK;
        }

        /// <summary>
        /// The class keeps no fields, so unloading and the heartbeat have nothing to release or
        /// check, and both report OK.
        /// </summary>
        public ActionResult Unload(IBasicContext context) => ActionResult.OK;

        public ActionResult Heartbeat(IBasicContext context) => ActionResult.OK;

        /// <summary>The API client of the connection; Failed, with the reason shown to the user, when the settings can't make one.</summary>
        ActionResult IApiClientFactory.CreateApiClient(IContext context, ISettings connection_settings, out EcmHttpClient client, out string error_message)
        {
            // Both out values are cleared first so that every return leaves them assigned. On
            // success error_message stays null; on failure client stays null.
            client = null;
            error_message = null;
            try
            {
                // ReadOptions pulls each value by id through this delegate. A null setting entry
                // gives a null value instead of throwing.
                var options = EcmConnection.ReadOptions(id => connection_settings[id]?.Value);
                context.Logger.LogInformation("Connecting to Objective: Server={ServerUrl}, Authentication={AuthenticationType}", options.ServerUrl, options.AuthenticationType);
                OidcAuthenticationHandlerAdapter oauth = null;
                // Only OpenID Connect options get an OAuth2 handler. For any other options type,
                // oauth stays null and CreateClient receives null.
                if (options.AuthenticationOptions is OidcAuthenticationOptions oidc)
                {
                    // The handler factory is resolved from the context and filled from the OpenID
                    // Connect options field by field: RedirectUri goes to DesktopRedirectUri, and
                    // the authorisation and token endpoints go to their Uri properties. The
                    // handler it creates is wrapped in OidcAuthenticationHandlerAdapter for the
                    // client.
                    oauth = new OidcAuthenticationHandlerAdapter(context.GetService<IOAuth2AuthenticationHandlerFactory>().Create(new OAuth2AuthenticationOptions
                    {
                        GrantType = oidc.GrantType, AuthorizationEndpointUri = oidc.AuthorisationEndpoint, TokenEndpointUri = oidc.TokenEndpoint,
                        ClientId = oidc.ClientId, ClientSecret = oidc.ClientSecret, DesktopRedirectUri = oidc.RedirectUri, IgnoreSslCertificateErrors = oidc.IgnoreSslCertificateErrors
                    }));
                }
                // Reached only if reading the options and building any handler both succeeded.
                client = EcmConnection.CreateClient(options, oauth);
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above lands here. An exception message X becomes
                // the fixed "Unable to connect" prefix followed by X. That text is logged with the
                // exception, shown to the user and returned through error_message, and the method
                // answers with Failed.
                error_message = "Unable to connect to Objective: " + ex.Message;
                context.Logger.LogError(ex, error_message);
                context.LogUserErrorMessage(error_message);
                return ActionResult.Failed;
            }
        }
    }
}
