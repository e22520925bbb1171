/*
 * Registers the purchase invoice and credit note imports, defines the four connection settings,
 * and turns the stored settings into an authenticated PeppolClient. LoadSettings reads and checks
 * the settings, and GetAuthenticationOptionsCore builds the OAuth2 options from them. The private
 * CreateClient joins these with an OAuth2 handler from the context's services and wraps that
 * handler in OAuthAuthenticationHandler. The internal CreateClient overload shows a failure to the
 * user, while TestConnection calls the tuple overload, makes one supplier request and disposes the
 * client itself.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;
using PriraTor.Connectors.Bellerio.PEPPOL.Client.Actions;
using PriraTor.Connectors.Bellerio.PEPPOL.Common;
using PriraTor.Connectors.Bellerio.PEPPOL.OAuth;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using static PriraTor.Connectors.Bellerio.PEPPOL.Common.Constants;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Client
{
    using Sdk = PriraTor.Connectors.Sdk.Client.Actions;
    /// <summary>
    /// Entry point that registers the import actions, defines the settings, builds clients and
    /// tests the connection.
    /// </summary>
    public class Connector : IConnector, IAuthenticationFeature, IConnectionTestFeature
    {
        public string DocumentationPath { get; }

        #region IConnector Members

        /// <summary>
        /// Id, DisplayName and Description are fixed values set at construction and never change.
        /// </summary>
        public string Id { get; } = "Bellerio.PEPPOL";

        public string DisplayName { get; } = "Bellerio PEPPOL";

        public string Description { get; } = "Bellerio PEPPOL Connector";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Each import is registered for both job and routing import, with the same factory and
            // description.
            actions.RegisterType<Sdk.IJobImportDocuments, BulkImportPurchaseInvoices>(
                () => new BulkImportPurchaseInvoices(this),
                new ActionDescription("BulkImportInvoices",
                                      "Download New Purchase Invoices",
                                      "Download new purchase invoices from Bellerio."));

            // The routing registration uses the same action name and texts as the job registration
            // above, and its factory builds a new action, given this connector, each time it is
            // invoked.
            actions.RegisterType<Sdk.IRoutingImportDocuments, BulkImportPurchaseInvoices>(
                () => new BulkImportPurchaseInvoices(this),
                new ActionDescription("BulkImportInvoices",
                                      "Download New Purchase Invoices",
                                      "Download new purchase invoices from Bellerio."));

            // The credit note imports are registered under the name BulkImportPurchaseCreditNotes,
            // while the invoice imports use BulkImportInvoices, without the word Purchase.
            actions.RegisterType<Sdk.IJobImportDocuments, BulkImportPurchaseCreditNotes>(
                () => new BulkImportPurchaseCreditNotes(this),
                new ActionDescription("BulkImportPurchaseCreditNotes",
                                      "Download New Purchase Credit Notes",
                                      "Download new purchase credit notes from Bellerio."));

            actions.RegisterType<Sdk.IRoutingImportDocuments, BulkImportPurchaseCreditNotes>(
                () => new BulkImportPurchaseCreditNotes(this),
                new ActionDescription("BulkImportPurchaseCreditNotes",
                                      "Download New Purchase Credit Notes",
                                      "Download new purchase credit notes from Bellerio."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // Defaults to the production address, so a blank setup targets production.
            connection_settings.AddTextSetting(SERVICE_URL,
                                               "Service URL",
                                               "Service URL for Bellerio PEPPOL",
                                               ConnectorTextBoxValidations.None,
                                               $"{ApiDomains.PRODUCTION_URI}");

            // No validation and no default, so the Client ID can be left empty; LoadSettings does
            // not check it either, and the value goes straight into the OAuth2 options.
            connection_settings.AddTextSetting(CLIENT_ID,
                                               "Client ID",
                                               "Client ID of the application registered on Bellerio Cloud",
                                               ConnectorTextBoxValidations.None);

            // The secret is copied as it stands into ClientSecret of the OAuth2 options, next to
            // ClientAuthenticationMethods.None.
            connection_settings.AddPasswordSetting(CLIENT_SECRET,
                                                   "Client Secret",
                                                   "Secret for the application registered on Bellerio Cloud");

            // This value becomes DesktopRedirectUri in the OAuth2 options, so it has to match the
            // redirect URI of the application registered on Bellerio Cloud.
            connection_settings.AddTextSetting(DESKTOP_REDIRECT_URI,
                                               "Desktop Redirect URL",
                                               "Redirect URI of the application registered on Bellerio Cloud",
                                               ConnectorTextBoxValidations.None,
                                               default_value: $"http://localhost:5000/auth/callback");

            return true;
        }
        
        
        /// <summary>
        /// Keys come from ConnectionSettings property names, so renaming a property changes the
        /// stored setting key.
        /// </summary>
        private const string SERVICE_URL        = nameof(ConnectionSettings.ServiceUrl);
        private const string CLIENT_ID          = nameof(ConnectionSettings.ClientId);
        private const string CLIENT_SECRET      = nameof(ConnectionSettings.ClientSecret);
        private const string DESKTOP_REDIRECT_URI = nameof(ConnectionSettings.RedirectUri);

        private static ConnectionSettings LoadSettings(ISettings action_settings)
        {
            // Only the service URL is checked here; the other three settings are read without any
            // checks below.
            var service_url = action_settings[SERVICE_URL].Value;
            // Only absolute URLs are accepted; a relative or empty value throws.
            if (!Uri.TryCreate(service_url, UriKind.Absolute, out var uri))
            {
                throw new ArgumentException($"Service URL is not formatted correctly: Value={service_url}");
            }

            // Client ID, secret and redirect URI are copied unchecked, so null or empty values
            // reach the OAuth2 options unchanged.
            return new ConnectionSettings
            {
                ServiceUrl = uri,
                ClientId = action_settings[CLIENT_ID].Value,
                ClientSecret = action_settings[CLIENT_SECRET].Value,
                RedirectUri = action_settings[DESKTOP_REDIRECT_URI].Value
            };
        }

        internal bool CreateClient(IContext context, ISettings connection_settings, out PeppolClient peppol_client)
        {
            // On failure the client is null and the message is shown to the user.
            var (success, message, client) = CreateClient(context, connection_settings);
            // The out value is set before success is checked, so callers get null when creation
            // fails.
            peppol_client = client;

            if (!success)
            {
                context.LogUserErrorMessage(message);
            }

            return success;
        }

        private (bool success, string message, PeppolClient client) CreateClient(IContext context, ISettings connection_settings)
        {
            // Declared before the try so the catch can dispose a client that was created.
            var result = default(PeppolClient);

            try
            {
                // Create client
                var settings = LoadSettings(connection_settings);

                // The handler factory comes from the context's services, so the OAuth2 token
                // handling is done by the host's implementation.
                var authentication_handler_factory = context.GetService<IOAuth2AuthenticationHandlerFactory>();
                // The options are built from the same ConnectionSettings as the client, so
                // authorisation, token requests and API calls all resolve against the one service
                // URL.
                var authentication_options = GetAuthenticationOptionsCore(settings);
                var base_authentication_handler = authentication_handler_factory.Create(authentication_options);

                // The wrapper is given the context logger together with the base handler.
                var authentication_handler = new OAuthAuthenticationHandler(context.Logger, base_authentication_handler);

                // On success the client goes to the caller, who must dispose it, as TestConnection
                // does in its finally block.
                result = new PeppolClient(settings.ServiceUrl, context.Logger, authentication_handler);

                return (true, string.Empty, result);
            }
            catch (Exception ex)
            {
                // The full exception, stack trace included, is logged and also returned as the
                // message.
                context.Logger.LogWarning(ex, ex.ToString());

                result?.Dispose();
                return (false, ex.ToString(), null);
            }
        }

        public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            // Unlike CreateClient, this does not catch the ArgumentException that LoadSettings
            // throws for a service URL that is not absolute, so the caller receives it.
            var settings = LoadSettings(connection_settings);
            return GetAuthenticationOptionsCore(settings);
        }

        private OAuth2AuthenticationOptions GetAuthenticationOptionsCore(ConnectionSettings settings)
        {
            return new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,
                AuthorizationEndpointUri = new Uri(settings.ServiceUrl, AUTHORISATION_PATH),
                TokenEndpointUri = new Uri(settings.ServiceUrl, TOKEN_PATH),
                ClientAuthenticationMethod = ClientAuthenticationMethods.None,
                ClientId = settings.ClientId,
                ClientSecret = settings.ClientSecret,
                DesktopRedirectUri = settings.RedirectUri,
                Scope = string.Join(" ", SCOPE)
            };
        }

        /// <summary>
        /// Heartbeat, Load and Unload do no work and always succeed.
        /// </summary>
        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            return ActionResult.Success;
        }

        public ActionResult Unload(IBasicContext context)
        {
            return ActionResult.Success;
        }

        #endregion

        #region IConnectionTestFeature Members
        public async Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            // Declared outside the try so finally can dispose the client on every path.
            PeppolClient client = null;

            try
            {
                // Create client
                var (success, message, created_client) = CreateClient(context, connection_settings);
                // The created client is kept before success is checked, so the finally block
                // disposes whatever was created.
                client = created_client;

                if (!success)
                {
                    // On a creation failure the message is the full exception text from
                    // CreateClient, not just ex.Message.
                    return (false, message);
                }

                // Fetching suppliers is used as the connection check, so it only passes when an
                // authorised call succeeds.
                var response = await client.GetSuppliersAsync().ConfigureAwait(false);
                // Both the success flag and the message come straight from the result of the
                // supplier request, with no change.
                return (response.Success, response.ErrorMessage);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown rather than turned into a failed result.
                throw;
            }
            catch (Exception ex)
            {
                // Other failures return only the message, unlike client creation, which returns
                // the full exception text.
                return (false, ex.Message);
            }
            finally
            {
                // Runs on success, on failure, on cancellation and on a thrown exception. It is
                // null only when creation returned no client.
                client?.Dispose();
            }
        }

        #endregion
    }
}
