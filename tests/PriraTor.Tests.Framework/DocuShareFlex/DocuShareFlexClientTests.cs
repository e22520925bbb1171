/*
 * Each test starts a stub server, loads the client connector as a host does, and points one shared
 * connection at the stub with the scanner credentials. It then creates actions by their registered
 * id, with their settings filled from id/value pairs. Results are checked against what the stub
 * holds afterwards: stored objects as XML, content bytes, deletions, and the text returned by
 * lookups. Browse actions talk to the user through a ListUser placed on the shared context's
 * FormTools, so replacing it changes what later calls in the same test see. Import has an out
 * parameter and is called by reflection.
 */
namespace PriraTor.Tests.Framework.DocuShareFlex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.DocuShare.Flex.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The client actions of the DocuShare Flex connector (017) against its stand-in, called as the ConnectorHost calls them
    /// (upload fields, references and field sets through the host's own mappers). No licence is installed, so the tests
    /// begin behind the runtime's licence check.
    /// </summary>
    public sealed class DocuShareFlexClientTests : IDisposable
    {
        /// <summary>
        /// These fields are created per test instance. The context and connection are shared by
        /// every action a test creates, so each Action call defines and fills the same connection
        /// again.
        /// </summary>
        private readonly FlexStandIn _standIn = new FlexStandIn();
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance) { ProgressItems = new Progress() };
        private readonly SettingCollection _connection = new SettingCollection();

        /// <summary>
        /// Loads the connector as the ConnectorHost does, points its connection at the stand-in and creates the action with
        /// that id, its settings defined and then given the (id, value) pairs.
        /// </summary>
        private T Action<T>(string action_id, out SettingCollection settings, params string[] values) where T : IActionProvider
        {
            IConnector connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            connector.SettingDefinitions(_context, _connection);
            _connection["ServiceUrl"].Value = _standIn.Url;
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";

            // Single throws unless exactly one registered action has that id.
            var action = actions.Items.Single(x => x.Id == action_id).CreateInstance<T>();
            settings = new SettingCollection();
            action.SettingDefinitions(_context, settings);
            // The values must come in id/value pairs. For example, ("OutputFolder", "Folder-2")
            // sets OutputFolder to Folder-2.
            for (int i = 0; i < values.Length; i += 2)
            {
                settings[values[i]].Value = values[i + 1];
            }

            return action;
        }

        /// <summary>
        /// Writes a tiny text file in PDF form: a header, a comment line with the given text, and
        /// an end marker. Each file goes into a new folder, so two calls with the same name never
        /// collide, and the bare name is what actions see.
        /// </summary>
        private static string Pdf(string name, string text)
        {
            var path = Path.Combine(TestPaths.NewFolder(), name);
            File.WriteAllText(path, "%PDF-1.4\n% " + text + "\n%%EOF\n", Encoding.ASCII);
            return path;
        }

        [Fact]
        public void Upload_StoresThePdfInTheFolderWithItsClassAndProperty_AndReferencesItsHandle()
        {
            var upload = Action<IUploadDocument>("UploadDocument", out var settings);
            var definition = new FieldSetDefinition();
            // definition.Fields is read next, after this call has filled it through the mapped
            // view.
            Assert.Equal(ActionResult.Success, upload.GetBuiltinUploadFields(_context, _connection, settings, FieldSetDefinitionMapper.Map(definition)));
            var values = new Dictionary<string, string> { ["Folder"] = "Folder-2", ["Document Type"] = "com.acme.Invoice", ["Name"] = "Invoice 42" };
            // Each builtin field takes the test's value when its name is in the dictionary and
            // otherwise its default. For example, Name becomes Invoice 42.
            var mapped = new FieldSet
            {
                Fields = definition.Fields.Select(x => new TargetField { Name = x.Name, Value = values.TryGetValue(x.Name, out var value) ? value : x.DefaultValue }).ToList(),
                FieldSets = new List<FieldSet>(),
            };

            var custom = new CustomFields();
            Assert.Equal(ActionResult.Success, upload.GetCustomUploadFields(_context, _connection, settings, FieldSetMapper.Map(mapped, FieldSetDefinitionMapper.Map(definition)), CustomFieldsMapper.Map(custom)));
            // The document type chosen above gives exactly one custom field set, Invoice Data,
            // with the fields invoiceNumber and region.
            var invoice_data = Assert.Single(custom.FieldSets);
            Assert.Equal("Invoice Data", invoice_data.Name);
            Assert.Equal(new[] { "invoiceNumber", "region" }, invoice_data.Fields.Select(x => x.Name));

            mapped.FieldSets.Add(new FieldSet { Name = "Invoice Data", Fields = new List<TargetField> { new TargetField { Name = "invoiceNumber", Value = "INV-42" } } });
            var pdf = Pdf("invoice-42.pdf", "Invoice 42");
            var references = DocumentReferenceMapper.Map(new DocumentReference[0]);
            // references starts empty. The upload adds DOCID, whose internal value is the new
            // object's handle.
            Assert.Equal(ActionResult.Success, upload.UploadDocument(_context, _connection, settings, FieldSetMapper.Map(mapped, FieldSetDefinitionMapper.Map(definition)), pdf, null, references, null));

            var handle = references["DOCID"].InternalValue;
            var stored = _standIn.Object(handle);
            // The stored XML carries the class, the title, the parent folder, and an element for
            // the custom set holding invoiceNumber.
            Assert.Equal(("com.acme.Invoice", "Invoice 42", "Folder-2", "INV-42"), ((string)stored.Element("classType"), stored.Descendants("title").Single().Value,
                stored.Descendants("parent").Single().Value, (string)stored.Element("com.acme.InvoiceData").Element("invoiceNumber")));
            Assert.Equal(File.ReadAllBytes(pdf), _standIn.Content(handle));
        }

        [Fact]
        public void JobOutput_StoresANewDocument_AndRoutingOutputReplaceLeavesTheNewContentOnIt()
        {
            var output = Action<IJobOutputDocument>("OutputDocument", out var output_settings, "OutputFolder", "Folder-2");
            Assert.Equal(ActionResult.Success, output.OutputDocument(_context, _connection, output_settings, Pdf("scan.pdf", "first scan"), DocumentReferenceMapper.Map(new DocumentReference[0]), null));
            // The new object is found in the stub by its file name.
            var handle = _standIn.Handle("scan.pdf");
            Assert.Equal("Folder-2", _standIn.Object(handle).Descendants("parent").Single().Value);

            // Replace mode, with ParentDocument set to that handle, points the routing output at
            // the existing object. The check below expects the new bytes on that same handle.
            var routing = Action<IRoutingOutputDocument>("RouteOutputDocument", out var routing_settings, "OutputFolder", "Folder-2", "UploadMode", "Replace", "ParentDocument", handle);
            var second = Pdf("scan.pdf", "second scan");
            Assert.Equal(ActionResult.Success, routing.OutputDocument(_context, _connection, routing_settings, second, DocumentReferenceMapper.Map(new DocumentReference[0]), null));
            Assert.Equal(File.ReadAllBytes(second), _standIn.Content(handle));
        }

        /// <summary>
        /// The method is looked up by name on the runtime type. The null slot in args receives the
        /// out value, and the result is unboxed from the returned object.
        /// </summary>
        private ActionResult Import(IActionProvider import, SettingCollection settings, string target)
        {
            var args = new object[] { _context, _connection, settings, new string[0], new string[0], target, null, DocumentReferenceMapper.Map(new DocumentReference[0]) };
            return (ActionResult)import.GetType().GetMethod("ImportDocuments").Invoke(import, args);
        }

        [Fact]
        public void JobImport_BringsTheFolderFilesIntoTheJob_AndDeleteOnImportTakesThemOffTheStandIn()
        {
            var import = Action<IJobImportDocuments>("ImportDocuments", out var settings, "ImportFolder", "Folder-2", "DeleteOnImport", "true");
            var target = TestPaths.NewFolder();
            // The sample bytes are read before the import, because DeleteOnImport removes
            // Document-4 from the stub.
            var sample = _standIn.Content("Document-4");

            Assert.Equal(ActionResult.Success, Import(import, settings, target));
            Assert.Equal(sample, File.ReadAllBytes(Path.Combine(target, "invoice-41.pdf")));
            Assert.Null(_standIn.Object("Document-4"));
        }

        [Fact]
        public void RoutingImport_BringsTheFolderFilesIn_AndLeavesThemWithoutDeleteOnDownload()
        {
            // DeleteOnImport is not set, so the document should remain on the stub after the
            // import.
            var import = Action<IRoutingImportDocuments>("RouteImportDocuments", out var settings, "ImportFolder", "Folder-2");
            var target = TestPaths.NewFolder();

            Assert.Equal(ActionResult.Success, Import(import, settings, target));
            Assert.Equal(_standIn.Content("Document-4"), File.ReadAllBytes(Path.Combine(target, "invoice-41.pdf")));
            Assert.NotNull(_standIn.Object("Document-4"));
        }

        [Fact]
        public void ObjectQuery_FillsTheReturnFormatFromTheFirstMatchingDocument()
        {
            // The query is written as a slash path. The return format fills each braced token from
            // the matching document, including nested Parent and Owner properties.
            var lookup = Action<IKfiBrowse>("ObjectQuery", out var settings, "LookupQuery", "Document/Name/Equals/Invoice 41",
                "ReturnFormat", "{Handle}: {Description} in {Parent.Name}, owner {Owner.Email}");
            // values starts with one empty slot, which the action replaces with its answer.
            var values = new List<string> { "" };

            Assert.Equal(ActionResult.Success, lookup.ShowBrowseDialog(_context, _connection, settings, values, new List<string>()));
            Assert.Equal(new[] { "Document-4: Acme Supplies, March in Invoices, owner alex.scanner@example.com" }, values);
        }

        [Fact]
        public void ObjectQuery_WithABlankQuery_TellsTheUserSo()
        {
            var lookup = Action<IKfiBrowse>("ObjectQuery", out var settings, "LookupQuery", "", "ReturnFormat", "{Handle}");

            // A blank query fails before any request, and its message reaches the user errors.
            Assert.Equal(ActionResult.Failure, lookup.ShowBrowseDialog(_context, _connection, settings, new List<string> { "" }, new List<string>()));
            Assert.Equal(new[] { "Lookup query cannot be blank" }, _context.UserErrorMessages);
        }

        [Fact]
        public void PropertyMenuItemLookup_OffersTheMenuOfTheChosenSchemaProperty()
        {
            var lookup = Action<IKfiBrowse>("PropertyMenuItem", out var settings);
            // The first ListUser answers the LookupField browse with a schema||property pair,
            // choosing region on the invoice class.
            _context.FormTools = new ListUser("com.acme.Invoice||region");
            Assert.True(settings.Browse(_context, _connection, "LookupField"));

            var user = new ListUser("South");
            _context.FormTools = user;
            var values = new List<string> { "" };
            Assert.Equal(ActionResult.Success, lookup.ShowBrowseDialog(_context, _connection, settings, values, new List<string>()));
            // Offered records the list the action showed, so the test sees the property's menu
            // items in their order.
            Assert.Equal(new[] { "North", "South", "East", "West" }, user.Offered);
            Assert.Equal(new[] { "South" }, values);
        }

        [Fact]
        public void UploadModeBrowse_ReturnsTheChosenModesName()
        {
            var browse = Action<IKfiBrowse>("BrowseUploadModes", out var settings);
            // The user picks a mode by its display text, and the action answers with the short
            // mode name.
            _context.FormTools = new ListUser("Replace an existing Document");
            var values = new List<string> { "" };

            Assert.Equal(ActionResult.Success, browse.ShowBrowseDialog(_context, _connection, settings, values, new List<string>()));
            Assert.Equal(new[] { "Replace" }, values);
        }

        public void Dispose()
        {
            _standIn.Dispose();
        }
    }
}
