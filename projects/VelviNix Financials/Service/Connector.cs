using System;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.VelviNix.Financials.Api;
using PriraTor.Connectors.VelviNix.Financials.Authentication;
using PriraTor.Connectors.VelviNix.Financials.Service.Actions;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.MessageHandlers;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Service
{
    /// <summary>
    /// VelviNix Financials connector's service half: the server, signed in as its user ("Login") or with the caller's
    /// OAuth token, and the purchase invoice and goods receipt searches.
    /// </summary>
    internal class Connector : IConnector
    {
        /// <summary>
        /// Connection settings are read by these keys in CreateClient and
        /// InteractiveAuthorisationParameters, so a key must match in both places.
        /// </summary>
        private const string SERVER_URL = "ServerUrl";
        private const string AUTHENTICATION_TYPE = "AuthenticationType";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string CLIENT_ID = "ClientId";
        private const string CLIENT_SECRET = "ClientSecret";
        private const string REDIRECT_URI = "RedirectUri";

        public string Id { get; } = "VelviNixFinancials";
        public string DisplayName { get; } = "VelviNix Financials";
        public string Description { get; } = "VelviNix Financials Connector";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // The factory builds a new handler each time it is invoked. Goods receipts register
            // the CI handler and field set under the SearchGoodsReceipts id.
            actions.RegisterType<ISearch, SearchAction<PurchaseInvoiceSearchFields, IPurchaseInvoiceDetails>>(() => new SearchAction<PurchaseInvoiceSearchFields, IPurchaseInvoiceDetails>(this, new SearchPurchaseInvoices()),
                new ActionDescription("SearchPurchaseInvoices", "Search Purchase Invoices", "Search the purchase invoices."));
            actions.RegisterType<ISearch, SearchAction<GoodsReceiptCISearchFields, IGoodsReceiptDetailsCI>>(() => new SearchAction<GoodsReceiptCISearchFields, IGoodsReceiptDetailsCI>(this, new SearchGoodsReceiptsCI()),
                new ActionDescription("SearchGoodsReceipts", "Search Goods Receipts", "Search the goods receipts."));
        }

        public bool Load(IBasicContext context, IServiceCollection service_collection) => true;

        public bool Unload(IBasicContext context) => true;

        public bool Heartbeat(IBasicContext context) => true;

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "The VelviNix Financials server, e.g. https://financials.example.com/", TextBoxValidations.Required);
            // Login is the default. Any type other than OAuth signs in with the username and
            // password.
            connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "Login: the user below; OAuth: the user signs in", AuthenticationTypeNames.LOGIN, AuthenticationTypeNames.ALL);
            connection_settings.AddTextSetting(USERNAME, "Username", "The user to log in as (Login)");
            connection_settings.AddPasswordSetting(PASSWORD, "Password", "The user's password (Login)");
            connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "The OAuth application's client ID (OAuth)");
            connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "The OAuth application's client secret (OAuth)");
            connection_settings.AddTextSetting(REDIRECT_URI, "Redirect URI", "The OAuth application's redirect URI (OAuth)");
            return true;
        }

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            // Only OAuth connections return interactive parameters. Others return false and leave
            // authorisation_parameters unset.
            if (AuthenticationTypeNames.Parse(connection_settings[AUTHENTICATION_TYPE].Value) != AuthenticationTypes.OAuth)
                return false;
            // Relative endpoints resolve against this base. A base ending in '/' gets oauth2/token
            // appended to its path; without the slash, its last path segment is replaced.
            var server_url = FinancialsClientFactory.ServerUrl(connection_settings[SERVER_URL].Value);
            authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;
            authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,
                AuthorizationEndpointUri = new Uri(server_url, "oauth2/authorize"),
                TokenEndpointUri = new Uri(server_url, "oauth2/token"),
                RedirectUri = new Uri(connection_settings[REDIRECT_URI].Value),
                ClientId = connection_settings[CLIENT_ID].Value,
                ClientSecret = connection_settings[CLIENT_SECRET].Value
            };
            return true;
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            // The client is built only to show that sign-in works, then disposed at once. ?.
            // covers a null client after a failed result and a client that isn't IDisposable.
            var status = CreateClient(context, connection_settings, client_authorisation, out var client, out var error_message);
            (client as IDisposable)?.Dispose();
            return new ActionResult(status, error_message);
        }

        /// <summary>
        /// A client of the connection's server; with OAuth, the caller's token signs it in.
        /// </summary>
        internal StatusCodes CreateClient(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out IFinancialsClient client, out string error_message)
        {
            // The outs are set before the try so that every return, the catch included, leaves
            // them defined. On any failure the client stays null.
            client = null;
            error_message = null;
            try
            {
                AuthenticationHandler authentication;
                if (AuthenticationTypeNames.Parse(connection_settings[AUTHENTICATION_TYPE].Value) == AuthenticationTypes.OAuth)
                {
                    // With no token the user has not signed in yet. That gives
                    // AuthenticationRequired rather than Error, and nothing is logged.
                    if (client_authorisation?.OAuth?.AccessToken == null)
                    {
                        error_message = "OAuth sign-in is required to perform this operation.";
                        return StatusCodes.AuthenticationRequired;
                    }
                    authentication = new OAuthAuthenticationHandler(new AccessTokenHandler(client_authorisation.OAuth.AccessToken));
                }
                else
                    authentication = new BasicAuthenticationHandler(connection_settings[USERNAME].Value, connection_settings[PASSWORD].Value);
                client = FinancialsClientFactory.Create(connection_settings[SERVER_URL].Value, authentication);
                return StatusCodes.Success;
            }
            catch (Exception ex)
            {
                // Any exception from the handlers or the factory is logged here and reported as
                // Error with its message.
                context.LogException(LogLevel.Warning, ex);
                error_message = ex.Message;
                return StatusCodes.Error;
            }
        }
    }
}
