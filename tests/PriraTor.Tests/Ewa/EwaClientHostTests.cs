/*
 * Each test takes the shared EwaStandIn fixture, builds the connector adapter from its catalogued
 * assembly, and opens an operation context whose connection points at the fixture's server. Upload
 * sets up an upload action and builds its field set from the action's built-in fields plus any
 * extra names. It then writes a PDF into the fixture's data folder and awaits the upload. The
 * tests check the result, the returned references and the fixture's Store. Dispose unloads the
 * connector, but the fixture and its store live on for the rest of the collection.
 */
namespace PriraTor.Tests.Ewa
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The EWA connector's uploads as the desktop runs them: in the ConnectorHost (EWA.dll is a .NET Framework assembly),
    /// through the runtime's connector, against the WebApps stand-in. No licence is installed, so the tests begin behind
    /// the manager's licence check.
    /// </summary>
    [Collection("EWA stand-in")]
    public sealed class EwaClientHostTests : IDisposable
    {
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly EwaStandIn _ewa;
        /// <summary>
        /// Passed to the factory; the blank-settings test looks for the connector's message in this
        /// log.
        /// </summary>
        private readonly ListLogger _log = new ListLogger();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();
        /// <summary>
        /// Its user error messages include the ones the host call sends back, which the refusal
        /// test reads.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();

        /// <summary>
        /// xUnit gives the collection's single fixture to every test, so saved forms, items and
        /// queues build up across tests; each assertion finds its own entry by token, id or a
        /// unique name.
        /// </summary>
        public EwaClientHostTests(EwaStandIn ewa)
        {
            _ewa = ewa;
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, null, null, _log).Create(ewa.Assembly, ewa.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            _connection["ServerUrl"].Value = ewa.Url;
            _connection["ApiKey"].Value = "key-1";
        }

        /// <summary>
        /// Uploads the test PDF with the action to the connection's page: "Merge Connection parameters" checked (the
        /// server, key and page come from the connection settings), the action's settings given these values, and
        /// these field values (its built-in fields not named are blank, the other names are custom fields).
        /// </summary>
        private async Task<(ActionResult Result, IDocumentReferenceCollection References)> Upload(string action_id, string page_id, (string Id, string Value)[] values, params (string Name, string Value)[] field_values)
        {
            // With MergeConnection on, the page comes from the connection, so it is set there and
            // not on the action.
            _connection["PageId"].Value = page_id;
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>(action_id);
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            settings["MergeConnection"].Value = "true";
            foreach (var (id, value) in values)
                settings[id].Value = value;
            // Starts from an empty definition, which GetBuiltinUploadFields then fills with the
            // action's own fields.
            var builtin = FieldSetDefinitionMapper.Map(new FieldSetDefinition());
            upload.GetBuiltinUploadFields(_context, _connection, settings, builtin);
            static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };
            // Built-in fields come first, each with its matching given value or an empty string;
            // when no name matches, FirstOrDefault gives a default tuple whose Value is null.
            // Given names that are not built-in follow as custom fields. So with built-in A and B
            // and given (B, 1) and (C, 2), the set is A empty, B 1, C 2.
            var fields = FieldSetMapper.Map(new FieldSet
            {
                Name = "Root",
                Fields = builtin.Select(x => Field(x.Name, field_values.FirstOrDefault(f => f.Name == x.Name).Value ?? ""))
                    .Concat(field_values.Where(f => !builtin.Contains(f.Name)).Select(f => Field(f.Name, f.Value))).ToList(),
            }, null);
            // Uses a fresh name for each call, inside the fixture's data folder, which is deleted
            // along with the fixture.
            var pdf = Path.Combine(_ewa.Data, Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(pdf, Pdf);
            // An empty collection that the upload fills; tests read FORMTOKEN or DOCID from it.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            var result = await upload.UploadDocumentAsync(_context, _connection, settings, fields, pdf, null, references, null, CancellationToken.None);
            return (result, references);
        }

        /// <summary>
        /// Turns stored metadata into (id, value) pairs in stored order, so Assert.Equal checks
        /// both the content and the order.
        /// </summary>
        private static IEnumerable<(string, string)> Values(JsonNode metadata) => metadata.AsArray().Select(x => ((string)x["id"], (string)x["value"]));

        [Fact]
        public async Task DfaUpload_SavesAFormWithTheFieldValues_AndGivesItsToken()
        {
            var (result, references) = await Upload("DfaUpload", "contact", new[] { ("NotificationAddress", "clerk@example.com") }, ("FirstName", "Ada"), ("Email", "ada@example.com"));

            // Single fails unless exactly one saved form carries the token returned in the
            // references.
            var form = _ewa.Store["savedForms"].AsArray().Single(x => (string)x["token"] == references["FORMTOKEN"].InternalValue);
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(("contact", "clerk@example.com"), ((string)form["pageId"], (string)form["notificationAddress"]));
            Assert.Equal(new[] { ("FirstName", "Ada"), ("Email", "ada@example.com") }, Values(form["metadata"]));
        }

        [Fact]
        public async Task DfaUpload_ToAPageTheServerRefuses_FailsWithItsAnswer()
        {
            // The invoices page is an indexing page. A form upload to it is expected to fail, with
            // a message containing 404 that reaches this context as a user error.
            var (result, _) = await Upload("DfaUpload", "invoices", Array.Empty<(string, string)>(), ("FirstName", "Ada"));

            Assert.Equal(ActionResult.Failed, result);
            Assert.Contains("404", _context.UserErrorMessages.Single());
        }

        [Fact]
        public async Task RiaUpload_PutsThePdfWithItsMetadataInTheQueue_AndGivesTheItemsId()
        {
            // The queue setting takes the form name || id; the stored item's target is expected to
            // hold only the id part.
            var (result, references) = await Upload("RiaUpload", "invoices", new[] { ("QueueId", "Inbox || " + EwaStandIn.InboxQueue) }, ("Supplier", "Acme Pty Ltd"), ("Total", "99.50"));

            var id = references["DOCID"].InternalValue;
            var item = _ewa.Store["items"].AsArray().Single(x => (string)x["id"] == id);
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(("invoices", EwaStandIn.InboxQueue), ((string)item["target"]["pageId"], (string)item["target"]["queueId"]));
            Assert.Equal(new[] { ("Supplier", "Acme Pty Ltd"), ("Total", "99.50") }, Values(item["metadata"]));
            Assert.Equal(Pdf, _ewa.Content(id, (string)item["fileName"]));
        }

        [Fact]
        public async Task RiaUpload_ByQueueName_MakesTheMissingQueueInThePagesQueueType()
        {
            // A unique name makes sure the queue does not exist yet, since the store persists
            // across the collection's tests.
            var name = "Batch " + Guid.NewGuid().ToString("N");

            var (result, references) = await Upload("RiaUpload", "invoices", Array.Empty<(string, string)>(), ("Queue By Name", name));

            // Looks in the first queue type of the second page in the store; the test relies on
            // that page being the invoices page.
            var queue = _ewa.Store["pages"][1]["queueTypes"][0]["queues"].AsArray().Single(x => (string)x["name"] == name);
            var item = _ewa.Store["items"].AsArray().Single(x => (string)x["id"] == references["DOCID"].InternalValue);
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal((string)queue["id"], (string)item["target"]["queueId"]);
        }

        [Theory]
        [InlineData("ServerUrl")]
        [InlineData("ApiKey")]
        public async Task Upload_WithABlankServerUrlOrApiKey_FailsWithTheConnectorsMessage(string blank)
        {
            _connection[blank].Value = "";

            var (result, references) = await Upload("DfaUpload", "contact", Array.Empty<(string, string)>(), ("FirstName", "Ada"));

            Assert.Equal(ActionResult.Failed, result);
            // The connector's message goes to the factory's logger, not to the user error
            // messages.
            Assert.Contains(_log.Messages, x => x.EndsWith("Connection settings are invalid"));
            // The upload adds no reference when it fails this way.
            Assert.Empty(references);
        }

        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Logs each message again as a user error on this context; an empty list adds nothing.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
