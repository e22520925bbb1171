/*
 * Runs the SharePoint 2013 connector's client actions against the seeded site fixture that the
 * collection shares. The constructor builds a connector adapter from the fixture's assembly, takes
 * its operation context, lets it define the connection settings and then fills in the site URL,
 * user name and password. Each test gets an action by id through Action, which defines its
 * settings and sets a few values; the test then calls it and checks the site's stored items or the
 * files written. xUnit makes a new instance for each test, so each test has its own connector, and
 * Dispose releases the operation context before unloading the connector.
 */
namespace PriraTor.Tests.SharePoint2013
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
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
    /// The SharePoint 2013 connector's client jobs as the desktop runs them: in the ConnectorHost ("SharePoint 2013.dll"
    /// is a .NET Framework assembly), through the runtime's connector, against the stand-in site, signed in with the
    /// Default method as scanner. No licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    [Collection("SharePoint stand-in")]
    public sealed class SharePointClientHostTests : IDisposable
    {
        private readonly SharePointStandIn _site;
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        /// <summary>
        /// The connector fills this collection in the constructor, and tests may change its values,
        /// as the wrong-password test does.
        /// </summary>
        private readonly SettingCollection _connection = new SettingCollection();
        /// <summary>
        /// Every call gets this same context, so the user error messages the host returns gather in
        /// one place.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();

        public SharePointClientHostTests(SharePointStandIn site)
        {
            _site = site;
            var services = new TestServices(IntegrationFolders.NoModules());
            // ClientConnectors must hold exactly one entry, or Single throws before any test body
            // runs.
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(site.Assembly, site.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            // Site, Username and Password get their values only after the connector has defined
            // the settings in this collection.
            _operation.ConnectionSettings(_context, _connection);
            // The site URL is given a trailing slash.
            _connection["Site"].Value = site.Url + "/";
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";
        }

        /// <summary>The action registered as id, with its settings defined and then given these values.</summary>
        private T Action<T>(string id, out SettingCollection settings, params (string Id, string Value)[] values) where T : class, IActionProvider
        {
            // T must be an interface that the action with this id implements, and each call gets a
            // new settings collection.
            var action = _operation.GetActionProviderById<T>(id);
            settings = new SettingCollection();
            action.SettingDefinitions(_context, settings);
            // Values are set after SettingDefinitions has run, so they go to settings the action
            // itself defined.
            foreach (var (setting, value) in values)
                settings[setting].Value = value;
            return action;
        }

        [Fact]
        public void TestConnection_OpensTheSite_AndFailsForAWrongPassword()
        {
            // A good connection gives (true, null); after the password is changed, the result is
            // false with a message containing the 401 status.
            Assert.Equal((true, null), _operation.TestConnection(_context, _connection, CancellationToken.None).Result);

            _connection["Password"].Value = "wrong";
            var (success, message) = _operation.TestConnection(_context, _connection, CancellationToken.None).Result;

            Assert.False(success);
            Assert.Contains("401", message);
        }

        [Fact]
        public async Task Upload_PutsThePdfIntoTheFolder_WithTitleAndContentType()
        {
            var upload = Action<IAsyncUploadDocument>("UploadDocument", out var settings, ("FolderUrl", _site.Url + "/Shared Documents/Invoices"), ("ContentType", "Invoice"));
            // The definition mapped from an empty FieldSetDefinition is filled in by
            // GetBuiltinUploadFields before the field set is mapped against it.
            var definition = FieldSetDefinitionMapper.Map(new FieldSetDefinition());
            upload.GetBuiltinUploadFields(_context, _connection, settings, definition);
            static TargetField Field(string name, string value, string type) => new TargetField { Name = name, Value = value, SelectedType = type };
            // Customer takes a lookup value in the form id;#title, here the second client, and the
            // site must store it unchanged.
            var fields = new FieldSet { Name = "Root", Fields = new List<TargetField> { Field("File Name", "april.pdf", "Text"), Field("Title", "April invoice", "Text"), Field("Customer", "2;#Globex", "Lookup") }, FieldSets = new List<FieldSet>() };
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());

            // The PDF is written into the fixture's data folder and uploaded from that path;
            // references starts empty and must gain a URL entry.
            var result = await upload.UploadDocumentAsync(_context, _connection, settings, FieldSetMapper.Map(fields, definition), _site.Write("april.pdf", SharePointStandIn.Pdf), null, references, null, CancellationToken.None);

            Assert.Equal(ActionResult.Success, result);
            var item = _site.Item("/Shared Documents/Invoices/april.pdf");
            // 0x0101009A is the id of the Invoice content type the site was seeded with, chosen
            // here by the ContentType setting.
            Assert.Equal(("April invoice", "2;#Globex", "0x0101009A"), ((string)item["Fields"]["Title"], (string)item["Fields"]["Customer"], (string)item["Fields"]["ContentTypeId"]));
            Assert.Equal(new[] { SharePointStandIn.Pdf }, _site.Versions("/Shared Documents/Invoices/april.pdf"));
            Assert.Equal(_site.Url + "/Shared Documents/Invoices/april.pdf", references["URL"].InternalValue);
        }

        [Fact]
        public void JobImport_DownloadsTheDocumentIntoTheJobFolder()
        {
            var import = Action<IJobImportDocument>("ImportDocument", out var settings, ("DocumentUrl", _site.Url + "/Shared Documents/Invoices/plan.pdf"));
            // Each call gets a fresh job folder under the data folder, which the fixture deletes
            // when it is disposed.
            var job_folder = Directory.CreateDirectory(Path.Combine(_site.Data, "job-" + Guid.NewGuid().ToString("N"))).FullName;

            var result = import.ImportDocument(_context, _connection, settings, new string[0], new string[0], job_folder, out var path, DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()));

            // The downloaded file keeps the name from the document URL, so plan.pdf ends up in the
            // job folder.
            Assert.Equal((ActionResult.Success, Path.Combine(job_folder, "plan.pdf")), (result, path));
            Assert.Equal(SharePointStandIn.Pdf, File.ReadAllBytes(path));
        }

        [Fact]
        public void JobOutput_SavesTheDocumentInTheFolder_UnderTheFileName()
        {
            var output = Action<IJobOutputDocument>("OutputDocument", out var settings, ("FolderUrl", _site.Url + "/Shared Documents"), ("FileName", "output.pdf"));

            var result = output.OutputDocument(_context, _connection, settings, _site.Write("job.pdf", SharePointStandIn.Pdf), DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()), null);

            Assert.Equal(ActionResult.Success, result);
            // A single version holding the PDF bytes shows that the file was created new in the
            // library.
            Assert.Equal(new[] { SharePointStandIn.Pdf }, _site.Versions("/Shared Documents/output.pdf"));
        }

        [Fact]
        public async Task KfiFieldValues_OfALookupColumn_AreTheLookedUpListsItems()
        {
            // ColumnLookup joins the list URL, the list title, the column name and the column id
            // with ":::".
            var browse = Action<IAsyncKfiBrowse>("KfiBrowse", out var settings,
                ("ColumnLookup", $"{_site.Url}/Shared Documents:::Shared Documents:::Customer:::{SharePointStandIn.CustomerColumn}"));
            var (names, ids) = (new List<string>(), new List<string>());

            // GetKfiFieldType must succeed first; the values call that follows uses reflection,
            // and its object result is cast to Task<ActionResult> and awaited, with names and ids
            // filled in place.
            Assert.Equal(ActionResult.Success, browse.GetKfiFieldType(_context, _connection, settings, out var field_type));
            // The runtime's browse offers GetFieldValuesAsync, which no SDK interface declares.
            var result = await (Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync").Invoke(browse, new object[] { _context, _connection, settings, names, ids, CancellationToken.None });

            Assert.Equal((ActionResult.Success, KfiFieldTypes.List), (result, field_type));
            Assert.Equal(new[] { "Acme", "Globex" }, names);
            // Ids come in the id;#title form and pair with names by position.
            Assert.Equal(new[] { "1;#Acme", "2;#Globex" }, ids);
        }

        public void Dispose()
        {
            // The operation context is disposed before the connector is unloaded.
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
            /// Each message is logged to this context as a user error message, in the order given.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
