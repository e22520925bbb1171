/*
 * Runs the connector's import action the way a host calls it, against a Service API stub process
 * started for each test. Every test loads the connector, fills its connection with the stub's URL
 * and the scanner credentials, and takes the import action from the registrar by the marker
 * interface it is registered under. The tests then check three things: the files written to a
 * fresh target folder, the XML index written beside each document, and the record state the stub
 * keeps on disk afterwards. Dispose stops the stub.
 */
namespace PriraTor.Tests.Framework.ContentManager
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.QuabeVex.ContentManager.Client;
    using PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions;
    using PriraTor.Connectors.QuabeVex.ContentManager.Import;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Data;
    using PriraTor.Tests.Framework.Dropbox;
    using Xunit;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;

    /// <summary>
    /// The Content Manager connector's bulk import (its job and routing import action, which the ConnectorHost does not
    /// carry), called as a host calls it, against the Service API stand-in signed in as scanner.
    /// </summary>
    public sealed class ImportDocumentsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own stub process and
        /// its own empty target folder. That keeps the file listings exact.
        /// </summary>
        private readonly ContentManagerStandIn _standIn = new ContentManagerStandIn();
        private readonly string _target = TestPaths.NewFolder();

        /// <summary>The connector loaded and signed in, and its import registered as T (a marker interface) with its settings.</summary>
        private ImportDocumentsProvider Import<T>(out ActionContext context, out SettingCollection connection, out SettingCollection settings) where T : IActionProvider
        {
            // The steps follow a host's order: register actions, load the connector, define the
            // connection settings, then fill them.
            IConnector connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            context = new ActionContext(NullLogger.Instance) { ProgressItems = new ProgressItems() };
            connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["ServiceBaseUrl"].Value = _standIn.Url;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = "scan";
            // Single finds the one registered item whose interface is T and throws if there is
            // none or more than one. The cast back to ImportDocumentsProvider gives the tests the
            // concrete action.
            var action = (ImportDocumentsProvider)(IActionProvider)registrar.Items.Single(item => item.InterfaceType == typeof(T)).CreateInstance<T>();
            settings = new SettingCollection();
            action.SettingDefinitions(context, settings);
            return action;
        }

        [Fact]
        public void JobImport_WritesEachMatchingDocumentAndItsXmlIndex_AndAppliesTheUpdateFields()
        {
            var import = Import<IJobImportDocuments>(out var context, out var connection, out var settings);
            // In the sample store, REC-2 and REC-3 have OCRStatus Requested, so two documents
            // should be imported.
            settings["Query"].Value = "OCRStatus:Requested";
            // UpdateRecordFields is a JSON array of fields to set on each imported record; here it
            // sets OCRStatus to Processing.
            settings["UpdateRecordFields"].Value = JsonSerializer.Serialize(new[] { new UpdateField { Name = "OCRStatus", DataType = FieldDataTypes.String, Value = "Processing" } });

            var result = import.ImportDocuments(context, connection, settings, new string[0], new string[0], _target, out _, DocumentReferenceMapper.Map(new DocumentReference[0]));

            Assert.Equal(ActionResult.Success, result);
            // Each record gives a document and an index with the same base name. For example,
            // REC-3 becomes 3_v1.pdf and 3_v1.xml.
            Assert.Equal(new[] { "2_v1.pdf", "2_v1.xml", "3_v1.pdf", "3_v1.xml" }, Directory.GetFiles(_target).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("%PDF-1.4\n% Invoice 42\n%%EOF\n", File.ReadAllText(Path.Combine(_target, "3_v1.pdf")));
            var index = XElement.Load(Path.Combine(_target, "3_v1.xml"));
            Assert.Equal(("REC-3", "Invoice 42", "pdf"), ((string)index.Element("Number"), (string)index.Element("Title"), (string)index.Element("Extension")));
            Assert.Contains(index.Element("Fields").Elements(), f => (string)f.Element("Name") == "OCRStatus" && (string)f.Element("Value") == "Processing");
            // The update fields and the check-out (on by default) reach the server.
            Assert.Equal(("Processing", 1L), ((string)_standIn.Record("REC-2")["Fields"]["OCRStatus"], (long)_standIn.Record("REC-2")["CheckedOutTo"]));
        }

        [Fact]
        public void RoutingImport_PutsTheSearchVariableInTheQuery()
        {
            var import = Import<IRoutingImportDocuments>(out var context, out var connection, out var settings);
            // Routing mode is turned on for this run, as a host does for a routing import.
            context.RoutingMode = true;
            // <<Status>> is filled from the search variable of the same name, so the query becomes
            // OCRStatus:Done and only REC-4 matches.
            settings["Query"].Value = "OCRStatus:<<Status>>";
            settings["SearchVariables"].Value = JsonSerializer.Serialize(new[] { new SearchVariable { Name = "Status", Value = "Done" } });
            // Check-out is switched off here, unlike the default used in the job test.
            settings["Checkout"].Value = "false";

            var result = import.ImportDocuments(context, connection, settings, new string[0], new string[0], _target, out _, DocumentReferenceMapper.Map(new DocumentReference[0]));

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { "4_v1.pdf", "4_v1.xml" }, Directory.GetFiles(_target).Select(Path.GetFileName).OrderBy(n => n));
            // A record that was never checked out may have no CheckedOutTo at all; the cast then
            // gives null, which counts as zero.
            Assert.Equal(0L, (long?)_standIn.Record("REC-4")["CheckedOutTo"] ?? 0);
        }

        [Fact]
        public void JobImport_WhoseDocumentsCannotBeWritten_Fails()
        {
            var import = Import<IJobImportDocuments>(out var context, out var connection, out var settings);
            settings["Query"].Value = "electronic";
            settings["Checkout"].Value = "false";

            // The target is a subfolder that was never created, so the matching documents have
            // nowhere to be written.
            var result = import.ImportDocuments(context, connection, settings, new string[0], new string[0], Path.Combine(_target, "missing"), out _, DocumentReferenceMapper.Map(new DocumentReference[0]));

            Assert.Equal(ActionResult.Failed, result);
            // The action reports failure without creating the missing folder.
            Assert.False(Directory.Exists(Path.Combine(_target, "missing")));
        }

        [Fact]
        public void BlankQuery_IsRefusedWithItsMessage()
        {
            // Query is left unset, and the action refuses it before any search.
            var import = Import<IJobImportDocuments>(out var context, out var connection, out var settings);

            var result = import.ImportDocuments(context, connection, settings, new string[0], new string[0], _target, out _, DocumentReferenceMapper.Map(new DocumentReference[0]));

            // The refusal comes back as the raw value -1 rather than a named result, with its
            // message in UserErrorMessages, and nothing is written.
            Assert.Equal((ActionResult)(-1), result);
            Assert.Equal("A valid query is required to search for documents to import", context.UserErrorMessages.Single());
            Assert.Empty(Directory.GetFiles(_target));
        }

        public void Dispose()
        {
            _standIn.Dispose();
        }
    }
}
