/*
 * Exercises the service-side connector the way a calling service would. Each test builds and loads
 * a Connector, fills its AuthenticationGuid and an action's settings, then runs a lookup, a search
 * or the connector's CheckUserAuth against the AbrStandIn fixture. Two tests step outside the
 * fixture. One points the default web proxy at a closed loopback port to show that an unreachable
 * service fails the auth check. The other talks to a local listener that drops every connection,
 * to count the retry client's attempts.
 */
namespace PriraTor.Tests.Framework.AustralianBusinessRegister
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
    using PriraTor.Connectors.AustralianBusinessRegister.Service;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using Xunit;

    /// <summary>The service half of the connector (038), its connector and actions called as 031 calls them, against the stand-in.</summary>
    [Collection(AbrStandIn.Name)]
    public sealed class AbrServiceJobsTests
    {
        /// <summary>
        /// The collection fixture is taken but nothing is kept; what matters is that the class
        /// belongs to the collection.
        /// </summary>
        public AbrServiceJobsTests(AbrStandIn stand_in)
        {
        }

        /// <summary>The connector registered and loaded with its connection settings filled; with an action id, that action with its settings (id, value pairs).</summary>
        private static TAction Action<TAction>(string action_id, string guid, out Connector connector, out ISettings connection, out ISettings settings, params string[] values) where TAction : class, IActionProvider
        {
            connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            Assert.True(connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection()));
            connection = new ServiceSettings();
            connector.SettingDefinitions(new ServiceContext(), connection);
            connection["AuthenticationGuid"].Value = guid;
            settings = new ServiceSettings();
            // A null action_id yields no action and leaves settings without definitions, so only
            // the connector and its connection are ready. The auth checks rely on this and pass no
            // values.
            var action = action_id == null ? null : registrar.Items.Single(d => d.Id == action_id).CreateInstance<TAction>();
            action?.SettingDefinitions(new ServiceContext(), settings);
            for (var i = 0; i < values.Length; i += 2)
                settings[values[i]].Value = values[i + 1];
            return action;
        }

        private static Task<Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult> Lookup(string action_id, string guid, params string[] values)
        {
            var action = Action<ILookup>(action_id, guid, out _, out var connection, out var settings, values);
            return action.LookupValuesAsync(new ServiceContext(), connection, null, settings, CancellationToken.None);
        }

        private static Task<SearchNodesResult> Search(string action_id, string abn, params string[] values)
        {
            var action = Action<ISearch>(action_id, AbrStandIn.Guid, out _, out var connection, out var settings, values);
            // The query has a single filter, ABN/ACN equal to the given number, on BusinessEntity
            // nodes.
            var query = new SearchQuery("BusinessEntity", LogicalOperators.And, new[] { new SearchFilter("ABN/ACN", FilterOperators.Equal, abn) });
            return action.SearchNodesAsync(new ServiceContext(), connection, null, settings, query, null, CancellationToken.None);
        }

        [Fact]
        public async Task DetailsLookupAndSearch_GiveTheEntitysFormattedDetails()
        {
            var lookup = await Lookup("AbnDetailsLookup", AbrStandIn.Guid, "SearchForNumber", AbrStandIn.Company, "HiddenValueFormat", "{ABN[0].identifierValue}");
            var search = await Search("AbnDetailsSearch", AbrStandIn.Company, "DisplayValueFormat", "{ASICNumber} {entityType.entityTypeCode}");

            Assert.Equal(StatusCodes.Success, lookup.Status);
            // Each lookup value pairs a shown name with a stored value. The stored 60120605389
            // comes from the hidden format naming the first ABN identifier.
            Assert.Equal(new[] { ("120605389", "60120605389") }, lookup.Values.Select(v => (v.Name, v.Value)));
            var node = Assert.Single(search.Nodes);
            Assert.Equal(("60120605389", "SAMPLE TRADERS"), (node.Id, node.Name));
            // Each {path} in DisplayValueFormat becomes a node property keyed by that path, for
            // example {ASICNumber} giving ASICNumber=120605389.
            Assert.Equal(new[] { "ASICNumber=120605389", "entityType.entityTypeCode=PRV" }, node.Properties.Select(p => p.Key + "=" + p.Value));
        }

        [Fact]
        public async Task NamesLookupAndSearch_GiveTheOrganisationsAndTheSoleTradersNames()
        {
            var organisation = await Lookup("AbnNamesLookup", AbrStandIn.Guid, "SearchForNumber", AbrStandIn.Company, "ReturnAllNames", "true", "RemoveDuplicates", "true");
            var main = await Search("AbnNamesSearch", AbrStandIn.Company);
            // IndividualNameFormat rewrites the sole trader's legal name as given name then family
            // name, Jane Citizen, where the client-side test without it got Citizen, Jane.
            var sole_trader = await Search("AbnNamesSearch", AbrStandIn.SoleTrader, "ReturnAllNames", "true", "IndividualNameFormat", "{givenName} {familyName}");

            Assert.Equal(new[] { "SAMPLE HOLDINGS PTY LTD", "Sample Traders", "Sample Online Store" }, organisation.Values.Select(v => v.Name));
            // Without ReturnAllNames the search gives only the main name, checked here as the
            // node's id.
            Assert.Equal(new[] { "SAMPLE HOLDINGS PTY LTD" }, main.Nodes.Select(n => n.Id));
            Assert.Equal(new[] { "Jane's Bakery", "JANE'S BAKERY", "Jane Citizen" }, sole_trader.Nodes.Select(n => n.Name));
        }

        [Fact]
        public async Task UnknownAbn_FailsWithTheRegistersDescription()
        {
            var lookup = await Lookup("AbnNamesLookup", AbrStandIn.Guid, "SearchForNumber", AbrStandIn.Unknown);

            Assert.Equal(StatusCodes.Error, lookup.Status);
            // The message prefixes the register's description with the search and the number in
            // spaced form.
            Assert.Equal(new[] { "Search for ABN '12 345 678 901' failed - No record found for ABN 12345678901" }, lookup.Errors);
        }

        [Fact]
        public void CheckUserAuth_AcceptsTheRegisteredGuidAndReportsWhyOthersFail()
        {
            // Check builds the connector with no action, so only the connection's GUID differs
            // between the three calls.
            ActionResult Check(string guid)
            {
                Action<ILookup>(null, guid, out var connector, out var connection, out _);
                return connector.CheckUserAuth(new ServiceContext(), connection, null);
            }

            var right = Check(AbrStandIn.Guid);
            var wrong = Check("0d0c0b0a-0000-0000-0000-000000000000");
            var blank = Check("");

            // A passing check carries no error list at all: null, not an empty one.
            Assert.Equal((StatusCodes.Success, null), (right.Status, right.Errors));
            Assert.Equal(StatusCodes.Failed_Item, wrong.Status);
            Assert.Equal(new[] { "The authentication GUID is not recognised as a registered party" }, wrong.Errors);
            Assert.Equal(new[] { "A valid Authentication GUID is required" }, blank.Errors);
        }

        [Fact]
        public void CheckUserAuth_WhenTheServiceCannotBeReached_FailsTheItem()
        {
            // The register's host is sent to a loopback port that nothing listens on.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            // Binding port 0 lets the OS choose a free port. Stopping the listener frees it, so
            // nothing answers there unless another process takes it in between.
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The default proxy is process-wide and holds the AbrStandIn proxy, so it is saved
            // here and restored in finally. Without that, later tests in the collection would keep
            // reaching the dead port.
            var proxy = WebRequest.DefaultWebProxy;
            Action<ILookup>(null, AbrStandIn.Guid, out var connector, out var connection, out _);
            ActionResult result;
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy($"http://127.0.0.1:{port}/");
                result = connector.CheckUserAuth(new ServiceContext(), connection, null);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }

            // An unreachable register gives the same Failed_Item status as a rejected GUID.
            Assert.Equal(StatusCodes.Failed_Item, result.Status);
        }

        [Fact]
        public async Task Search_TriesAgainWhenTheServiceDoesNotAnswer_ThenGivesUp()
        {
            // A service that takes each connection and closes it without answering.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var connections = 0;
            // The accept loop never ends by itself. Stop in finally makes AcceptTcpClient throw,
            // which ends the task with a fault that nothing awaits.
            var accepting = Task.Run(() =>
            {
                while (true)
                {
                    // Each accepted client is disposed at once, so the request meets a closed
                    // connection and no reply. Interlocked is used because the count is written on
                    // a pool thread and read on the test thread.
                    using (var client = listener.AcceptTcpClient())
                        Interlocked.Increment(ref connections);
                }
            });
            // A direct loopback address is bypassed by the HostProxy mapping, which redirects only
            // the register's host, so the request reaches this listener.
            var address = new EndpointAddress($"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/abrxmlsearch/abrxmlsearch.asmx");

            try
            {
                // Any exception type passes; the test only requires that the call fails once its
                // attempts run out.
                using (var client = new AbrXmlClientWithRetry(new ABRXMLSearchSoapClient(new BasicHttpBinding(), address), NullLogger.Instance))
                    await Assert.ThrowsAnyAsync<Exception>(() => client.SearchByABNv201408Async(AbrStandIn.Company, "N", AbrStandIn.Guid));
            }
            finally
            {
                listener.Stop();
            }

            // Three connections means the wrapper made three attempts in all before failing.
            // Volatile.Read pairs with the Interlocked writes from the accept task.
            Assert.Equal(3, Volatile.Read(ref connections));
        }
    }
}
