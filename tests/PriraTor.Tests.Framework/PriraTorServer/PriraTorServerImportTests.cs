/*
 * Runs the server connector's queue import end to end. Each test builds a queue on a freshly
 * started route server, runs the import into its own empty folder, then checks the folder's files
 * and what remains on the server. Import replays the host's call order: register actions, load,
 * define and fill the connection settings, then create the job and fill its queue setting. It then
 * invokes the import method by reflection and blocks on its task. xUnit builds a new instance for
 * each fact, so each test gets its own server and folder, and Dispose removes both.
 */
namespace PriraTor.Tests.Framework.PriraTorServer
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.PriraTorServer.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Import;
    using Xunit;

    /// <summary>
    /// The PriraTor Server connector's job import of the next queue item (IJobImportDocuments: the ConnectorHost carries
    /// no such action), called as a host calls it, against the route server program.
    /// </summary>
    public sealed class PriraTorServerImportTests : IDisposable
    {
        private readonly RouteServerProcess _server = new RouteServerProcess();
        private readonly string _target = TestPaths.NewFolder();

        /// <summary>Runs ImportDocumentQueue on the queue into the target folder, connected with the server's API key.</summary>
        private ImportedDocumentsResult Import(string queue, out ActionContext context)
        {
            var connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            // RegisterActions must run before the registrar is queried below; with no descriptors
            // registered, the Single lookup would throw.
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            context = new ActionContext(NullLogger.Instance);
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            // These names must match the settings the connector added in SettingDefinitions just
            // above; the key matches the ServiceApiKey the server's settings file is written with.
            connection["EndpointUrl"].Value = _server.Url;
            connection["AuthenticationType"].Value = "API Key";
            connection["ApiKey"].Value = "key-1";
            // Single throws unless exactly one descriptor has both this id and the job interface,
            // so a missing or doubled registration fails here rather than later.
            var import = registrar.Items.Single(x => x.Id == "ImportDocumentQueue" && x.InterfaceType == typeof(IJobImportDocuments)).CreateInstance<IJobImportDocuments>();
            var settings = new SettingCollection();
            import.SettingDefinitions(context, settings);
            // The queue value joins the route name and the queue id with '|'; "Inbox" is the route
            // the server's settings file declares.
            settings["Queue"].Value = $"Inbox|{queue}";
            // IJobImportDocuments declares neither generation's method: the newer ImportDocumentsAsync is called by name.
            var run = import.GetType().GetMethod("ImportDocumentsAsync");
            // The arguments are positional, so their order (context, connection, settings, two
            // empty arrays, target folder, token) must match ImportDocumentsAsync's parameters;
            // Result blocks until the import finishes.
            return ((Task<ImportedDocumentsResult>)run.Invoke(import, new object[] { context, connection, settings, new string[0], new string[0], _target, CancellationToken.None })).Result;
        }

        [Fact]
        public void ImportDocumentQueue_ClaimsTheNextItem_WritesItsFilesToTheFolderAndDeletesIt()
        {
            // A queue with a single item whose file invoice.pdf holds the text "pages".
            var queue = _server.QueueWithItem("Invoice 7", "invoice.pdf", "pages");

            var result = Import(queue, out _);

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            Assert.Equal("pages", File.ReadAllText(Path.Combine(_target, "invoice.pdf")));
            // A successful import deletes the claimed item, so the queue's items list comes back
            // empty.
            Assert.Empty(_server.Items(queue));
        }

        [Fact]
        public void ImportDocumentQueue_OfAnEmptyQueue_AcceptsAndWritesNothing()
        {
            // The queue is created directly with no items; the response's "id" field is the queue
            // id the import setting needs.
            var queue = (string)_server.Json(HttpMethod.Post, "api/queues", new StringContent("{\"name\":\"Empty\"}", System.Text.Encoding.UTF8, "application/json"))["id"];

            var result = Import(queue, out _);

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            // An empty queue is not an error: the result is Accept and nothing is written.
            Assert.Empty(Directory.GetFiles(_target));
        }

        [Fact]
        public void ImportDocumentQueue_WhereTheFileIsAlreadyInTheFolder_FailsAndHandsTheItemBack()
        {
            var queue = _server.QueueWithItem("Invoice 7", "invoice.pdf", "pages");
            // A same-named file with different text, so an overwrite would show in the content
            // check below.
            File.WriteAllText(Path.Combine(_target, "invoice.pdf"), "earlier");

            var result = Import(queue, out _);

            Assert.Equal(ActionProviderResult.Error, result.Result);
            Assert.Equal("earlier", File.ReadAllText(Path.Combine(_target, "invoice.pdf")));
            // A fresh claim answering 200 shows the failed import released the item instead of
            // deleting it or keeping it claimed.
            var claim = _server.Client.PostAsync($"api/queues/{queue}/claims", null).Result;
            Assert.Equal(HttpStatusCode.OK, claim.StatusCode);
        }

        public void Dispose()
        {
            _server.Dispose();
            // The recursive delete also removes anything the import wrote.
            Directory.Delete(_target, true);
        }
    }
}
