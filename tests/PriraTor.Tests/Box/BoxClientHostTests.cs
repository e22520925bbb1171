namespace PriraTor.Tests.Box
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Box connector's client upload as the desktop runs it: in the ConnectorHost (Box.dll is a .NET Framework
    /// assembly), through the runtime's connector, against the stand-in, signed in with the token the OAuth Sign-In
    /// setting keeps. No licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    [Collection("Box stand-in")]
    public sealed class BoxClientHostTests : IDisposable
    {
        /// <summary>
        /// Latin1 maps each character to one byte, so this array is exactly the file body, and the
        /// tests compare stored content with it byte for byte.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly BoxStandIn _box;
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so the error messages a test
        /// reads here come only from its own upload.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();

        public BoxClientHostTests(BoxStandIn box)
        {
            _box = box;
            var services = new TestServices(IntegrationFolders.NoModules());
            // Single throws unless the catalogue lists exactly one client connector in the Box
            // assembly.
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(box.Assembly, box.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            // The connector must define its connection settings first; the indexer returns null
            // for an undefined id, so the assignments below would throw without this call.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ClientId"].Value = "app";
            _connection["AuthorisationToken"].Value = TokenSerializer.Serialize(box.SignIn());
        }

        /// <summary>Uploads the test PDF as scan.pdf into the folder's sub folder, with the invoice template's supplier.</summary>
        private async Task<(ActionResult Result, IDocumentReferenceCollection References)> Upload(string folder, bool create_missing_folders)
        {
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            var settings = new SettingCollection();
            // The action defines its own settings before CreateMissingFolders is set; the value is
            // stored as the text "true" or "false".
            upload.SettingDefinitions(_context, settings);
            settings["CreateMissingFolders"].Value = create_missing_folders ? "true" : "false";
            var pdf = Path.Combine(_box.Data, Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(pdf, Pdf);
            static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };
            // The Folder field carries the test folder's id after "Scans || ", and the sub folder
            // is always "Invoices". The nested field set is named like the Metadata Type value and
            // supplies the template's supplier field.
            var fields = FieldSetMapper.Map(new FieldSet
            {
                Name = "Root",
                Fields = new List<TargetField> { Field("Folder", "Scans || " + folder), Field("Sub Folder Name", "Invoices"), Field("Name", "scan.pdf"), Field("Metadata Type", "invoice") },
                FieldSets = new List<FieldSet> { new FieldSet { Name = "invoice", Fields = new List<TargetField> { Field("supplier", "Acme Pty Ltd") } } }
            }, null);
            // This starts as an empty reference collection, and the action adds to it; the tests
            // read the new file's id from its DOCID entry.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            var result = await upload.UploadDocumentAsync(_context, _connection, settings, fields, pdf, null, references, null, CancellationToken.None);
            return (result, references);
        }

        [Fact]
        public async Task Upload_IntoAMissingSubFolder_MakesItAndPutsTheFileThere()
        {
            // A unique name keeps this test's items apart in the shared store, because the Item
            // lookups use Single and would throw on duplicates.
            var folder = _box.Folder("Scans " + Guid.NewGuid().ToString("N"));

            var (result, references) = await Upload(folder, true);

            // Item uses Single, so this line also fails if the sub folder was never made or was
            // made twice.
            var sub_folder = (string)_box.Item(folder, "Invoices")["id"];
            var file = (string)_box.Item(sub_folder, "scan.pdf")["id"];
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(file, references["DOCID"].InternalValue);
            Assert.Equal(Pdf, _box.Content(file));
            Assert.Equal("Acme Pty Ltd", (string)_box.Metadata(file)["supplier"]);
        }

        [Fact]
        public async Task Upload_IntoAMissingSubFolder_WithoutCreateMissingFolders_Fails()
        {
            var folder = _box.Folder("Scans " + Guid.NewGuid().ToString("N"));

            var (result, _) = await Upload(folder, false);

            // With CreateMissingFolders off, the action must fail before writing anything.
            Assert.Equal(ActionResult.Failed, result);
            Assert.Equal("Unable to create the missing subfolder as 'Create Missing Folders' setting is not checked", _context.UserErrorMessages.Single());
            // No stored item may have the test folder as parent, so neither the sub folder nor the
            // file was created.
            Assert.DoesNotContain(_box.Store["items"].AsArray(), x => (string)x["parent"] == folder);
        }

        public void Dispose()
        {
            // The operation context is disposed while its connector is still loaded; unloading
            // comes last.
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
            /// Each message goes through LogUserErrorMessage, so host messages land in
            /// UserErrorMessages in the order they were sent.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
