/*
 * Copies the built connector DLLs into temporary host folders and lets the catalogue discover
 * them. It then builds the client connector with a local settings store and fills its connection
 * settings with client credentials and a token freshly obtained from the server fixture. The test
 * drives a browse action: it sets display settings, asks for the field type, then calls
 * GetFieldValuesAsync by reflection and compares the display and hidden lists as pairs. Dispose
 * releases the operation context, unloads the connector and removes the folders, in that order.
 */
namespace PriraTor.Tests.FinancialEdgeNxt
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using GalmeVik.StartupAndExit;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Integrations;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The client connector of "Financial Edge NXT.dll" (Id "FinancialEdgeNxt", .NET Framework) as the desktop runs it:
    /// in the ConnectorHost, through the runtime's connector, against the SKY API stand-in, signed in with the token the
    /// stand-in issued kept in its OAuth Sign-In setting. No licence is installed, so the test begins behind the manager's
    /// licence check.
    /// </summary>
    [Collection("Financial Edge NXT stand-in")]
    public sealed class FinancialEdgeNxtClientHostTests : IDisposable
    {
        /// <summary>
        /// Used both in the built DLL's path and as the folder under the integrations folder that
        /// the DLLs are copied into.
        /// </summary>
        private const string ASSEMBLY = "Financial Edge NXT";

        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{ASSEMBLY}/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance);
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();

        public FinancialEdgeNxtClientHostTests(FinancialEdgeNxtStandIn sky)
        {
            var built = Path.Combine(FinancialEdgeNxtStandIn.Checkout(), "projects", ASSEMBLY, "bin", "Debug", "net48");
            // Only *.dll files are copied, and existing files are overwritten. File.Copy does not
            // create the target folder, so it must already exist.
            foreach (var file in Directory.GetFiles(built, "*.dll"))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            // Single throws unless the refreshed catalogue holds exactly one connector assembly.
            var assembly = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, null, new LocalSettingsStoreFactory(_folders.NewFolder("application")), logger).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            // Filling the connector's setting definitions first is what gives the indexers below
            // entries to set.
            _operation.ConnectionSettings(_context, _connection);
            var token = sky.Token();
            _connection["ClientId"].Value = "app";
            _connection["ClientSecret"].Value = "secret";
            _connection["RedirectUri"].Value = "http://localhost:5000/";
            _connection["AuthorisationType"].Value = "Authorization Code";
            // The expiry goes in as a UTC DateTime, and the whole token is serialised into the
            // single AuthorisationToken setting.
            _connection["AuthorisationToken"].Value = TokenSerializer.Serialize(new Token
            {
                AccessToken = token.AccessToken, RefreshToken = token.RefreshToken, TokenType = token.TokenType, ExpiresAt = token.ExpiresAt.UtcDateTime
            });
        }

        [Fact]
        public void BrowseTransactionCodes_DisplayedAsList_GivesTheHeldCodes()
        {
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>("BrowseTransactionCodes");
            var settings = new SettingCollection();
            // The browse action's own definitions must be loaded before the three settings below
            // can be set by name.
            browse.SettingDefinitions(_context, settings);
            settings["DisplayAsList"].Value = "true";
            settings["DisplayValueFormat"].Value = "{Name}";
            settings["HiddenValueFormat"].Value = "{TransactionCodeId}";
            var (display, hidden) = (new List<string>(), new List<string>());

            // The field type comes back through the out parameter and is checked together with the
            // values result after the values are fetched.
            Assert.Equal(ActionResult.Success, browse.GetKfiFieldType(_context, _connection, settings, out KfiFieldTypes type));
            // IAsyncKfiBrowse declares no GetFieldValuesAsync: the runtime's client offers it, as the provider offers GetFieldValues.
            var result = ((Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync").Invoke(browse, new object[] { _context, _connection, settings, display, hidden, CancellationToken.None })).Result;

            Assert.Equal((KfiFieldTypes.List, ActionResult.Success), (type, result));
            // Zip pairs each display value with the hidden value at the same position, and sorting
            // by display name makes the server's order irrelevant. The {Name} and
            // {TransactionCodeId} formats decide which property lands in each list.
            Assert.Equal(new[] { ("Department", "1"), ("Region", "2") }, display.Zip(hidden).OrderBy(x => x.First));
        }

        public void Dispose()
        {
            // The operation goes before the connector it came from, and the folders go last, once
            // nothing loaded from them is still in use.
            _operation.Dispose();
            _connector.Unload();
            _folders.Dispose();
        }
    }
}
