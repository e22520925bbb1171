/*
 * Defines the connection settings and registers the connector's fifteen browse searches and six
 * validations, each built with this connector and its own handler. Every action gets its server
 * client from CreateClient. CreateClient reads the authentication type setting: OAuth builds a
 * sign-in handler from the options that GetAuthenticationOptions derives from the server URL and
 * the client ID, secret and redirect settings. Any other type sends the username and password.
 * Load, Unload and Heartbeat keep no state, so the connector object holds nothing between calls.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.VelviNix.Financials.Api;
using PriraTor.Connectors.VelviNix.Financials.Authentication;
using PriraTor.Connectors.VelviNix.Financials.Client.Actions;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.MessageHandlers;

namespace PriraTor.Connectors.VelviNix.Financials.Client
{
    /// <summary>
    /// VelviNix Financials connector's client half: the server, signed in as its user ("Login") or through the host's
    /// OAuth sign-in, and the KFI searches and validations of its lists.
    /// </summary>
    public class Connector : IConnector, IAuthenticationFeature
    {
        /// <summary>
        /// Connection setting keys, shared by SettingDefinitions, GetAuthenticationOptions and
        /// CreateClient.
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
        public string DocumentationPath { get; }

        /// <summary>
        /// Each registration pairs an action type with a factory lambda and a description whose
        /// first argument names the action. Each time a lambda runs, it builds a new action around
        /// a new handler, passing this connector so the action can call CreateClient.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // The supplier search's record type is IChartAccountDetails; the display fields and
            // the display value format name that type's properties.
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<SupplierSearchOptions, IChartAccountDetails>>(() => new SearchAction<SupplierSearchOptions, IChartAccountDetails>(this, new SearchSuppliers()),
                new ActionDescription("SearchSuppliers", "Search Suppliers", "Search for a supplier and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<PurchaseOrderSearchOptions, IPurchaseOrderDetails>>(() => new SearchAction<PurchaseOrderSearchOptions, IPurchaseOrderDetails>(this, new SearchPurchaseOrders()),
                new ActionDescription("SearchPurchaseOrders", "Search Purchase Orders", "Search for a purchase order and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<PurchaseOrderCISearchOptions, IPurchaseOrderDetailsCI>>(() => new SearchAction<PurchaseOrderCISearchOptions, IPurchaseOrderDetailsCI>(this, new SearchPurchaseOrdersCI()),
                new ActionDescription("SearchPurchaseOrdersCI", "Search Purchase Orders (CI)", "Search for a purchase order (CI) and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<PurchaseInvoiceSearchOptions, IPurchaseInvoiceDetails>>(() => new SearchAction<PurchaseInvoiceSearchOptions, IPurchaseInvoiceDetails>(this, new SearchPurchaseInvoices()),
                new ActionDescription("SearchPurchaseInvoices", "Search Purchase Invoices", "Search for a purchase invoice and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<GoodsReceiptSearchOptions, IGoodsReceiptDetails>>(() => new SearchAction<GoodsReceiptSearchOptions, IGoodsReceiptDetails>(this, new SearchGoodsReceipts()),
                new ActionDescription("SearchGoodsReceipts", "Search Goods Receipts", "Search for a goods receipt and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<GoodsReceiptCISearchOptions, IGoodsReceiptDetailsCI>>(() => new SearchAction<GoodsReceiptCISearchOptions, IGoodsReceiptDetailsCI>(this, new SearchGoodsReceiptsCI()),
                new ActionDescription("SearchGoodsReceiptsCI", "Search Goods Receipts (CI)", "Search for a goods receipt (CI) and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<ContractSearchOptions, IContractDetails>>(() => new SearchAction<ContractSearchOptions, IContractDetails>(this, new SearchContracts()),
                new ActionDescription("SearchContracts", "Search Contracts", "Search for a contract and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<ContractClaimSearchOptions, IContractClaimDetails>>(() => new SearchAction<ContractClaimSearchOptions, IContractClaimDetails>(this, new SearchContractClaims()),
                new ActionDescription("SearchContractClaims", "Search Contract Claims", "Search for a contract claim and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<ContractPartySearchOptions, IContractPartyDetails>>(() => new SearchAction<ContractPartySearchOptions, IContractPartyDetails>(this, new SearchContractParties()),
                new ActionDescription("SearchContractParties", "Search Contract Parties", "Search for a contract party and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<ContractScheduleSearchOptions, IContractScheduleDetails>>(() => new SearchAction<ContractScheduleSearchOptions, IContractScheduleDetails>(this, new SearchContractSchedules()),
                new ActionDescription("SearchContractSchedules", "Search Contract Schedules", "Search for a contract schedule and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<ComponentChartSearchOptions, IComponentChartDetails>>(() => new SearchAction<ComponentChartSearchOptions, IComponentChartDetails>(this, new SearchComponentCharts()),
                new ActionDescription("SearchComponentCharts", "Search Component Charts", "Search for a component chart account and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<SelectionCodeSearchOptions, ISelectionCodeDetail>>(() => new SearchAction<SelectionCodeSearchOptions, ISelectionCodeDetail>(this, new SearchSelectionCodes()),
                new ActionDescription("SearchSelectionCodes", "Search Selection Codes", "Search for a selection code and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<UserSearchOptions, IUserDetails>>(() => new SearchAction<UserSearchOptions, IUserDetails>(this, new SearchUsers()),
                new ActionDescription("SearchUsers", "Search Users", "Search for a user and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<WorkTaskSearchOptions, IWorkTaskDetails>>(() => new SearchAction<WorkTaskSearchOptions, IWorkTaskDetails>(this, new SearchWorkTasks()),
                new ActionDescription("SearchWorkTasks", "Search Work Tasks", "Search for a work task and return it."));
            actions.RegisterType<IAsyncKfiBrowse, SearchAction<PurchaseOrderDissectionSearchOptions, IPurchaseOrderDissectionDetails>>(() => new SearchAction<PurchaseOrderDissectionSearchOptions, IPurchaseOrderDissectionDetails>(this, new SearchPurchaseOrderDissections()),
                new ActionDescription("SearchPurchaseOrderDissections", "Search Purchase Order Dissections", "Search for a purchase order dissection and return it."));
            // The validations use the same option and record types as the matching searches, so
            // the options classes describe criteria for both kinds of action.
            actions.RegisterType<IValidation, Validate<SupplierSearchOptions, IChartAccountDetails>>(() => new Validate<SupplierSearchOptions, IChartAccountDetails>(this, new ValidateSupplier()),
                new ActionDescription("ValidateSupplier", "Validate Supplier", "Check whether a supplier matching the settings exists."));
            actions.RegisterType<IValidation, Validate<PurchaseOrderSearchOptions, IPurchaseOrderDetails>>(() => new Validate<PurchaseOrderSearchOptions, IPurchaseOrderDetails>(this, new ValidatePurchaseOrder()),
                new ActionDescription("ValidatePurchaseOrder", "Validate Purchase Order", "Check whether a purchase order matching the settings exists."));
            actions.RegisterType<IValidation, Validate<PurchaseOrderCISearchOptions, IPurchaseOrderDetailsCI>>(() => new Validate<PurchaseOrderCISearchOptions, IPurchaseOrderDetailsCI>(this, new ValidatePurchaseOrderCI()),
                new ActionDescription("ValidatePurchaseOrderCI", "Validate Purchase Order (CI)", "Check whether a purchase order (CI) matching the settings exists."));
            actions.RegisterType<IValidation, Validate<GoodsReceiptSearchOptions, IGoodsReceiptDetails>>(() => new Validate<GoodsReceiptSearchOptions, IGoodsReceiptDetails>(this, new ValidateGoodsReceipt()),
                new ActionDescription("ValidateGoodsReceipt", "Validate Goods Receipt", "Check whether a goods receipt matching the settings exists."));
            actions.RegisterType<IValidation, Validate<GoodsReceiptCISearchOptions, IGoodsReceiptDetailsCI>>(() => new Validate<GoodsReceiptCISearchOptions, IGoodsReceiptDetailsCI>(this, new ValidateGoodsReceiptCI()),
                new ActionDescription("ValidateGoodsReceiptCI", "Validate Goods Receipt (CI)", "Check whether a goods receipt (CI) matching the settings exists."));
            actions.RegisterType<IValidation, Validate<PurchaseInvoiceSearchOptions, IPurchaseInvoiceDetails>>(() => new Validate<PurchaseInvoiceSearchOptions, IPurchaseInvoiceDetails>(this, new ValidatePurchaseInvoice()),
                new ActionDescription("ValidatePurchaseInvoice", "Validate Purchase Invoice", "Check whether a purchase invoice matching the settings exists."));
        }

        /// <summary>
        /// Username and Password are read only on the Login path of CreateClient. Client ID, Client
        /// Secret and Redirect URI are read only by GetAuthenticationOptions. The method always
        /// returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "The VelviNix Financials server, e.g. https://financials.example.com/");
            // Select-only list over AuthenticationTypeNames.ALL, defaulting to Login, so the user
            // can pick only one of the listed names.
            connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "Login: the user below; OAuth: the user signs in", ConnectorEditModes.SelectOnly, AuthenticationTypeNames.LOGIN, AuthenticationTypeNames.ALL);
            connection_settings.AddTextSetting(USERNAME, "Username", "The user to log in as (Login)");
            connection_settings.AddPasswordSetting(PASSWORD, "Password", "The user's password (Login)");
            connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "The OAuth application's client ID (OAuth)");
            connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "The OAuth application's client secret (OAuth)");
            connection_settings.AddTextSetting(REDIRECT_URI, "Redirect URI", "The OAuth application's redirect URI on this computer (OAuth)");
            return true;
        }

        /// <summary>
        /// The only registration made when loading is the shared UI services; the method always
        /// reports success.
        /// </summary>
        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            return ActionResult.Success;
        }

        /// <summary>
        /// Unload and Heartbeat have nothing to release or check, so both always succeed.
        /// </summary>
        public ActionResult Unload(IBasicContext context) => ActionResult.Success;

        public ActionResult Heartbeat(IBasicContext context) => ActionResult.Success;

        /// <summary>
        /// Gives the host the OAuth sign-in settings. It returns null when the connection uses any
        /// other authentication type, for example Login.
        /// </summary>
        public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            if (AuthenticationTypeNames.Parse(connection_settings[AUTHENTICATION_TYPE].Value) != AuthenticationTypes.OAuth)
                return null;
            var server_url = FinancialsClientFactory.ServerUrl(connection_settings[SERVER_URL].Value);
            // Authorization-code grant. ClientSecretPost sends the client ID and secret in the
            // body of the token request, and the redirect URI is the one the user entered for this
            // computer.
            return new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,
                AuthorizationEndpointUri = new Uri(server_url, "oauth2/authorize"),
                TokenEndpointUri = new Uri(server_url, "oauth2/token"),
                ClientAuthenticationMethod = ClientAuthenticationMethods.ClientSecretPost,
                ClientId = connection_settings[CLIENT_ID].Value,
                ClientSecret = connection_settings[CLIENT_SECRET].Value,
                DesktopRedirectUri = connection_settings[REDIRECT_URI].Value
            };
        }

        /// <summary>
        /// A client of the connection's server; false, with the reason shown to the user, when it can't be made.
        /// </summary>
        internal bool CreateClient(IContext context, ISettings connection_settings, out IFinancialsClient client)
        {
            // The out parameter gets null first, so the catch path can return with it assigned.
            client = null;
            try
            {
                AuthenticationHandler authentication;
                // On this path the authentication type is OAuth, so GetAuthenticationOptions
                // returns options rather than null. The handler factory comes from the context's
                // services. Every other type takes the basic branch with the stored username and
                // password.
                if (AuthenticationTypeNames.Parse(connection_settings[AUTHENTICATION_TYPE].Value) == AuthenticationTypes.OAuth)
                    authentication = new OAuthAuthenticationHandler(context.GetService<IOAuth2AuthenticationHandlerFactory>().Create(GetAuthenticationOptions(context, connection_settings)));
                else
                    authentication = new BasicAuthenticationHandler(connection_settings[USERNAME].Value, connection_settings[PASSWORD].Value);
                // The client gets the raw server URL setting and the chosen authentication
                // handler. If this or any earlier step throws, client stays null.
                client = FinancialsClientFactory.Create(connection_settings[SERVER_URL].Value, authentication);
                return true;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log as a warning. The user sees "Connect failed -
                // " and the message, and callers such as ShowBrowseDialogAsync return Error on
                // false.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Connect failed - " + ex.Message);
                return false;
            }
        }
    }
}
