/*
 * Runs the PriraTor Server connector inside the ConnectorHost against a live route server, and
 * checks its upload, output and connection-test actions from end to end. For each test the
 * constructor copies the connector's build output into a temporary integrations folder. It lets
 * the catalogue find the one connector assembly and creates the adapter with its operation
 * context. It then fills the connection settings with the server's address, API key authentication
 * and key-1. Each test takes an action by id, defines its settings, calls it, and reads the
 * outcome back through the server's HTTP API or its import folder.
 */
namespace PriraTor.Tests.PriraTorServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.RouteServer;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The PriraTor Server connector (PriraTor.Server.dll, .NET Framework) as the desktop runs it: in the ConnectorHost,
    /// through the runtime's connector, against the route server started as its program starts it (route "Inbox",
    /// uid route-1, service API key key-1). No stand-in: the remote is the product's own route server. No licence is
    /// installed, so the tests begin behind the manager's licence check.
    /// </summary>
    public sealed class PriraTorServerHostTests : IDisposable
    {
        private const string ASSEMBLY = "PriraTor.Server";
        /// <summary>
        /// Latin-1 maps each character to one byte, so these bytes are exactly the text; the upload
        /// and output tests compare the server's stored copy against them byte for byte.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// server, settings folder, port and queues.
        /// </summary>
        private readonly RouteServerRun _server = new RouteServerRun();
        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/PriraTor.Connectors.PriraTorServer/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        private readonly HostCallContext _context = new HostCallContext();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        /// <summary>
        /// The connector's ConnectionSettings call fills this in the constructor; only after that
        /// do the ids it is indexed by exist.
        /// </summary>
        private readonly SettingCollection _connection = new SettingCollection();

        /// <summary>The connector in the ConnectorHost (its own libraries beside it), connected to the server with its API key.</summary>
        public PriraTorServerHostTests()
        {
            // Every DLL of the net48 build output is copied, not only the connector's, so its
            // libraries sit beside it; passing true overwrites a file already there.
            foreach (var file in Directory.GetFiles(Path.Combine(Checkout(), "projects", "PriraTor.Connectors.PriraTorServer", "bin", "Debug", "net48"), "*.dll"))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            // Single requires the catalogue to find exactly one connector assembly, and the next
            // line requires one client connector in it; any other count throws and fails the test
            // before it runs.
            var assembly = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, null, null, logger).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            _connection["EndpointUrl"].Value = _server.Client.BaseAddress.ToString();
            _connection["AuthenticationType"].Value = "API Key";
            _connection["ApiKey"].Value = "key-1";
        }

        /// <summary>
        /// Walks up from this source file's folder, which the compiler supplies through
        /// CallerFilePath, until a folder holds PriraTor.sln, and returns that folder; the source
        /// must lie somewhere beneath it.
        /// </summary>
        private static string Checkout([System.Runtime.CompilerServices.CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        private string NewPdf()
        {
            // A new GUID-named folder for each call keeps documents apart while the name stays
            // scan.pdf, the name the tests then expect on the queued file and in the import
            // folder.
            var pdf = Path.Combine(_folders.NewFolder(Guid.NewGuid().ToString("N")), "scan.pdf");
            File.WriteAllBytes(pdf, Pdf);
            return pdf;
        }

        [Fact]
        public void UploadDocumentQueue_PutsTheDocumentInTheQueueAsAnItemWithTheSubject()
        {
            // The queue is created through the server's API first, because its returned id is
            // needed for the Queue field and for reading items back.
            var queue = (string)_server.Json(HttpMethod.Post, "api/queues", new StringContent("{\"name\":\"Inbox\"}", Encoding.UTF8, "application/json"))["id"];
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocumentQueue");
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            // With UploadIndexFile off, the assertions below expect the item to hold exactly one
            // file.
            settings["UploadIndexFile"].Value = "false";
            static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };
            // The Queue value joins the queue's name and id with a bar, as in Inbox|<id>; the
            // output test names its route in the same way.
            var fields = FieldSetMapper.Map(new FieldSet { Name = "Root", Fields = new List<TargetField> { Field("Queue", $"Inbox|{queue}"), Field("Subject", "Invoice 7") } }, null);
            // Begins with no references; the upload writes ItemId and QueueId into this mapped
            // collection, and the last assertion reads them.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());

            // Result blocks until the asynchronous upload has finished, so the server already
            // holds the item when the assertions run.
            var result = upload.UploadDocumentAsync(_context, _connection, settings, fields, NewPdf(), null, references, null, CancellationToken.None).Result;

            Assert.Equal(ActionResult.Success, result);
            // Single asserts that the queue holds exactly one item, and the next line that the
            // item holds exactly one file.
            var item = _server.Json(HttpMethod.Get, $"api/queues/{queue}/items")["items"].Single();
            var file = item["files"].Single();
            Assert.Equal(("Invoice 7", "scan.pdf"), ((string)item["subject"], (string)file["name"]));
            Assert.Equal(Pdf, _server.Client.GetByteArrayAsync($"api/queues/{queue}/items/{item["id"]}/files/{file["id"]}").Result);
            Assert.Equal(((string)item["id"], queue), (references["ItemId"].InternalValue, references["QueueId"].InternalValue));
        }

        [Fact]
        public void OutputRouteImport_PutsTheDocumentInTheRoutesImportFolder()
        {
            var output = _operation.GetActionProviderById<IJobOutputDocument>("OutputRouteImport");
            var settings = new SettingCollection();
            output.SettingDefinitions(_context, settings);
            // Route takes name|uid, here the route that the server run writes into its settings
            // file.
            settings["Route"].Value = "Inbox|route-1";

            var result = output.OutputDocument(_context, _connection, settings, NewPdf(), DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()), null);

            Assert.Equal(ActionResult.Success, result);
            // The document lands in the route's import folder under its own file name.
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_server.ImportFolder, "scan.pdf")));
        }

        [Fact]
        public void TestConnection_ReadsTheServersVersion()
        {
            // Success comes back as true with an empty message.
            Assert.Equal((true, ""), _operation.TestConnection(_context, _connection, CancellationToken.None).Result);
        }

        [Fact]
        public void TestConnection_WithARelativeServiceUrl_FailsWithoutACall()
        {
            // A value with no scheme is not an absolute URL, so the connector refuses it with this
            // message; the test's name says no request reaches the server.
            _connection["EndpointUrl"].Value = "api/v1";

            Assert.Equal((false, "Service URL value 'api/v1' is not a valid URL"), _operation.TestConnection(_context, _connection, CancellationToken.None).Result);
        }

        [Fact]
        public void TestConnection_WithAWrongApiKey_FailsWithTheServersRefusal()
        {
            // The server accepts only key-1, so key-2 is refused; the test checks only that the
            // message holds the 401 status code.
            _connection["ApiKey"].Value = "key-2";

            var (success, message) = _operation.TestConnection(_context, _connection, CancellationToken.None).Result;

            Assert.False(success);
            Assert.Contains("401", message);
        }

        /// <summary>
        /// Releases in the reverse order of creation: the operation context, then the connector it
        /// came from, then the folders the connector was loaded from, and the server last.
        /// </summary>
        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
            _folders.Dispose();
            _server.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join its own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Each message the host returns is logged as this context's own user error message, in
            /// the order given.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
