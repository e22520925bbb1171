/*
 * Describes the OneDrive connector to the host. It registers the connector's actions, defines the
 * connection settings for the Azure AD app, and turns those settings into OAuth 2
 * authorization-code options. CreateClient asks the runtime's handler factory for a handler built
 * from those options and wraps it in a OneDriveClient. Any failure in CreateClient is logged and
 * shown to the user, and the method reports false. Load adds the host's shared UI services, while
 * Unload and Heartbeat do nothing and report OK.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Microsoft.OneDrive.Client.Actions;
using PriraTor.Connectors.Microsoft.OneDrive.Library;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.Microsoft.OneDrive.Client
{
    /// <summary>
    /// The OneDrive connector's client half: the Azure AD app the user signs in with (through the runtime's OAuth 2
    /// handler), the Graph client its actions use, and the browse, import and output actions.
    /// </summary>
    public class Connector : IConnector, IAuthenticationFeature
    {
        /// <summary>
        /// The same key both defines each setting in SettingDefinitions and reads it in
        /// GetAuthenticationOptions, so the two must stay in step.
        /// </summary>
        private const string TENANT_ID = "TenantId";
        private const string CLIENT_ID = "ClientId";
        private const string CLIENT_SECRET = "ClientSecret";
        private const string REDIRECT_URI = "RedirectUri";
        /// <summary>
        /// Files.ReadWrite.All allows reading and writing every file the user can reach, and
        /// offline_access lets a refresh token be issued so the handler can renew access.
        /// </summary>
        private const string SCOPE = "Files.ReadWrite.All offline_access";

        public string Id { get; } = "Microsoft.OneDrive";

        public string DisplayName { get; } = "Microsoft OneDrive";

        public string Description { get; } = "Microsoft OneDrive Connector";

        /// <summary>
        /// Never assigned, so it is always null.
        /// </summary>
        public string DocumentationPath { get; }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Each registration pairs an action interface with a factory and its description.
            // Every action except BrowseUploadMode is built with this connector.
            actions.RegisterType<IAsyncKfiBrowse, BrowseFileSystem>(() => new BrowseFileSystem(this, new BrowseFolderHandler()),
                new ActionDescription("BrowseFolder", "Browse for Folder", "Choose a drive or folder on Microsoft OneDrive."));
            actions.RegisterType<IAsyncKfiBrowse, BrowseUploadMode>(() => new BrowseUploadMode(),
                new ActionDescription("BrowseUploadMode", "Browse for Upload Mode", "Choose how a document is uploaded."));
            actions.RegisterType<IJobImportDocument, JobImportDocument>(() => new JobImportDocument(this),
                new ActionDescription("ImportDocument", "Import Document", "Import a document chosen on Microsoft OneDrive."));
            actions.RegisterType<IJobImportDocuments, JobImportDocuments>(() => new JobImportDocuments(this),
                new ActionDescription("ImportDocuments", "Import Documents", "Import the documents of a Microsoft OneDrive folder."));
            actions.RegisterType<IJobOutputDocument, JobOutputDocument>(() => new JobOutputDocument(this),
                new ActionDescription("OutputDocument", "Output Document", "Output a document into a Microsoft OneDrive folder."));
            actions.RegisterType<IRoutingImportDocuments, RoutingImportDocuments>(() => new RoutingImportDocuments(this),
                new ActionDescription("RoutingImportDocuments", "Routing Import Documents", "Import the documents of a Microsoft OneDrive folder for routing."));
            actions.RegisterType<IRoutingOutputDocument, RoutingOutputDocument>(() => new RoutingOutputDocument(this),
                new ActionDescription("RoutingOutputDocument", "Routing Output Document", "Output a routed document to Microsoft OneDrive, new or replacing a document."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // The tenant becomes a path segment of both endpoints, so "common" selects the
            // multi-tenant endpoints and a directory id selects that tenant's.
            connection_settings.AddTextSetting(TENANT_ID, "Tenant ID", "Azure AD tenant (directory) of the application, or \"common\"", default_value: "common");
            connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the application registered in Azure AD");
            connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the application registered in Azure AD");
            // For the authorization code grant to succeed, this must match a redirect URI
            // registered for the app.
            connection_settings.AddTextSetting(REDIRECT_URI, "Desktop Redirect URL", "Redirect URI (localhost only) of the application registered in Azure AD", default_value: "http://localhost");
            return true;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // The browse window and list forms are the host's shared UI services.
            service_collection.AddSharedUI();
            return ActionResult.OK;
        }

        public ActionResult Unload(IBasicContext context)
        {
            return ActionResult.OK;
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.OK;
        }

        /// <summary>
        /// The authorization code grant of the connection's app at the tenant's Azure AD endpoints.
        /// </summary>
        public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            var tenant = connection_settings[TENANT_ID].Value;
            // The client id and secret are sent in the URL-encoded form body of token requests,
            // not in an authorization header.
            return new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,
                AuthorizationEndpointUri = new Uri($"https://login.microsoftonline.com/{tenant}/oauth2/v2.0/authorize"),
                TokenEndpointUri = new Uri($"https://login.microsoftonline.com/{tenant}/oauth2/v2.0/token"),
                ClientAuthenticationMethod = ClientAuthenticationMethods.URLEncodedBody,
                ClientId = connection_settings[CLIENT_ID].Value,
                ClientSecret = connection_settings[CLIENT_SECRET].Value,
                DesktopRedirectUri = connection_settings[REDIRECT_URI].Value,
                Scope = SCOPE
            };
        }

        /// <summary>
        /// A Graph client signed in through the runtime's OAuth 2 handler with the connection's app. False, with the
        /// reason shown to the user, when it can't be made.
        /// </summary>
        internal bool CreateClient(IContext context, ISettings connection_settings, out OneDriveClient client)
        {
            // The out parameter must be set before the catch can return false, and callers get
            // null on failure.
            client = null;
            try
            {
                // Options are rebuilt from the current settings on every call, so edited settings
                // take effect for the next client.
                var authentication = context.GetService<IOAuth2AuthenticationHandlerFactory>().Create(GetAuthenticationOptions(context, connection_settings));
                client = new OneDriveClient(context, authentication);
                return true;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the user sees only its message with a
                // fixed prefix.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("CreateClient Ex: " + ex.Message);
                return false;
            }
        }
    }
}
