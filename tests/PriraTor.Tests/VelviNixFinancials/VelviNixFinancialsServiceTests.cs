/*
 * Hands the financials connector DLL and its API DLL to an in-process IntegrationServer, then runs
 * the SearchPurchaseInvoices action behind the licence check against a local server seeded with
 * two invoice records. Inside the callback, the connection and action settings are populated as a
 * client sends them: the password is Base64-encoded here and decoded again by the populate
 * transform. The callback then reads the search types and the search nodes, in that order. The
 * test checks the type's field count, that only invoice 7001 matches the reference filter, and
 * that the node's properties follow the DisplayFields order.
 */
namespace PriraTor.Tests.VelviNixFinancials
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Contracts.V1.Models;
    using PriraTor.IntegrationServices.Contracts.V1.Response;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using FilterOperators = PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators;
    using GetSearchTypesResult = PriraTor.Connectors.Sdk.Service.Actions.Search.GetSearchTypesResult;
    using LogicalOperators = PriraTor.Connectors.Sdk.Service.Actions.Search.LogicalOperators;
    using SearchFilter = PriraTor.Connectors.Sdk.Service.Actions.Search.SearchFilter;
    using SearchNodesResult = PriraTor.Connectors.Sdk.Service.Actions.Search.SearchNodesResult;
    using SearchQuery = PriraTor.Connectors.Sdk.Service.Actions.Search.SearchQuery;

    /// <summary>
    /// The VelviNix Financials connector's service purchase-invoice search as the integration services (031) run it:
    /// "VelviNix Financials.dll" (a .NET Framework file; its service half touches no WPF type) handed in behind the licence
    /// check, with the settings a client sends, against stubs/VelviNixFinancialsServer signed in as scanner.
    /// </summary>
    public sealed class VelviNixFinancialsServiceTests
    {
        /// <summary>
        /// Only the first record has DocumentReference INV-7; the second has INV-8 and no currency
        /// or reference number, so the Equal filter must return 7001 alone.
        /// </summary>
        private const string Records = "{ \"APInvoice_List\": [ { \"UniqueNumber\": 7001, \"DocumentReference\": \"INV-7\", \"DocumentReferenceNumber\": \"INV-7/1\", \"DocumentRegister\": \"APINV\","
            + " \"SupplierLedgerName\": \"CAUAP\", \"Amount\": 125.5, \"CurrencyCode\": \"AUD\" }, { \"UniqueNumber\": 7002, \"DocumentReference\": \"INV-8\", \"DocumentRegister\": \"APINV\","
            + " \"SupplierLedgerName\": \"CAUAP\", \"Amount\": 80 } ] }";

        /// <summary>
        /// Turns alternating id/value arguments into settings. Values("a", "1", "b", "2") gives a=1
        /// and b=2; a trailing odd argument is dropped, because Length / 2 rounds down.
        /// </summary>
        private static SettingValue[] Values(params string[] pairs) => Enumerable.Range(0, pairs.Length / 2).Select(i => new SettingValue { Id = pairs[2 * i], Value = pairs[2 * i + 1] }).ToArray();

        [Fact]
        public async Task SearchPurchaseInvoices_ByDocumentReference_GivesTheInvoicesNodeWithTheChosenColumns()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vnfin-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "records.json"), Records);
            // The local server reads records.json and takes sign-in values scanner/scan plus a
            // refresh value; using stops it when the test ends.
            using var stand_in = new StandInServer("VelviNixFinancialsServer", Path.Combine(folder, "records.json"), "scanner", "scan", "refresh-1");
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            var bin = Path.Combine(IntegrationServer.RepositoryRoot, "projects/VelviNix Financials/bin/Debug/net48");
            var connector = server.HandIn(Path.Combine(bin, "VelviNix Financials.dll"), Path.Combine(bin, "VelviNix.FinancialsApis.dll"));

            var (types, nodes) = await IntegrationServer.BehindLicenceCheck<ISearch, (GetSearchTypesResult, SearchNodesResult)>(connector, "SearchPurchaseInvoices", async (operation, action, context) =>
            {
                var logger = new ListLogger();
                var connection = new ConnectorSettings(logger);
                operation.ConnectionSettings(context, connection);
                // The password is sent as Base64, so "scan" becomes "c2Nhbg==", and
                // IntegrationPasswordTransform.Base64Decode turns it back before the connector
                // sees it.
                connection.Populate(Values("ServerUrl", stand_in.Url, "AuthenticationType", "Login", "Username", "scanner", "Password", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("scan"))), IntegrationPasswordTransform.Base64Decode);
                var settings = new ConnectorSettings(logger);
                action.SettingDefinitions(context, settings);
                // DisplayFields selects which columns the nodes carry and in what order:
                // DocumentReference, then Amount.
                settings.Populate(Values("DisplayFields", "DocumentReference,Amount"), IntegrationPasswordTransform.Base64Decode);
                // A null client authorisation is converted to a non-null one, so the actions
                // receive an object rather than null.
                var authorisation = ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull();
                var query = new SearchQuery("PurchaseInvoices", LogicalOperators.And, new[] { new SearchFilter("DocumentReference", FilterOperators.Equal, "INV-7") });
                return (await action.GetSearchTypesAsync(context, connection, authorisation, settings, CancellationToken.None),
                    await action.SearchNodesAsync(context, connection, authorisation, settings, query, null, CancellationToken.None));
            });

            Assert.Equal((StatusCode.Success, StatusCode.Success), (types.Status.ToStatusCode(), nodes.Status.ToStatusCode()));
            var type = types.SearchTypes.Single();
            // The search type lists seven fields, however few of them DisplayFields selects.
            Assert.Equal(("PurchaseInvoices", 7), (type.Id, type.Fields.Count));
            var node = nodes.Nodes.Single();
            Assert.Equal(("7001", "Purchase Invoice 7001"), (node.Id, node.Name));
            // The expected amount is formatted by decimal.ToString under the test's current
            // culture, so both sides render 125.5 the same way.
            Assert.Equal(new[] { ("DocumentReference", "INV-7"), ("Amount", 125.5m.ToString()) }, node.Properties.Select(x => (x.Key, x.Value)));
            Assert.Equal(new[] { "DocumentReference", "Amount" }, nodes.DisplayProperties.Select(x => x.Id));
            // Runs last, so the temporary folder is removed only when every assertion has passed.
            Directory.Delete(folder, true);
        }
    }
}
