/*
 * Runs the VelviNix Financials connector's validations and purchase order search directly against
 * an in-process Financials server object, building each action the way a host does. The
 * constructor seeds an in-memory OAuth2 token store with a stale access token and the server's
 * refresh token. It also puts an OAuth2 handler factory over that store into the shared action
 * context, so OAuth connections draw tokens from it. Action builds the connector, connection and
 * action settings; Validate and SearchPurchaseOrders run on top of it. Each test gets a new
 * instance, and so a fresh server and token store, and Dispose disposes the server.
 */
namespace PriraTor.Tests.Framework.VelviNixFinancials
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.VelviNix.Financials.Client;
    using PriraTor.Connectors.VelviNix.Financials.Client.Actions;
    using PriraTor.Connectors.VelviNix.Financials.Common;
    using PriraTor.Integrations.Authentication.OAuth2;
    using global::VelviNix.FinancialsApis;
    using Xunit;

    /// <summary>
    /// The VelviNix Financials connector's validations and KFI search, called as a host calls them, against the stand-in.
    /// The ConnectorHost carries neither (it runs only single import, output, KFI browse and upload, and gives no WPF
    /// window), so the providers are called directly; the KFI search's window is followed through the code, and the
    /// search it opens with is run here.
    /// </summary>
    public sealed class VelviNixFinancialsJobsTests : IDisposable
    {
        /// <summary>
        /// The access token seeded into the store; the OAuth test checks that it has been replaced.
        /// </summary>
        private const string StaleToken = "stale-token";

        private readonly VelviNixFinancialsStandIn _financials = new VelviNixFinancialsStandIn();
        private readonly InMemoryOAuth2TokenManager _tokens = new InMemoryOAuth2TokenManager();
        private readonly ActionContext _context;

        public VelviNixFinancialsJobsTests()
        {
            // The key is made of the token URL, the client id app and the grant type; the OAuth
            // test reads the token back under the same key. ExpiresAt at the maximum means the
            // expiry alone never marks this token as old.
            _tokens.SetToken($"{_financials.Url}oauth2/token|app|AuthorizationCode|", new OAuthToken { AccessToken = StaleToken, RefreshToken = VelviNixFinancialsStandIn.RefreshToken, ExpiresAt = DateTimeOffset.MaxValue });
            // The context also collects user error messages, which the goods receipt test reads.
            _context = new ActionContext(NullLogger.Instance, new ServiceCollection()
                .AddSingleton<IOAuth2AuthenticationHandlerFactory>(new OAuth2AuthenticationHandlerFactory(new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()), _tokens, new NotSupportedOAuth2SignInHandler()))
                .BuildServiceProvider());
        }

        /// <summary>The action of that id and interface as a host makes it, with the connection (Login as scanner, or OAuth with app "app") and the action's settings set.</summary>
        private (TAction Action, SettingCollection Connection, SettingCollection Settings) Action<TAction>(string action_id, string authentication, params (string Id, string Value)[] values) where TAction : IActionProvider
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var connection = new SettingCollection();
            connector.SettingDefinitions(_context, connection);
            // Both Login and OAuth fields are filled; AuthenticationType decides which one the
            // connection uses.
            connection["ServerUrl"].Value = _financials.Url;
            connection["AuthenticationType"].Value = authentication;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = "scan";
            connection["ClientId"].Value = "app";
            // Matches on both id and interface type; Single throws unless exactly one action
            // matches both.
            var action = actions.Items.Single(a => a.Id == action_id && a.InterfaceType == typeof(TAction)).CreateInstance<TAction>();
            var settings = new SettingCollection();
            action.SettingDefinitions(_context, settings);
            // Given values override the defaults that SettingDefinitions set just above.
            foreach (var (id, value) in values)
                settings[id].Value = value;
            return (action, connection, settings);
        }

        private (ActionResult Result, bool IsValid) Validate(string action_id, params (string, string)[] values)
        {
            var (action, connection, settings) = Action<IValidation>(action_id, "Login", values);
            // A single empty value is passed: the data to check comes from the action settings.
            var result = action.ValidateValues(_context, connection, settings, new[] { "" }, new List<string>(), out var is_valid);
            return (result, is_valid);
        }

        /// <summary>The purchase orders the KFI search opens its window with.</summary>
        private async Task<List<string>> SearchPurchaseOrders(string authentication, string order_number)
        {
            var (action, connection, settings) = Action<IAsyncKfiBrowse>("SearchPurchaseOrders", authentication, ("PurchaseOrderNumber", order_number));
            // The cast reaches SearchAsync, the query the KFI window opens with, without showing
            // the window.
            var search = (SearchAction<PurchaseOrderSearchOptions, IPurchaseOrderDetails>)action;
            // CreateClient signs in with the connection settings; with OAuth it draws on the
            // seeded token.
            Assert.True(new Connector().CreateClient(_context, connection, out var client));
            var orders = await search.SearchAsync(_context, client, new SearchPurchaseOrders().GetSearchParamsFromSettings(_context, settings), settings, CancellationToken.None);
            // Only order numbers are compared, e.g. ["PO-100"] for a search on PO-100.
            return orders.Select(x => x.OrderNumber).ToList();
        }

        [Theory]
        [InlineData("Success When Exists", true)]
        [InlineData("Fail When Exists", false)]
        public void ValidateSupplier_HeldByTheServer_IsValidOnlyWhenExistingIsSuccess(string mode, bool expected)
        {
            // Acme is held, so it exists: valid under Success When Exists, invalid under Fail When
            // Exists, and the call succeeds either way.
            Assert.Equal((ActionResult.Success, expected), Validate("ValidateSupplier", ("SupplierName", "Acme"), ("ValidationMode", mode)));
        }

        [Fact]
        public void ValidateSupplier_NotHeld_IsNotValidWhenExistingIsSuccess()
        {
            Assert.Equal((ActionResult.Success, false), Validate("ValidateSupplier", ("SupplierName", "Globex"), ("ValidationMode", "Success When Exists")));
        }

        [Fact]
        public async Task KfiSearch_ByPurchaseOrderNumber_FindsThatOrder()
        {
            Assert.Equal(new[] { "PO-100" }, await SearchPurchaseOrders("Login", "PO-100"));
        }

        [Fact]
        public async Task KfiSearch_WithOAuth_RenewsTheRefusedTokenOnce_AndFindsTheOrder()
        {
            Assert.Equal(new[] { "PO-100" }, await SearchPurchaseOrders("OAuth", "PO-100"));
            // Read under the same key as the one seeded: a new, non-empty token shows the refused
            // one was renewed.
            var token = _tokens.GetToken($"{_financials.Url}oauth2/token|app|AuthorizationCode|").AccessToken;
            Assert.NotEqual(StaleToken, token);
            Assert.False(string.IsNullOrEmpty(token));
        }

        [Fact]
        public void ValidateGoodsReceipt_WithAnAmountNotADecimal_IsAnErrorTellingTheUser()
        {
            // 12,50x can't be parsed as a decimal, so the action returns Error and writes the
            // message to the context.
            Assert.Equal((ActionResult.Error, false), Validate("ValidateGoodsReceipt", ("PurchaseOrderNumber", "PO-100"), ("TotalReceiptIncludingBaseAmount", "12,50x")));
            Assert.Equal("ValidateValues Ex: The value, '12,50x', for the Total Receipt Amount setting is not a valid decimal format", _context.UserErrorMessages.Single());
        }

        [Fact]
        public void ValidateGoodsReceipt_WithTheReceiptsAmount_IsValid()
        {
            // With a valid decimal amount, PO-100's goods receipt validates.
            Assert.Equal((ActionResult.Success, true), Validate("ValidateGoodsReceipt", ("PurchaseOrderNumber", "PO-100"), ("TotalReceiptIncludingBaseAmount", "12.50")));
        }

        /// <summary>
        /// Disposes the server object created with this instance.
        /// </summary>
        public void Dispose() => _financials.Dispose();
    }
}
