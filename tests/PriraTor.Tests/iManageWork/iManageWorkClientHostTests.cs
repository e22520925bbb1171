namespace PriraTor.Tests.iManageWork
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
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The iManage Work connector's client upload as the desktop runs it in routing mode: in the ConnectorHost (the client
    /// half, iManage Work.dll, is a .NET Framework assembly), through the runtime's connector, against the stand-in, with
    /// the fields the connector defines. No licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    public sealed class iManageWorkClientHostTests : IDisposable
    {
        /// <summary>
        /// The version test expects version 1 of its parent document to hold bytes other than
        /// these.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\nrouted letter\n%%EOF\n");

        private readonly iManageWorkStandIn _imanage = new iManageWorkStandIn();
        private readonly string _root;
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();
        /// <summary>
        /// Routing mode is on for every upload in this class.
        /// </summary>
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance) { RoutingMode = true };
        /// <summary>
        /// Maps a field name to a SelectedType; any field not listed goes as String. A test fills
        /// it before calling Upload.
        /// </summary>
        private readonly Dictionary<string, string> _types = new Dictionary<string, string>();

        public iManageWorkClientHostTests()
        {
            // A folder for each instance holds the connector, its catalogue and every uploaded
            // PDF; Dispose deletes it.
            _root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imanage-app-" + Guid.NewGuid().ToString("N"))).FullName;
            var folder = Directory.CreateDirectory(Path.Combine(_root, "Connectors", "iManage Work")).FullName;
            // Every file of the build output is copied, with no filter.
            foreach (var file in Directory.GetFiles(Path.Combine(IntegrationServer.RepositoryRoot, "projects", "iManage Work", "bin", "Debug", "net48")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var catalogue = new CatalogueFile(Path.Combine(_root, "Integrations.json"), false, new ListLogger());
            catalogue.RefreshConnectorAssemblies(Path.Combine(_root, "Connectors"));
            // Single demands exactly one catalogued connector assembly, and the next line demands
            // exactly one client connector in it.
            IntegrationAssemblyInfo assembly = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            foreach (var (id, value) in _imanage.Connection())
                _connection[id].Value = value;
        }

        /// <summary>Uploads the PDF with the connector's built-in fields, these given values; the result and the references.</summary>
        private (ActionResult Result, IDocumentReferenceCollection References) Upload(params (string Name, string Value)[] values)
        {
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            var definition = new FieldSetDefinition { Name = "Root" };
            // definition.Fields is read afterwards, so the connector's built-in fields are seen
            // through the object that was mapped.
            upload.GetBuiltinUploadFields(_context, _connection, settings, FieldSetDefinitionMapper.Map(definition));
            // Only built-in fields are sent, and a pair naming any other field is dropped.
            // FirstOrDefault on a missing name yields a default tuple whose null Value becomes "".
            // For example, with only Folder and Class given, Description goes as "".
            var fields = definition.Fields.Select(x => new TargetField { Name = x.Name, SelectedType = _types.TryGetValue(x.Name, out var type) ? type : "String", Value = values.FirstOrDefault(v => v.Name == x.Name).Value ?? "" }).ToList();
            // A new name for each upload, kept inside _root.
            var pdf = Path.Combine(_root, Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(pdf, Pdf);
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            var result = upload.UploadDocumentAsync(_context, _connection, settings, FieldSetMapper.Map(new FieldSet { Name = "Root", Fields = fields, FieldSets = new List<FieldSet>() }, null),
                pdf, null, references, null, CancellationToken.None).Result;
            return (result, references);
        }

        [Fact]
        public void Upload_PutsThePdfIntoTheFolder_WithItsClassAndCustomAttribute_AndGivesItsId()
        {
            var (result, references) = Upload(("Folder", "ACTIVE!10"), ("Description", "Routed letter"), ("Class", "CORR"), ("SubClass", "IN"), ("Custom1", "ACME"));

            // Last is taken as the document this upload stored.
            var document = _imanage.Documents.Last();
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal((string)document["id"], references["DOCID"].InternalValue);
            Assert.Equal(("Routed letter", "CORR", "IN", "ACME", "ACTIVE!10"), ((string)document["name"], (string)document["class"], (string)document["subclass"],
                (string)document["custom1"], (string)document["folders"][0]));
            Assert.Equal(Pdf, _imanage.Content((string)document["id"]));
        }

        [Fact]
        public void Upload_AsANewVersionOfADocument_AddsItsNextVersion()
        {
            // Names version 1 of document ACTIVE!20. The upload adds ACTIVE!20.2, which keeps the
            // parent's name and takes its comment from the Comments field.
            var (result, references) = Upload(("Parent Document New Version", "ACTIVE!20.1"), ("Comments", "Signed copy"));

            Assert.Equal((ActionResult.Success, "ACTIVE!20.2"), (result, references["DOCID"].InternalValue));
            Assert.Equal(("Supply agreement", 2, "Signed copy", "SCANNER"), ((string)_imanage.Document("ACTIVE!20.2")["name"], (int)_imanage.Document("ACTIVE!20.2")["version"],
                (string)_imanage.Document("ACTIVE!20.2")["comment"], (string)_imanage.Document("ACTIVE!20.2")["last_user"]));
            Assert.Equal(Pdf, _imanage.Content("ACTIVE!20.2"));
            // Version 1 keeps its own content; only the new version holds this PDF.
            Assert.NotEqual(Pdf, _imanage.Content("ACTIVE!20.1"));
        }

        [Fact]
        public void Upload_OfACustomFieldTypedBoolean_SendsItConverted()
        {
            // Only Custom25 is typed Boolean; the text "yes" has to come back stored as "True".
            _types["Custom25"] = "Boolean";

            var (result, _) = Upload(("Folder", "ACTIVE!10"), ("Class", "DOC"), ("Custom25", "yes"));

            Assert.Equal((ActionResult.Success, "True"), (result, (string)_imanage.Documents.Last()["custom25"]));
        }

        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
            _imanage.Dispose();
            Directory.Delete(_root, true);
        }
    }
}
