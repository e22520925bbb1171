/*
 * Builds a client connector from the fixture's assembly for each test, drives its upload and
 * connection-test actions, and checks the results against what the server wrote to its XML store
 * and content folder. The constructor creates the connector and its operation context, and Dispose
 * unloads them, while the server and its store are shared by the whole collection. Upload writes a
 * fresh PDF and maps built-in and custom fields through FieldSetMapper. It returns both the action
 * result and the reference collection that the connector fills with DOCID. HostCallContext
 * collects the user error messages that the failure test asserts on.
 */
namespace PriraTor.Tests.FentaZo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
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
    /// The FentaZo connector's upload and connection test as the desktop runs them: in the ConnectorHost (FentaZo.dll is a
    /// .NET Framework assembly), through the runtime's connector, against the stand-in. No licence is installed, so the
    /// tests begin behind the manager's licence check.
    /// </summary>
    [Collection("FentaZo stand-in")]
    public sealed class FentaZoHostTests : IDisposable
    {
        /// <summary>
        /// A minimal PDF whose exact bytes are later compared with the stored content. Latin1 turns
        /// each character into exactly one byte.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly FentaZoStandIn _fentazo;
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        /// <summary>
        /// Each test class instance gets one context, so error messages from every upload in a test
        /// accumulate here in call order.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();

        public FentaZoHostTests(FentaZoStandIn fentazo)
        {
            _fentazo = fentazo;
            var services = new TestServices(IntegrationFolders.NoModules());
            // Single throws unless the fixture's assembly lists exactly one client connector.
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(fentazo.Assembly, fentazo.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
        }

        private SettingCollection Connection(string url = null, string password = "scan")
        {
            var connection = new SettingCollection();
            // ConnectionSettings fills the empty collection with the connector's own setting
            // definitions. Only after that do the ServiceUrl, Username and Password indexers below
            // find entries to set.
            _operation.ConnectionSettings(_context, connection);
            // A null url falls back to the fixture's URL, and a test passes a malformed one to
            // reach the invalid-URL error.
            connection["ServiceUrl"].Value = url ?? _fentazo.Url;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = password;
            return connection;
        }

        /// <summary>
        /// Uploads a new PDF as scan.pdf into Invoice for company 10 and parent INV-1001, in the workflow when given one, with
        /// these custom fields (name, type, value); every built-in field is sent, as a job sends them.
        /// </summary>
        private (ActionResult Result, IDocumentReferenceCollection References) Upload(SettingCollection connection, string workflow_id, params (string Name, string Type, string Value)[] fields)
        {
            // A new GUID folder on each call keeps the file name scan.pdf, which the server
            // records as FileName, without uploads colliding in the shared data folder.
            var pdf = Path.Combine(_fentazo.Data, Guid.NewGuid().ToString("N"), "scan.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(pdf));
            File.WriteAllBytes(pdf, Pdf);
            static TargetField Field(string name, string type, string value) => new TargetField { Name = name, Value = value, SelectedType = type };
            // The five built-in fields come first and the caller's custom fields follow in order.
            // An empty workflow id is still sent as a field with an empty value.
            var field_set = FieldSetMapper.Map(new FieldSet
            {
                Name = "Root",
                Fields = new[] { ("Host Application ID", "String", "1"), ("Company ID", "String", "10"), ("Document Type", "String", "Invoice"), ("Parent ID", "String", "INV-1001"), ("Workflow ID", "String", workflow_id) }
                    .Concat(fields).Select(f => Field(f.Item1, f.Item2, f.Item3)).ToList(),
                FieldSets = new List<FieldSet>()
            }, null);
            // Mapping an empty array gives an empty collection for the connector to add its DOCID
            // reference to, which the tests read afterwards.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            // Result waits synchronously on the task, so an exception thrown inside the upload
            // would surface wrapped in an AggregateException rather than as an Error result.
            var result = _operation.GetActionProviderById<IAsyncUploadDocument>("")
                .UploadDocumentAsync(_context, connection, new SettingCollection(), field_set, pdf, null, references, null, CancellationToken.None).Result;
            return (result, references);
        }

        [Fact]
        public void Upload_StoresTheFileWithTypedValues_AndItsIdIsTheDocId()
        {
            // Custom names take the form Area:Name. The two halves appear as each stored Value's
            // Area and Name attributes, and the declared types are stored as XML Schema types,
            // with the date gaining a midnight time part.
            var (result, references) = Upload(Connection(), "", ("Document:Amount", "Decimal", "1234.50"), ("Transaction:Date", "Date", "2024-03-01"));

            Assert.Equal(ActionResult.Success, result);
            var document = _fentazo.Documents.Single(d => (string)d.Attribute("ID") == references["DOCID"].InternalValue);
            Assert.Equal(("5", "10", "INV-1001", "scan.pdf"), ((string)document.Attribute("DocumentType_ID"), (string)document.Attribute("Company_ID"), (string)document.Attribute("ParentID"), (string)document.Attribute("FileName")));
            Assert.Equal(new[] { "Document Amount {http://www.w3.org/2001/XMLSchema}decimal 1234.50", "Transaction Date {http://www.w3.org/2001/XMLSchema}dateTime 2024-03-01T00:00:00" },
                document.Elements("Value").Select(v => $"{v.Attribute("Area").Value} {v.Attribute("Name").Value} {v.Attribute("Type").Value} {v.Value}"));
            // The content file is named by the document id, which is the same value the connector
            // returned as DOCID.
            Assert.Equal(Pdf, _fentazo.Content(references["DOCID"].InternalValue));
        }

        [Fact]
        public void Upload_WithAWorkflowId_EntersTheWorkflowAsAQueueItem()
        {
            // The workflow id is sent as the Workflow ID built-in field and comes back as the
            // document's workflow attribute. The single custom field is then the document's only
            // Value element.
            var (result, references) = Upload(Connection(), "3", ("Workflow:Approver", "String", "alice"));

            Assert.Equal(ActionResult.Success, result);
            var document = _fentazo.Documents.Single(d => (string)d.Attribute("ID") == references["DOCID"].InternalValue);
            Assert.Equal("3", (string)document.Attribute("FentaZoWorkflow_ID"));
            Assert.Equal("Workflow Approver alice", string.Join(",", document.Elements("Value").Select(v => $"{v.Attribute("Area").Value} {v.Attribute("Name").Value} {v.Value}")));
        }

        [Fact]
        public void Upload_WithAnUnknownFieldPrefix_OrABadServiceUrl_FailsWithItsMessage()
        {
            // Taking the count first lets the end of the test show that neither failing upload
            // stored a document.
            var count = _fentazo.Documents.Length;

            // Other is not a prefix the connector accepts, so this upload ends with Error.
            Assert.Equal(ActionResult.Error, Upload(Connection(), "", ("Other:Ref", "String", "R-1")).Result);
            Assert.Equal(ActionResult.Error, Upload(Connection("not a url"), "").Result);

            // Both messages reach UserErrorMessages through HostCallContext.AppendAll, in the
            // order the uploads ran.
            Assert.Equal(new[] { "Unknown field prefix 'Other:Ref'", "Service URL is invalid: not a url" }, _context.UserErrorMessages);
            Assert.Equal(count, _fentazo.Documents.Length);
        }

        [Fact]
        public void TestConnection_SucceedsWhenTheServiceListsDocumentTypes_AndFailsForAWrongPassword()
        {
            // A passing connection test reports an empty message.
            Assert.Equal((true, ""), _operation.TestConnection(_context, Connection(), CancellationToken.None).Result);

            var (success, message) = _operation.TestConnection(_context, Connection(password: "wrong"), CancellationToken.None).Result;

            Assert.False(success);
            // Only the HTTP status code is checked, so any wording around it may change without
            // failing the test.
            Assert.Contains("401", message);
        }

        public void Dispose()
        {
            // The operation context is released before the connector it was obtained from is
            // unloaded.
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
            /// Each message goes through the base class's LogUserErrorMessage, so messages returned
            /// by the host join the caller's own in UserErrorMessages.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
