/*
 * Runs the Australian Business Register connector's lookup and search actions against a local
 * register server and checks the values they return. A temporary folder holds the register data
 * and the server's certificate. The certificate is added to the current user's root store, and the
 * process-wide default proxy is pointed at the local server, so the connector's own host name
 * resolves there over TLS. Each action is called directly, just past the licence check, with
 * settings built the way the lookup and search controllers build them. The finally block puts the
 * proxy, the certificate store and the folder back.
 */
namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Security.Cryptography.X509Certificates;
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
    using Xunit;

    /// <summary>
    /// Lookup and search of the Australian Business Register connector (handed in, behind the licence check), with the
    /// settings a client sends, against stubs/AbrXmlSearchServer: the connector's fixed host reaches the stand-in
    /// through this process's web proxy, and the stand-in's certificate is trusted while the test runs.
    /// </summary>
    public sealed class LookupAndSearchTests
    {
        /// <summary>
        /// The register's authenticationGuids lists this same value, and the connection setting
        /// below sends it Base64-encoded.
        /// </summary>
        private const string Guid = "3f2c6a1e-8b4d-4c2a-9e7f-5d1b0a6c4e21";
        private const string Register = "{ \"authenticationGuids\": [ \"" + Guid + "\" ], \"entities\": [ { \"abn\": \"60 120 605 389\", \"asicNumber\": \"120605389\","
            + " \"entityTypeCode\": \"PRV\", \"mainName\": \"SAMPLE HOLDINGS PTY LTD\", \"mainTradingName\": \"Sample Traders\", \"businessNames\": [ \"SAMPLE TRADERS\" ] } ] }";

        /// <summary>
        /// Turns alternating id/value arguments into settings, for example ("A", "1", "B", "2")
        /// into A=1 and B=2. An odd trailing item is dropped, because the range counts pairs.Length
        /// / 2 pairs.
        /// </summary>
        private static SettingValue[] Values(params string[] pairs) => Enumerable.Range(0, pairs.Length / 2).Select(i => new SettingValue { Id = pairs[2 * i], Value = pairs[2 * i + 1] }).ToArray();

        /// <summary>The connection and action settings of a request, as the lookup and search controllers fill them.</summary>
        private static (ConnectorSettings, ConnectorSettings) Settings(IActionProvider action, PriraTor.Integrations.Connectors.Service.IOperationContext operation, ServiceContext context, SettingValue[] action_values)
        {
            // Both collections share one logger; each one first receives its definitions from the
            // connector, then the values sent in.
            var logger = new ListLogger();
            var connection = new ConnectorSettings(logger);
            operation.ConnectionSettings(context, connection);
            // The authentication GUID is Base64-encoded here because the collection is populated
            // with the Base64Decode transform, the way a client's values arrive.
            connection.Populate(Values("AuthenticationGuid", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Guid))), IntegrationPasswordTransform.Base64Decode);
            var settings = new ConnectorSettings(logger);
            action.SettingDefinitions(context, settings);
            settings.Populate(action_values, IntegrationPasswordTransform.Base64Decode);
            return (connection, settings);
        }

        [Fact]
        public async Task LookupAndSearch_ExecuteAgainstTheRegister_AndReturnItsValues()
        {
            // A folder with a unique name per run, so runs that overlap do not share register or
            // certificate files.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "abr-" + System.Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "register.json"), Register);
            // The certificate path is read only after the server has been constructed, so the
            // server must write its certificate there when it starts.
            using var stand_in = new StandInServer("AbrXmlSearchServer", Path.Combine(folder, "register.json"), Path.Combine(folder, "abr.pem"));
            using var certificate = X509Certificate2.CreateFromPem(File.ReadAllText(Path.Combine(folder, "abr.pem")));
            // Adding the server's certificate to the current user's root store lets TLS to the
            // connector's fixed host validate; the finally block removes it again.
            using var trusted = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            trusted.Open(OpenFlags.ReadWrite);
            trusted.Add(certificate);
            var proxy = HttpClient.DefaultProxy;
            // The default proxy is global to the process, so it is saved first and restored in
            // finally. The true argument bypasses the proxy for local addresses.
            HttpClient.DefaultProxy = new WebProxy(stand_in.Url, true, null);
            try
            {
                using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
                var connector = server.HandIn(Path.Combine(IntegrationServer.RepositoryRoot, "projects/PriraTor.Connectors.AustralianBusinessRegister/bin/Debug/net48/PriraTor.Connectors.AustralianBusinessRegister.dll"));

                // The action is called by its id, behind the licence check, because the
                // controllers would refuse the unlicensed connector.
                var lookup = await IntegrationServer.BehindLicenceCheck<ILookup, PriraTor.Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult>(connector, "AbnNamesLookup", (operation, action, context) =>
                {
                    var (connection, settings) = Settings(action, operation, context, Values("SearchForNumber", "60 120 605 389", "ReturnAllNames", "true"));
                    return action.LookupValuesAsync(context, connection, ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull(), settings, CancellationToken.None);
                });
                var search = await IntegrationServer.BehindLicenceCheck<ISearch, PriraTor.Connectors.Sdk.Service.Actions.Search.SearchNodesResult>(connector, "AbnDetailsSearch", (operation, action, context) =>
                {
                    var (connection, settings) = Settings(action, operation, context, Values("DisplayValueFormat", "{ASICNumber}"));
                    // A single equality filter on ABN/ACN, using the same spaced number as the
                    // lookup.
                    var query = new PriraTor.Connectors.Sdk.Service.Actions.Search.SearchQuery("BusinessEntity", PriraTor.Connectors.Sdk.Service.Actions.Search.LogicalOperators.And,
                        new[] { new PriraTor.Connectors.Sdk.Service.Actions.Search.SearchFilter("ABN/ACN", PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators.Equal, "60 120 605 389") });
                    return action.SearchNodesAsync(context, connection, ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull(), settings, query, null, CancellationToken.None);
                });

                Assert.Equal((StatusCode.Success, StatusCode.Success), (lookup.Status.ToStatusCode(), search.Status.ToStatusCode()));
                // The lookup returns the main name, then the main trading name, then each business
                // name, in the register's order.
                Assert.Equal(new[] { "SAMPLE HOLDINGS PTY LTD", "Sample Traders", "SAMPLE TRADERS" }, lookup.Values.Select(v => v.Name));
                // The node id is the ABN with its spaces removed ("60 120 605 389" becomes
                // "60120605389"), and exactly one node matches.
                Assert.Equal(("60120605389", "120605389"), search.Nodes.Select(n => (n.Id, n.Properties["ASICNumber"])).Single());
            }
            finally
            {
                // Restoring runs even when an assertion fails, so later tests in the process see
                // the original proxy and trust store.
                HttpClient.DefaultProxy = proxy;
                trusted.Remove(certificate);
                Directory.Delete(folder, true);
            }
        }
    }
}
