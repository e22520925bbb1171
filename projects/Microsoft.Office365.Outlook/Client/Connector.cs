/*
 * Links the connector to the host. It declares the connection settings, registers the import and
 * move actions, turns the saved settings into OAuth 2 options for Azure AD, and builds the
 * OutlookClient that the actions use. The settings are defined under the keys below and read back
 * by the same keys in GetAuthenticationOptions. CreateClient asks the runtime for an OAuth 2
 * handler built from those options, and the actions reach each mailbox through the client it
 * returns. Failures there become an Error result or a false return rather than an exception.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Authentication;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Client.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Client
{
    /// <summary>
    /// The Office 365 Outlook connector's client half: the Azure AD app it signs in with (through the runtime's OAuth 2
    /// handler), the Graph mail client its actions use, and the email import and redirect actions.
    /// </summary>
    public class Connector : IConnector, IAuthenticationFeature
    {
        /// <summary>
        /// Each key is used both when a setting is defined and when it is read back, so the two
        /// uses must keep the same string.
        /// </summary>
        private const string TENANT_ID = "TenantId";
        private const string CLIENT_ID = "ClientId";
        private const string CLIENT_SECRET = "ClientSecret";
        private const string REDIRECT_URI = "RedirectUri";
        private const string GRANT_TYPE = "AuthorisationType";

        /// <summary>
        /// Delegated permissions to read, move and delete the user's and shared mailboxes' mail; an app signing in as
        /// itself has the permissions granted to it.
        /// </summary>
        private static readonly string[] DelegatedScope = { "offline_access", "Mail.ReadWrite", "Mail.ReadWrite.Shared" };
        /// <summary>
        /// With the client credentials grant no user signs in, so the app asks for ".default": the
        /// application permissions already granted to it in Azure AD.
        /// </summary>
        private static readonly string[] ApplicationScope = { "https://graph.microsoft.com/.default" };

        public string Id { get; } = "Microsoft.Office365.Outlook";

        public string DisplayName { get; } = "Microsoft Office 365 Outlook";

        public string Description { get; } = "Imports emails and their attachments from Microsoft Office 365 Outlook mailboxes";

        public string DocumentationPath { get; }

        /// <summary>
        /// Each action has a factory that makes a new instance holding this connector, through
        /// which the action reaches CreateClient. EmailRedirector is registered twice, as a job
        /// action and as a routing action, under different ids.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IJobImportDocuments, JobImportDocuments>(() => new JobImportDocuments(this),
                new ActionDescription("ImportDocuments", "Import Emails", "Download emails or their attachments from a mailbox folder."));
            actions.RegisterType<IRoutingImportDocuments, RoutingImportDocuments>(() => new RoutingImportDocuments(this),
                new ActionDescription("RoutingImportDocuments", "Import Emails", "Download emails or their attachments from a mailbox folder for routing."));
            actions.RegisterType<IJobImportDocuments, EmailRedirector>(() => new EmailRedirector(this),
                new ActionDescription("MoveEmails", "Move Emails", "Move the emails of a mailbox folder that match the filters to another folder."));
            actions.RegisterType<IRoutingImportDocuments, EmailRedirector>(() => new EmailRedirector(this),
                new ActionDescription("RoutingMoveEmails", "Move Emails", "Move the emails of a mailbox folder that match the filters to another folder."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(TENANT_ID, "Tenant ID", "Azure AD tenant (directory) of the application, or \"common\"", default_value: "common");
            connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the application registered in Azure AD");
            connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the application registered in Azure AD");
            connection_settings.AddTextSetting(REDIRECT_URI, "Desktop Redirect URL", "Redirect URI (localhost only) of the application registered in Azure AD", default_value: "http://localhost");
            // The grant type defaults to the authorization code grant, where a user signs in; the
            // list offers every name in GrantTypeNames.All.
            connection_settings.AddListSetting(GRANT_TYPE, "Grant Type", "The OAuth authorisation type to use. Use Client Credentials for an application with application permissions (no user signs in)", ConnectorEditModes.NotEditable, GrantTypeNames.AuthorizationCode, GrantTypeNames.All);
            return true;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // The browse window, window manager and list forms are the host's shared UI services.
            service_collection.AddSharedUI();
            return ActionResult.OK;
        }

        /// <summary>
        /// Load keeps nothing that would need releasing or checking, so Unload and Heartbeat just
        /// report OK.
        /// </summary>
        public ActionResult Unload(IBasicContext context)
        {
            return ActionResult.OK;
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.OK;
        }

        /// <summary>
        /// The connection's app at its tenant's Azure AD endpoints, with the grant the connection names.
        /// </summary>
        public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            // The stored name becomes the grant type, which also picks between the application
            // scope and the delegated scope below.
            var grant_type = GrantTypeNames.Parse(connection_settings[GRANT_TYPE].Value);
            var client = new OAuthClient
            {
                ClientId = connection_settings[CLIENT_ID].Value,
                ClientSecret = connection_settings[CLIENT_SECRET].Value,
                DesktopRedirectUri = connection_settings[REDIRECT_URI].Value,
                Scope = grant_type == OAuth2GrantTypes.ClientCredentials ? ApplicationScope : DelegatedScope
            };
            // The tenant setting, "common" by default, decides which Azure AD authorisation and
            // token endpoints are used.
            var endpoints = new AzureAdEndpointBuilder(connection_settings[TENANT_ID].Value);
            // Scopes are joined with spaces as OAuth 2 expects, for example "offline_access
            // Mail.ReadWrite Mail.ReadWrite.Shared". The client id and secret are sent in the
            // URL-encoded token request body.
            return new OAuth2AuthenticationOptions
            {
                GrantType = grant_type,
                AuthorizationEndpointUri = endpoints.GetAuthorisationEndpoint(),
                TokenEndpointUri = endpoints.GetTokenEndpoint(),
                ClientAuthenticationMethod = ClientAuthenticationMethods.URLEncodedBody,
                ClientId = client.ClientId,
                ClientSecret = client.ClientSecret,
                DesktopRedirectUri = client.DesktopRedirectUri,
                Scope = string.Join(" ", client.Scope)
            };
        }

        /// <summary>
        /// A Graph mail client signed in through the runtime's OAuth 2 handler with the connection's app; Error with the
        /// reason when it can't be made.
        /// </summary>
        internal (ActionProviderResult, OutlookClient, string) CreateClient(IContext context, ISettings connection_settings)
        {
            try
            {
                // Any exception, whether from getting the handler factory or from building the
                // options, is logged in full and returned as Error with its message, so callers
                // check the tuple instead of catching.
                var authentication = context.GetService<IOAuth2AuthenticationHandlerFactory>().Create(GetAuthenticationOptions(context, connection_settings));
                return (ActionProviderResult.Connected, new OutlookClient(context.Logger, authentication), null);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return (ActionProviderResult.Error, null, ex.Message);
            }
        }

        /// <summary>
        /// As CreateClient; false, with the reason shown to the user, when the client can't be made.
        /// </summary>
        internal bool CreateClient(IContext context, ISettings connection_settings, out OutlookClient client)
        {
            // The result code is dropped: a null client alone means failure, and the reason goes
            // to the user's log with a "CreateClient Ex:" prefix.
            string error_message;
            (_, client, error_message) = CreateClient(context, connection_settings);
            if (client == null)
                context.LogUserErrorMessage("CreateClient Ex: " + error_message);
            return client != null;
        }
    }
}
