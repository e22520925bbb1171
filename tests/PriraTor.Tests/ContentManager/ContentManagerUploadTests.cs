namespace PriraTor.Tests.ContentManager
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
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Content Manager connector's upload actions as the runtime runs them, in the ConnectorHost, against the Service
    /// API stand-in signed in as scanner. No licence is installed, so the tests begin behind the licence check, with the
    /// connector the factory makes for the manager.
    /// </summary>
    public sealed class ContentManagerUploadTests : IDisposable
    {
        /// <summary>
        /// Serves as the project name, the assembly name and the integrations subfolder name in the
        /// paths built below.
        /// </summary>
        private const string CONNECTOR = "QuabeVex.ContentManager";

        private readonly ContentManagerStandIn _standIn = new ContentManagerStandIn();
        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{CONNECTOR}/bin/Debug/net48/{CONNECTOR}.dll", CONNECTOR);
        private readonly HostCallContext _context = new HostCallContext();
        /// <summary>
        /// Both stay null until the first Upload and are then reused by later calls in the same
        /// test.
        /// </summary>
        private IConnectorAdapter _connector;
        private IOperationContext _operation;

        /// <summary>
        /// Runs the upload action of that id in the ConnectorHost (the connector and its own libraries in its folder, loaded
        /// on first use) on the document with these mapped fields; a null value is an ignored field.
        /// </summary>
        private ActionResult Upload(string action_id, string document, out IDocumentReferenceCollection references, params (string Name, string Value, string Type)[] fields)
        {
            if (_connector == null)
            {
                var built = Path.Combine(ContentManagerStandIn.Checkout(), "projects", CONNECTOR, "bin", "Debug", "net48");
                // SDK and Microsoft.Extensions assemblies are left out of the copy. Overwrite is
                // on, so an existing file of the same name is replaced.
                foreach (var file in Directory.GetFiles(built, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("PriraTor.Connectors.Sdk.") && !Path.GetFileName(f).StartsWith("Microsoft.Extensions.")))
                    File.Copy(file, Path.Combine(_folders.IntegrationsFolder, CONNECTOR, Path.GetFileName(file)), true);
                _connector = ConnectorHostTests.CreateConnector(_folders.Root, new ListLogger());
                _operation = _connector.GetOperationContext();
            }

            var connection = new SettingCollection();
            // The connector first fills in its own connection setting definitions, so that
            // ServiceBaseUrl, Username and Password exist before their values are set.
            _operation.ConnectionSettings(_context, connection);
            connection["ServiceBaseUrl"].Value = _standIn.Url;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = "scan";
            // A null value keeps the field in the list but marks it IsIgnored, as for the optional
            // fields NewRecord passes.
            var field_set = new FieldSet { Name = "Root", FieldSets = new List<FieldSet>(), Fields = fields.Select(f => new TargetField { Name = f.Name, Value = f.Value, SelectedType = f.Type, IsIgnored = f.Value == null }).ToList() };
            // An empty reference collection goes in; the action fills it, and the tests read
            // RecordNumber and Uri from it.
            references = DocumentReferenceMapper.Map(new DocumentReference[0]);
            // .Result blocks on the asynchronous upload. An exception thrown by the action reaches
            // the test wrapped in an AggregateException.
            return _operation.GetActionProviderById<IAsyncUploadDocument>(action_id)
                .UploadDocumentAsync(_context, connection, new SettingCollection(), FieldSetMapper.Map(field_set, null), document, null, references, null, CancellationToken.None).Result;
        }

        private string Document(string name, string text)
        {
            // Writes the document under the host folder root and returns its full path for Upload.
            var path = Path.Combine(_folders.Root, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Invoice 43 in REC-1 with an invoice number and amount, which the stand-in numbers REC-5.</summary>
        private ActionResult NewRecord(out IDocumentReferenceCollection references, string record_type = "Document") =>
            Upload("NewRecord", Document("invoice-43.pdf", "%PDF-1.4 Invoice 43"), out references, ("Title", "Invoice 43", "String"), ("Title (Structured Part)", null, "String"),
                ("Record Type", record_type, "String"), ("Container", "REC-1", "Record Number"), ("Finalise", null, "Boolean"), ("InvoiceNumber", "INV-43", "String"), ("Amount", "99.95", "Decimal"));

        [Fact]
        public void NewRecord_StoresTheRecordWithItsFileAndFields_AndReturnsItsNumberAndUri()
        {
            // The sample holds REC-1 to REC-4, so the new record becomes REC-5.
            var result = NewRecord(out var references);

            Assert.Equal(ActionResult.Success, result);
            var record = _standIn.Record("REC-5");
            // Container and RecordType are stored as numbers, and the custom fields sit under
            // Fields as text.
            Assert.Equal(("Invoice 43", 1L, 1L, "INV-43", "99.95"), ((string)record["Title"], (long)record["RecordType"], (long)record["Container"], (string)record["Fields"]["InvoiceNumber"], (string)record["Fields"]["Amount"]));
            // The revision's File names the stored copy, whose bytes must equal the uploaded text.
            Assert.Equal("%PDF-1.4 Invoice 43", Encoding.UTF8.GetString(_standIn.Content((string)record["Revisions"][0]["File"])));
            Assert.Equal(("REC-5", "5"), (references["RecordNumber"].InternalValue, references["Uri"].InternalValue));
        }

        [Fact]
        public void NewVersionAndRendition_OfTheNewRecord_AddItsSecondRevisionAndAnOcrRendition()
        {
            NewRecord(out _);

            // The version names the record by number and the rendition by its uri 5; both refer to
            // REC-5.
            var version = Upload("NewRecordVersion", Document("invoice-43-signed.pdf", "%PDF-1.4 Invoice 43 signed"), out var references,
                ("Record", "REC-5", "Record Number"), ("Comments", "Signed", "String"), ("Finalise", null, "Boolean"));
            var rendition = Upload("NewRecordRendition", Document("invoice-43.txt", "Invoice 43"), out _,
                ("Record", "5", "Record Uri"), ("Rendition Type", "OCR", "String"), ("Description", "Text layer", "String"));

            Assert.Equal((ActionResult.Success, ActionResult.Success), (version, rendition));
            var record = _standIn.Record("REC-5");
            // The first revision has no comments, and the second carries Signed from the version
            // upload.
            Assert.Equal(new[] { (1, (string)null), (2, "Signed") }, record["Revisions"].AsArray().Select(r => ((int)r["Number"], (string)r["Comments"])));
            Assert.Equal("%PDF-1.4 Invoice 43 signed", Encoding.UTF8.GetString(_standIn.Content((string)record["Revisions"][1]["File"])));
            Assert.Equal(("OCR", "Text layer", "Invoice 43"), ((string)record["Renditions"][0]["Type"], (string)record["Renditions"][0]["Description"], Encoding.UTF8.GetString(_standIn.Content((string)record["Renditions"][0]["File"]))));
            // These references come from the version upload.
            Assert.Equal(("REC-5", "5"), (references["RecordNumber"].InternalValue, references["Uri"].InternalValue));
        }

        [Fact]
        public void UpdateRecordMetadata_ChangesTheField_WhoseRecordFieldReachesTheRuntimeAsRequired()
        {
            var result = Upload("UpdateRecordMetadata", Document("scan.pdf", "%PDF-1.4"), out var references,
                ("Record", "REC-2", "Record Number"), ("Undo Checkout", null, "Boolean"), ("Undo Checkout Comments", null, "String"), ("Finalise", null, "Boolean"), ("OCRStatus", "Done", "String"));
            var definition = new FieldSetDefinition();
            // The definition is filled through its mapped form and then read, to see which
            // built-in fields the runtime receives as required.
            _operation.GetActionProviderById<IAsyncUploadDocument>("UpdateRecordMetadata").GetBuiltinUploadFields(_context, new SettingCollection(), new SettingCollection(), FieldSetDefinitionMapper.Map(definition));

            Assert.Equal(new[] { "Record" }, definition.Fields.Where(field => field.Required).Select(field => field.Name));

            Assert.Equal(ActionResult.Success, result);
            // INV-41 is REC-2's sample value. It stays unchanged because no InvoiceNumber field
            // was sent.
            Assert.Equal(("Done", "INV-41"), ((string)_standIn.Record("REC-2")["Fields"]["OCRStatus"], (string)_standIn.Record("REC-2")["Fields"]["InvoiceNumber"]));
            Assert.Equal(("REC-2", "2"), (references["RecordNumber"].InternalValue, references["Uri"].InternalValue));
        }

        [Fact]
        public void NewVersionAndUpdateRecordMetadata_SetTheDateFieldToItsValue()
        {
            // A Date field goes through both the version action and the metadata action, and is
            // stored as yyyy-MM-dd text.
            var version = Upload("NewRecordVersion", Document("invoice-41-signed.pdf", "%PDF-1.4 Invoice 41 signed"), out _,
                ("Record", "REC-2", "Record Number"), ("Comments", null, "String"), ("Finalise", null, "Boolean"), ("DueDate", "2024-03-05", "Date"));
            var update = Upload("UpdateRecordMetadata", Document("scan.pdf", "%PDF-1.4"), out _,
                ("Record", "REC-3", "Record Number"), ("Undo Checkout", null, "Boolean"), ("Undo Checkout Comments", null, "String"), ("Finalise", null, "Boolean"), ("DueDate", "2024-04-30", "Date"));

            Assert.Equal((ActionResult.Success, ActionResult.Success), (version, update));
            Assert.Equal(("2024-03-05", "2024-04-30"), ((string)_standIn.Record("REC-2")["Fields"]["DueDate"], (string)_standIn.Record("REC-3")["Fields"]["DueDate"]));
        }

        [Fact]
        public void UnknownRecordType_FailsWithItsMessage_AndStoresNothing()
        {
            // Memo is not one of the sample's record types, so the action is expected to fail.
            var result = NewRecord(out _, "Memo");

            Assert.Equal(ActionResult.LocalError, result);
            // The message reaches the caller through HostCallContext.AppendAll as its only user
            // error message.
            Assert.Equal("Could not find record type 'Memo'.", _context.UserErrorMessages.Single());
            // Single throws when no record matches, which shows REC-5 was never stored.
            Assert.Throws<InvalidOperationException>(() => _standIn.Record("REC-5"));
        }

        public void Dispose()
        {
            // The null-conditional calls cover a test that failed before Upload created a
            // connector.
            _operation?.Dispose();
            _connector?.Unload();
            _folders.Dispose();
            _standIn.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            /// <summary>
            /// NullLogger discards log output; only the user error messages are checked.
            /// </summary>
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Each message is logged as a user error so that it shows up in UserErrorMessages,
            /// which the unknown record type test reads.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
