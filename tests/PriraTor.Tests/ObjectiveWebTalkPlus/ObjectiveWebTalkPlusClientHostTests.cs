namespace PriraTor.Tests.ObjectiveWebTalkPlus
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
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;
    using DocuShareJobsTests = PriraTor.Tests.DocuShare.DocuShareJobsTests;

    /// <summary>
    /// The Objective WebTalk Plus connector's client upload, new version and KFI lookup as the desktop runs them: in the
    /// ConnectorHost (Objective.WebTalkPlus.dll is a .NET Framework assembly), through the runtime's connector, against the
    /// stand-in, signed in as scanner, with the desktop's DocumentCombiner. No licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    public sealed class ObjectiveWebTalkPlusClientHostTests : IDisposable
    {
        /// <summary>
        /// A minimal PDF. Latin1 maps each character to one byte, so the bytes are exactly the
        /// text.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        /// <summary>
        /// It differs from Pdf only by an extra catalogue entry, so a stored version's bytes show
        /// which upload produced it.
        /// </summary>
        private static readonly byte[] Rescanned = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog /Rescanned true >> endobj\n%%EOF\n");

        private readonly ObjectiveWebTalkPlusStandIn _objective = new ObjectiveWebTalkPlusStandIn();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();
        /// <summary>
        /// Collects the user error messages from the connector, which the assertions print when an
        /// upload fails.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();

        public ObjectiveWebTalkPlusClientHostTests()
        {
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, new DocumentCombiner(), null, new ListLogger()).Create(_objective.Assembly, _objective.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            // The connection settings must be defined before the four values below can be set by
            // name.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ServerUrl"].Value = _objective.Url;
            _connection["AuthenticationType"].Value = "Basic";
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";
        }

        /// <summary>Runs the upload action with the fields (as the field set maps them, defaults included) on a PDF; the result and the references it gave.</summary>
        private async Task<(ActionResult Result, IDocumentReferenceCollectionAccess References)> Upload(string action, byte[] pdf, params (string Name, string Value)[] values)
        {
            // The action is looked up by id, so "DocumentUpload" and "NewDocumentVersionUpload"
            // share this helper.
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>(action);
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            var file = Path.Combine(_objective.Data, "scan.pdf");
            File.WriteAllBytes(file, pdf);
            // Every field goes in as a String-typed target field of the root field set, without
            // nested sets.
            var fields = FieldSetMapper.Map(new FieldSet
            {
                Name = "Root",
                Fields = values.Select(v => new TargetField { Name = v.Name, Value = v.Value, SelectedType = "String" }).ToList(),
                FieldSets = new List<FieldSet>()
            }, null);
            // The mapped collection starts empty and is passed to the upload. The wrapper returned
            // below reads the references the upload added to it.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            var result = await upload.UploadDocumentAsync(_context, _connection, settings, fields, file, null, references, null, CancellationToken.None);
            return (result, new IDocumentReferenceCollectionAccess(references));
        }

        /// <summary>
        /// Any extra values are appended after the invoice defaults. With none, no "Parent Folder"
        /// is given, which the refusal test relies on.
        /// </summary>
        private Task<(ActionResult Result, IDocumentReferenceCollectionAccess References)> UploadInvoice(params (string, string)[] values) =>
            Upload("DocumentUpload", Pdf, new[] { ("Name", "April invoice"), ("Document Type", "document"), ("Invoice||Title", "Invoice 407"), ("Invoice||Amount", "120.00") }.Concat(values).ToArray());

        [Fact]
        public async Task Upload_HoldsTheDocumentItsFileAndCatalogueFieldsUnderTheParentFolder()
        {
            // fA1 is the sample's Accounts folder.
            var (result, references) = await UploadInvoice(("Parent Folder", "fA1"));

            // The context's user error messages are joined into the failure message.
            Assert.True(result == ActionResult.Success, string.Join(" / ", _context.UserErrorMessages));
            // The new object's id comes from the "DocumentId" reference.
            var document = _objective.Object(references["DocumentId"]);
            Assert.Equal(("April invoice", "fA1"), ((string)document["name"], (string)document["parent"]["id"]));
            // Fields of the first catalogue entry are expected in upload order, each as name=first
            // value.
            Assert.Equal(new[] { "Title=Invoice 407", "Amount=120.00" },
                document["fields"][0]["fieldValues"].AsArray().Select(f => $"{f["field"]["name"]}={f["values"][0]["value"]}"));
            // The content is fetched through the latest openable version's id.
            Assert.Equal(Pdf, _objective.Content((string)document["latestOpenableVersion"]["id"]));
        }

        [Fact]
        public async Task NewDocumentVersionUpload_HoldsVersion2WithTheNewFile()
        {
            // A first upload creates version 1. Its id is then used as the "Document ID" of the
            // new version.
            var id = (await UploadInvoice(("Parent Folder", "fA1"))).References["DocumentId"];

            // The remaining new-version fields are passed as empty strings.
            var (result, _) = await Upload("NewDocumentVersionUpload", Rescanned, ("Document ID", id), ("Reason", "Rescanned"), ("Catalogue ID", ""),
                ("Comment", ""), ("Corporate Value", ""), ("Status", ""));

            Assert.True(result == ActionResult.Success, string.Join(" / ", _context.UserErrorMessages));
            var document = _objective.Object(id);
            Assert.Equal(2, (int)document["currentVersionNumber"]);
            // versions[1] is the second entry, which holds the rescanned bytes.
            Assert.Equal(Rescanned, _objective.Content((string)document["versions"][1]["id"]));
        }

        [Fact]
        public async Task AppendToDocumentUpload_HoldsVersion2WithTheNewPagesAfterTheStoredOnes()
        {
            // The pages are built with the given values, which PdfWidths reads back below. Here
            // there are two pages, 201 and 202.
            var id = (await Upload("DocumentUpload", DocuShareJobsTests.PdfPages(201, 202), ("Name", "April invoice"), ("Document Type", "document"), ("Parent Folder", "fA1"))).References["DocumentId"];

            // Only "Append To Document" is given. The combiner passed to the factory joins the
            // stored file with the new page.
            var (result, _) = await Upload("DocumentUpload", DocuShareJobsTests.PdfPages(203), ("Append To Document", id));

            Assert.True(result == ActionResult.Success, string.Join(" / ", _context.UserErrorMessages));
            var document = _objective.Object(id);
            Assert.Equal(2, (int)document["currentVersionNumber"]);
            // The second version must hold the stored pages first, then the appended one: 201,
            // 202, 203.
            Assert.Equal(new[] { 201, 202, 203 }, DocuShareJobsTests.PdfWidths(_objective.Content((string)document["versions"][1]["id"])));
        }

        [Fact]
        public async Task Upload_WithNoParent_IsRefused()
        {
            // The invoice defaults alone carry no parent folder.
            var (result, _) = await UploadInvoice();

            Assert.Equal(ActionResult.Failed, result);
            // The refusal reaches the caller as this exact user error message.
            Assert.Contains("Unable to upload document. No parent document, folder, or file has been specified.", _context.UserErrorMessages);
        }

        [Fact]
        public async Task KfiLookup_GivesTheHeldObjectsNameAndFieldValue()
        {
            // The KFI browse runs without a dialog, filling the display and hidden lists it is
            // given.
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>("LookupObjectProperties");
            var settings = new SettingCollection();
            browse.SettingDefinitions(_context, settings);
            // Every term is quoted, and the query asks for object id A406.
            settings["MetadataQuery"].Value = "\"object id\" \"is\" \"A406\"";
            // For A406 this gives its name "March invoice", a space, and its Title "Invoice 406".
            settings["ReturnFormat"].Value = "{name} {cA1:Title}";
            var (display, hidden) = (new List<string>(), new List<string>());

            var result = await browse.ShowBrowseDialogAsync(_context, _connection, settings, display, hidden, CancellationToken.None);

            Assert.Equal(ActionResult.Success, result);
            // Only the display list is checked. The hidden list is not.
            Assert.Equal(new[] { "March invoice Invoice 406" }, display);
        }

        public void Dispose()
        {
            // The operation is released before the connector that created it is unloaded.
            _operation.Dispose();
            _connector.Unload();
            _objective.Dispose();
        }

        /// <summary>The references an upload gave, by name (their internal values).</summary>
        private sealed class IDocumentReferenceCollectionAccess
        {
            /// <summary>
            /// Wraps the references filled during an upload.
            /// </summary>
            private readonly PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection _references;

            public IDocumentReferenceCollectionAccess(PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection references) { _references = references; }

            /// <summary>
            /// Single throws when the name is missing or appears more than once, so a missing
            /// DocumentId fails the test at this point.
            /// </summary>
            public string this[string name] => _references.Single(r => r.Name == name).InternalValue;
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            /// <summary>
            /// The base context logs to nothing. The messages are still kept for UserErrorMessages.
            /// </summary>
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Each message from the host is logged as a user error, so it joins the caller's
            /// UserErrorMessages that the assertions read.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
