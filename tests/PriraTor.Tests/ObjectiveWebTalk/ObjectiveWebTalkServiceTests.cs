namespace PriraTor.Tests.ObjectiveWebTalk
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using ClientAuthorisation = PriraTor.IntegrationServices.Contracts.V1.Models.ClientAuthorisation;
    using SettingValue = PriraTor.IntegrationServices.Contracts.V1.Models.SettingValue;

    /// <summary>
    /// The Objective WebTalk service connector ("Objective WebTalk.dll", net48) as the integration services (031) run it on
    /// .NET, handed in behind the licence check, against stubs/ObjectiveWebTalkServer over https; the stand-in's
    /// certificate is trusted while the test runs.
    /// </summary>
    public sealed class ObjectiveWebTalkServiceTests : IDisposable
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "webtalk-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly StandInServer _stand_in;
        /// <summary>
        /// Opened read/write in the constructor. Dispose removes the certificate before disposing
        /// the store, because the removal needs the store still open.
        /// </summary>
        private readonly X509Store _trusted = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        private readonly X509Certificate2 _certificate;
        private readonly IntegrationServer _server = new IntegrationServer(new ApplicationLicenseProvider(), true);

        public ObjectiveWebTalkServiceTests()
        {
            var sample = Path.Combine(IntegrationServer.RepositoryRoot, "stubs", "ObjectiveWebTalkServer", "sample");
            // The copy loop below creates no directories, so "content" must exist first. A sample
            // file in any other subfolder would make File.Copy throw.
            Directory.CreateDirectory(Path.Combine(_folder, "content"));
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
                File.Copy(file, Path.Combine(_folder, Path.GetRelativePath(sample, file)));
            // Started only after the copy, so the server sees the complete sample.
            _stand_in = new StandInServer("ObjectiveWebTalkServer", _folder);
            // The certificate is read from the copied sample, and it is this same instance that
            // Dispose removes from the store.
            _certificate = X509CertificateLoader.LoadCertificateFromFile(Path.Combine(_folder, "server.crt"));
            _trusted.Open(OpenFlags.ReadWrite);
            _trusted.Add(_certificate);
        }

        public void Dispose()
        {
            _server.Dispose();
            _trusted.Remove(_certificate);
            _trusted.Dispose();
            _stand_in.Dispose();
        }

        /// <summary>
        /// Turns a flat id/value list into settings, for example ("Username", "scanner",
        /// "Password", "x") into two values. An odd trailing item is dropped because Length / 2
        /// rounds down, and Values() gives an empty array.
        /// </summary>
        private static SettingValue[] Values(params string[] pairs) => Enumerable.Range(0, pairs.Length / 2).Select(i => new SettingValue { Id = pairs[2 * i], Value = pairs[2 * i + 1] }).ToArray();

        /// <summary>Runs the call on the connector's action behind the licence check, with the connection and action settings a client sends.</summary>
        private Task<T> Run<TAction, T>(string action_id, SettingValue[] action_values, Func<TAction, ServiceContext, ConnectorSettings, ConnectorSettings, Task<T>> call)
            where TAction : class, IActionProvider
        {
            // The Debug net48 build output, so the connector project must be built before these
            // tests run.
            var built = Path.Combine(IntegrationServer.RepositoryRoot, "projects", "Objective WebTalk", "bin", "Debug", "net48");
            // The connector is handed in together with the shared core assembly it is built
            // against.
            var connector = _server.HandIn(Path.Combine(built, "Objective WebTalk.dll"), Path.Combine(built, "PriraTor.Connectors.Shared.Core.dll"));
            // The action is looked up by action_id, and the callback runs with the operation, the
            // typed action and its context.
            return IntegrationServer.BehindLicenceCheck<TAction, T>(connector, action_id, (operation, action, context) =>
            {
                // The connection settings are defined by the operation first, so that Populate has
                // definitions to fill.
                var connection = new ConnectorSettings(new ListLogger());
                operation.ConnectionSettings(context, connection);
                connection.Populate(Values("ServerUrl", $"https://127.0.0.1:{_stand_in.Port}/", "AuthenticationType", "Basic", "Username", "scanner",
                    "Password", Convert.ToBase64String(Encoding.UTF8.GetBytes("scan"))), IntegrationPasswordTransform.Base64Decode);
                // The action's own settings follow the same order: definitions first, then the
                // values the test passed.
                var settings = new ConnectorSettings(new ListLogger());
                action.SettingDefinitions(context, settings);
                settings.Populate(action_values, IntegrationPasswordTransform.Base64Decode);
                return call(action, context, connection, settings);
            });
        }

        [Fact]
        public async Task Search_UnderAParent_GivesNodesWithTitleAndObjectId()
        {
            // The filter searches the "document" type for field fA6 containing lowercase "acme".
            // The sample is expected to give two invoices for it.
            var query = new SearchQuery("document", LogicalOperators.And, new[] { new SearchFilter("fA6", FilterOperators.Contains, "acme") });

            // The search runs under parent "fA1". A null client authorisation is converted to a
            // non-null one before the call.
            var result = await Run<ISearch, SearchNodesResult>("Object", Values(), (search, context, connection, settings) =>
                search.SearchNodesAsync(context, connection, ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull(), settings, query, "fA1", CancellationToken.None));

            // The connector's errors are joined into the failure message, so a failed status shows
            // why.
            Assert.True(result.Status == PriraTor.Connectors.Sdk.Service.StatusCodes.Success, string.Join("; ", result.Errors ?? Array.Empty<string>()));
            // Nodes are sorted by Id, so the check does not depend on the order the server returns
            // them in. Each node must carry its title and an objectId equal to its Id.
            Assert.Equal(new[] { ("A100", "Invoice 100", "A100"), ("A101", "Invoice 101", "A101") },
                result.Nodes.Select(n => (n.Id, n.Properties["title"], n.Properties["objectId"])).OrderBy(n => n.Id));
        }

        [Fact]
        public async Task Download_ADocumentId_GivesTheBytesTheServerHolds()
        {
            // The document action fetches the content of A101.
            var result = await Run<IDownload, PriraTor.Connectors.Sdk.Service.Actions.Download.GetContentStreamResult>("Document", Values(), (download, context, connection, settings) =>
                download.GetContentStreamAsync(context, connection, ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull(), settings, "A101", CancellationToken.None));

            Assert.True(result.Status == PriraTor.Connectors.Sdk.Service.StatusCodes.Success, string.Join("; ", result.Errors ?? Array.Empty<string>()));
            using var stream = result.ContentStream;
            using var copy = new MemoryStream();
            // The stream is rewound so that CopyTo reads the whole content, whatever position the
            // connector left it at.
            stream.Position = 0;
            stream.CopyTo(copy);
            // The expected bytes are the sample's content file named by the document id.
            Assert.Equal(File.ReadAllBytes(Path.Combine(_folder, "content", "A101")), copy.ToArray());
        }

        [Fact]
        public async Task Lookup_ReplacesNameAndCatalogueFieldPlaceholders_FromTheFoundObject()
        {
            // Both clauses use the quoted "is exactly" operator. DisplayFormat mixes {name} with
            // the catalogue field placeholder {cA1:Title}. With name "Invoice 100" and Title "Acme
            // invoice 100", the display becomes "Invoice 100 - Acme invoice 100" and the value
            // becomes "Acme invoice 100".
            var result = await Run<ILookup, PriraTor.Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult>("LookupObjectProperties",
                Values("MetadataQuery", "fA6 \"is exactly\" Acme AND fA5 \"is exactly\" New", "DisplayFormat", "{name} - {cA1:Title}", "ValueFormat", "{cA1:Title}"),
                (lookup, context, connection, settings) => lookup.LookupValuesAsync(context, connection, ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull(), settings, CancellationToken.None));

            Assert.True(result.Status == PriraTor.Connectors.Sdk.Service.StatusCodes.Success, string.Join("; ", result.Errors ?? Array.Empty<string>()));
            Assert.Equal(("Invoice 100 - Acme invoice 100", "Acme invoice 100"), result.Values.Select(v => (v.Name, v.Value)).Single());
        }

        /// <summary>An unquoted "=" operator, and a bracketed group whose last value ends at the close bracket.</summary>
        [Theory]
        [InlineData("fA6 = Acme AND fA5 = New")]
        [InlineData("(fA6 \"is exactly\" Acme) AND fA5 \"is exactly\" New")]
        public async Task Lookup_WithAnUnquotedOperatorOrABracketedGroup_FindsTheObject(string query)
        {
            // Each query form must still find the same single object as the quoted form.
            var result = await Run<ILookup, PriraTor.Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult>("LookupObjectProperties",
                Values("MetadataQuery", query, "DisplayFormat", "{name}", "ValueFormat", "{cA1:Title}"),
                (lookup, context, connection, settings) => lookup.LookupValuesAsync(context, connection, ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull(), settings, CancellationToken.None));

            Assert.True(result.Status == PriraTor.Connectors.Sdk.Service.StatusCodes.Success, string.Join("; ", result.Errors ?? Array.Empty<string>()));
            // With DisplayFormat just {name}, the name is the object's bare name, while the value
            // still comes from the catalogue field.
            Assert.Equal(("Invoice 100", "Acme invoice 100"), result.Values.Select(v => (v.Name, v.Value)).Single());
        }
    }
}
