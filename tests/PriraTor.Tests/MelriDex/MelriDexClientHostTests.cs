/*
 * Runs MelriDex client actions directly through an IConnectorAdapter made by ConnectorFactory,
 * with no server involved. The constructor creates the connector from MelriDexStandIn's assembly,
 * opens an operation context, and fills its connection settings with the local service's URL and
 * the scanner account. Each test fetches an action provider by id, lets it define its settings,
 * calls it, and checks the result against what MelriDexStandIn holds. Dispose releases the
 * operation context, unloads the connector, and only then removes the service's data.
 */
namespace PriraTor.Tests.MelriDex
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
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The MelriDex connector's client jobs as the desktop runs them: in the ConnectorHost (MelriDex.dll is a .NET
    /// Framework assembly), through the runtime's connector, against the stand-in. No licence is installed, so the
    /// tests begin behind the manager's licence check, with the connector the factory makes.
    /// </summary>
    public sealed class MelriDexClientHostTests : IDisposable
    {
        /// <summary>
        /// Latin1 keeps one byte per character, so the stored content can be compared byte for
        /// byte.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly MelriDexStandIn _stand_in = new MelriDexStandIn();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        /// <summary>
        /// Shared by every action call in a test. It stays empty until the constructor's
        /// ConnectionSettings call defines its entries.
        /// </summary>
        private readonly SettingCollection _connection = new SettingCollection();
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance);

        public MelriDexClientHostTests()
        {
            var services = new TestServices(IntegrationFolders.NoModules());
            // Picks the client connector whose Id is MelriDex; Single throws if there is none or
            // more than one.
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(_stand_in.Assembly, _stand_in.Assembly.ClientConnectors.Single(c => c.Id == "MelriDex"));
            _operation = _connector.GetOperationContext();
            // Must run before the indexers below, so the collection already holds Host, Username
            // and Password entries to assign.
            _operation.ConnectionSettings(_context, _connection);
            _connection["Host"].Value = _stand_in.Url;
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";
        }

        [Fact]
        public async Task Upload_PutsThePdfInTheFolder_WithItsDocumentTypeAndPropertySetField()
        {
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            var settings = new SettingCollection();
            // Fills the collection with the action's own setting definitions; this test changes
            // none of them.
            upload.SettingDefinitions(_context, settings);
            var pdf = Path.Combine(_stand_in.Data, "scan.pdf");
            // The upload takes a file path, so the PDF is first written to disk under
            // MelriDexStandIn's data folder.
            File.WriteAllBytes(pdf, Pdf);
            static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "CHAR" };
            // "Invoice::12" pairs a type name with its id, and the assertion expects TypeID 12.
            // "AMOUNT::INVOICE::0" is the field the stored propertyrow reads back as AMOUNT=980.
            var fields = FieldSetMapper.Map(new FieldSet
            {
                Name = "Root",
                Fields = new List<TargetField> { Field("Folder", @"\Sales\Invoices"), Field("Document Name", "April"), Field("Document Type", "Invoice::12"), Field("AMOUNT::INVOICE::0", "980") }
            }, null);
            // Starts empty; the upload adds the DocumentId entry that the assertion reads.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());

            var result = await upload.UploadDocumentAsync(_context, _connection, settings, fields, pdf, null, references, null, CancellationToken.None);

            // Looked up as folder Invoices and name April.pdf, that is, the Document Name field
            // plus the PDF extension.
            var document = _stand_in.Document("Invoices", "April.pdf");
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal((string)document.Attribute("DocumentID"), references["DocumentId"].InternalValue);
            Assert.Equal(Pdf, _stand_in.Content(document));
            Assert.Equal(("12", "980"), ((string)document.Attribute("TypeID"), (string)document.Element("propertyrow").Attribute("AMOUNT")));
        }

        [Fact]
        public async Task DocumentTypes_FieldValues_AreTheServersTypes()
        {
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>("DocumentType");
            var settings = new SettingCollection();
            browse.SettingDefinitions(_context, settings);
            // Asks the browse action for a flat list of values rather than a tree.
            settings["DisplayAsList"].Value = "true";
            var values = new List<string>();

            // The runtime's browse offers GetFieldValuesAsync, which no SDK interface declares.
            var result = await (Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync").Invoke(browse, new object[] { _context, _connection, settings, values, new List<string>(), CancellationToken.None });

            Assert.Equal(ActionResult.Success, result);
            // Values come back in Name::id form and in the server's order.
            Assert.Equal(new[] { "Invoice::12", "Letter::13" }, values);
        }

        public void Dispose()
        {
            // The operation context is released before the connector is unloaded, and the
            // service's data is removed last.
            _operation.Dispose();
            _connector.Unload();
            _stand_in.Dispose();
        }
    }
}
