/*
 * Runs the MelriDex and infoRouter service connectors inside an IntegrationServer in two ways.
 * Uploads go through IUploadTaskService as tasks that the server's worker runs, while browse,
 * search, lookups and the sign-in check call the action directly through
 * IntegrationServer.BehindLicenceCheck. HandIn adds a newly built Connector to the server on every
 * call, so each Upload and each Run registers one more. Run builds connection settings the way a
 * client request arrives, with the password Base64-encoded and then decoded by Populate. It then
 * defines and fills the action's own settings and passes both sets to the test's call. Results are
 * checked against the documents MelriDexStandIn holds.
 */
namespace PriraTor.Tests.MelriDex
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using PriraTor.Integrations.Connectors;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Converters;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.IntegrationServices.UploadTasks;
    using PriraTor.IntegrationServices.UploadTasks.DataModels;
    using ClientAuthorisation = PriraTor.IntegrationServices.Contracts.V1.Models.ClientAuthorisation;
    using SettingValue = PriraTor.IntegrationServices.Contracts.V1.Models.SettingValue;
    using UploadTaskStatus = PriraTor.IntegrationServices.Contracts.V1.Models.UploadTaskStatus;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using IOperationContext = PriraTor.Integrations.Connectors.Service.IOperationContext;
    using StatusCodes = PriraTor.IntegrationServices.UploadTasks.DataModels.StatusCodes;
    using UploadField = PriraTor.IntegrationServices.UploadTasks.DataModels.UploadField;

    /// <summary>
    /// The MelriDex and infoRouter connectors' service jobs as the integration services (031) run them against the
    /// stand-in: uploads as upload tasks of the started server, the browse, search and lookups as the controllers run
    /// them. No licence is installed, so the connectors are handed in behind the licence check.
    /// </summary>
    public sealed class MelriDexServiceTests : IDisposable
    {
        /// <summary>
        /// One byte per character, so the stored content can be compared with these exact bytes.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly MelriDexStandIn _stand_in = new MelriDexStandIn();
        private readonly IntegrationServer _server = new IntegrationServer(new ApplicationLicenseProvider(), true);
        /// <summary>
        /// Converting a null ClientAuthorisation gives a non-null value standing for calls made
        /// with no signed-in user.
        /// </summary>
        private readonly Connectors.Sdk.Service.Authorisation.ClientAuthorisation _noUser = ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull();

        /// <summary>The service connector of that id from MelriDex.dll, handed to the server as the manager would keep it.</summary>
        private Connector HandIn(string id)
        {
            // Single throws if MelriDex.dll has no service connector with this id, or has more
            // than one.
            var connector = new Connector(_stand_in.Assembly, _stand_in.Assembly.ServiceConnectors.Single(c => c.Id == id), IntegrationFolders.NoModules(),
                _server.Services.GetRequiredService<IConnectorServiceCollectionFactory>(), new ListLogger());
            // Nothing removes the connector before Dispose, so repeated calls leave several
            // registered in the same test.
            _server.Connectors.Add(connector);
            return connector;
        }

        /// <summary>
        /// Reads the arguments as alternating id and value. For example, Values("Host", "h",
        /// "Username", "u") gives two settings, while an odd count drops the last item because 3 /
        /// 2 is 1.
        /// </summary>
        private static SettingValue[] Values(params string[] pairs) => Enumerable.Range(0, pairs.Length / 2).Select(i => new SettingValue { Id = pairs[2 * i], Value = pairs[2 * i + 1] }).ToArray();

        /// <summary>Runs the call on the connector's action behind the licence check, with the connection and action settings a client sends.</summary>
        private Task<T> Run<TAction, T>(string action_id, SettingValue[] action_values, Func<IOperationContext, TAction, ServiceContext, ConnectorSettings, ConnectorSettings, Task<T>> call, string host = null, string password = "scan")
            where TAction : class, IActionProvider
        {
            // BehindLicenceCheck supplies the operation, the action found by action_id, and the
            // service context. When action_id is null, as in the sign-in check, no action is used.
            return IntegrationServer.BehindLicenceCheck<TAction, T>(HandIn("MelriDex"), action_id, (operation, action, context) =>
            {
                var connection = new ConnectorSettings(new ListLogger());
                operation.ConnectionSettings(context, connection);
                // A null host falls back to the service's URL. The password travels
                // Base64-encoded, so "scan" is sent as c2Nhbg== and decoded back by the transform.
                connection.Populate(Values("Host", host ?? _stand_in.Url, "Username", "scanner", "Password", Convert.ToBase64String(Encoding.UTF8.GetBytes(password))), IntegrationPasswordTransform.Base64Decode);
                var settings = new ConnectorSettings(new ListLogger());
                // The null-conditional call skips action settings when there is no action, leaving
                // the settings empty apart from whatever Populate adds from action_values.
                action?.SettingDefinitions(context, settings);
                settings.Populate(action_values, IntegrationPasswordTransform.Base64Decode);
                return call(operation, action, context, connection, settings);
            });
        }

        /// <summary>
        /// Only the name, the value and the custom flag vary. All fields are CHAR, with no limits
        /// and nothing mandatory.
        /// </summary>
        private static UploadField Field(string name, string value, bool custom = false) => new UploadField
        {
            FieldName = name, Value = value, SelectedType = "CHAR", FieldTypes = new[] { "CHAR" }, IsUserCustom = custom, StaticValueDefault = "",
            DefaultToStaticValue = false, SystemMandatory = false, UserMandatoryDefault = false, Mandatory = false, SystemMaximumLength = 0,
            UserMaximumLengthDefault = 0, MaximumLength = 0, IsIgnored = false
        };

        /// <summary>
        /// Text by default; Upload passes the Password editor for the password setting.
        /// </summary>
        private static UploadSetting Connection(string id, string value, SettingEditorTypes editor = SettingEditorTypes.Text) => new UploadSetting
        {
            SettingId = id, Value = value, DefaultValue = "", EditorType = editor, Category = SettingCategories.Connection, DisplayName = id,
            Tooltip = "", CheckedValue = "", UncheckedValue = "", ListValues = Array.Empty<string>()
        };

        /// <summary>An upload task of the PDF with these fields, run by the server's worker; the task as read back.</summary>
        private PriraTor.IntegrationServices.Contracts.V1.Models.UploadTask Upload(string connector_id, params UploadField[] fields)
        {
            // Registers the connector under the same id that the task's IntegrationId names.
            HandIn(connector_id);
            var tasks = _server.Services.GetRequiredService<IUploadTaskService>();
            // The fields are passed exactly as the test gives them, and Size matches the bytes
            // written as the task file.
            var task = new UploadTask
            {
                TaskId = 0, IntegrationId = connector_id, ActionId = "UploadDocument", StatusCode = StatusCodes.Created, StatusMessage = null,
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now, IsDeleted = false, DeletedOn = null,
                UploadSettings = new[] { Connection("Host", _stand_in.Url), Connection("Username", "scanner"), Connection("Password", "scan", SettingEditorTypes.Password) },
                UploadFields = fields,
                UploadFiles = new[] { new UploadFile { Name = "scan.pdf", Size = Pdf.Length, Type = UploadFileTypes.Document } }
            };
            tasks.AddTask(task);
            // The file is written under the UploadFile entry's name and validated before the task
            // starts.
            tasks.WriteTaskFile(task.TaskId, "scan.pdf", new MemoryStream(Pdf), false);
            tasks.ValidateTaskFile(task.TaskId, "scan.pdf");
            tasks.StartTask(task.TaskId);
            var watch = Stopwatch.StartNew();
            // Polls every 100 ms for at most 30 seconds. A task still Waiting or Running at the
            // timeout is returned as it is, and its status assertion then fails.
            while (tasks.GetTask(task.TaskId).StatusCode is StatusCodes.Waiting or StatusCodes.Running && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);
            return UploadTaskConverter.ToApiModel(tasks.GetTask(task.TaskId));
        }

        [Theory]
        [InlineData("MelriDex")]
        [InlineData("infoRouter")]
        public void Upload_PutsThePdfInTheFolder_WithItsDocumentTypeAndPropertySetField(string connector_id)
        {
            // Both connector ids run the same upload. The Document Name includes the id, so each
            // run looks up a document named after its own connector.
            var task = Upload(connector_id, Field("Folder", @"\Sales\Invoices"), Field("Document Name", "scan " + connector_id), Field("Document Type", "Invoice::12"),
                Field("AMOUNT::INVOICE::0", "1250", true));

            var document = _stand_in.Document("Invoices", $"scan {connector_id}.pdf");
            Assert.Equal(UploadTaskStatus.Completed, task.StatusCode);
            // Exactly one reference is returned, and its value is the DocumentID the service
            // stored.
            Assert.Equal(("DocumentId", (string)document.Attribute("DocumentID")), task.DocumentReferences.Select(x => (x.Name, x.Value)).Single());
            Assert.Equal(Pdf, _stand_in.Content(document));
            Assert.Equal("12", (string)document.Attribute("TypeID"));
            // Exactly one propertyrow exists, in set INVOICE, carrying the custom AMOUNT value.
            Assert.Equal(("INVOICE", "1250"), document.Elements("propertyrow").Select(r => ((string)r.Attribute("Set"), (string)r.Attribute("AMOUNT"))).Single());
        }

        [Fact]
        public void Upload_WithAParentDocument_AddsANewVersionOfIt()
        {
            // The parent is given as a full path to March.pdf, which already exists in the sample
            // data, as the browse test shows.
            var task = Upload("MelriDex", Field("Parent Document", @"\Sales\Invoices\March.pdf"), Field("Version Comments", "rescanned"));

            var document = _stand_in.Document("Invoices", "March.pdf");
            Assert.Equal(UploadTaskStatus.Completed, task.StatusCode);
            Assert.Equal("100", task.DocumentReferences.Single().Value);
            // The stored document now lists versions 1 and 2 in order, and the version comment
            // lands on the last one.
            Assert.Equal(new[] { "1", "2" }, document.Elements("version").Select(v => (string)v.Attribute("Number")));
            Assert.Equal("rescanned", (string)document.Elements("version").Last().Attribute("Comments"));
            Assert.Equal(Pdf, _stand_in.Content(document));
        }

        [Fact]
        public async Task Browse_GoesFromTheLibrariesToTheFoldersToTheDocuments()
        {
            // CanSelectDocument "true" is why the document node reports CanSelect True in the
            // expected output.
            var names = await Run<IBrowse, string[][]>("DocumentAndFolder", Values("CanSelectDocument", "true"), async (_, browse, context, connection, settings) =>
            {
                // A null id asks for the top level, which holds the libraries.
                async Task<Connectors.Sdk.Service.Actions.Browse.IBrowseNode[]> Children(string id) =>
                    (await browse.GetChildrenAsync(context, connection, _noUser, settings, id, CancellationToken.None)).Children.ToArray();
                var libraries = await Children(null);
                var folders = await Children(libraries.Single(n => n.Name == "Sales").Id);
                // folders.Single expects Sales to hold exactly one folder, Invoices.
                var documents = await Children(folders.Single().Id);
                // Flattens the three levels into name arrays. Documents also show CanSelect and
                // the Path property, so one string per document checks all three.
                return new[] { libraries.Select(n => n.Name).ToArray(), folders.Select(n => n.Name).ToArray(), documents.Select(n => $"{n.Name} {n.CanSelect} {n.Properties["Path"]}").ToArray() };
            });

            Assert.Equal(new[] { new[] { "Sales", "Archive" }, new[] { "Invoices" }, new[] { @"March.pdf True \Sales\Invoices\March.pdf" } }, names);
        }

        [Fact]
        public async Task Search_ByName_FindsTheDocuments()
        {
            var result = await Run<ISearch, SearchNodesResult>("DocumentAndFolder", Values(), (_, search, context, connection, settings) =>
                search.SearchNodesAsync(context, connection, _noUser, settings, new SearchQuery("Document", LogicalOperators.And, new[] { new SearchFilter("Name", FilterOperators.Contains, "arch") }), null, CancellationToken.None));

            Assert.Equal(Connectors.Sdk.Service.StatusCodes.Success, result.Status);
            Assert.Equal((@"March.pdf", @"\Sales\Invoices\March.pdf"), result.Nodes.Select(n => (n.Name, n.Properties["Path"])).Single());
        }

        [Fact]
        public async Task Lookups_ListTheDocumentTypes_AndAFieldsOptions()
        {
            // The same PropertySet and LookupField settings feed both FieldOption calls below.
            var field = Values("PropertySet", "INVOICE", "LookupField", "SUPPLIER");
            var types = await Run<ILookup, Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult>("DocumentType", Values(), (_, lookup, context, connection, settings) =>
                lookup.LookupValuesAsync(context, connection, _noUser, settings, CancellationToken.None));
            var options = await Run<ILookup, Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult>("FieldOption", field, (_, lookup, context, connection, settings) =>
                lookup.LookupValuesAsync(context, connection, _noUser, settings, CancellationToken.None));
            // The filter text "bolt" finds B02, whose NAME is "Bolt and Sons", so the match
            // ignores case.
            var found = await Run<ISearch, SearchNodesResult>("FieldOption", field, (_, search, context, connection, settings) =>
                search.SearchNodesAsync(context, connection, _noUser, settings, new SearchQuery("FieldOptions", LogicalOperators.And, new[] { new SearchFilter("Text", FilterOperators.Contains, "bolt") }), null, CancellationToken.None));

            // Lookup values carry the display name as Name and the Name::id pair as Value.
            Assert.Equal(new[] { "Invoice=Invoice::12", "Letter=Letter::13" }, types.Values.Select(v => $"{v.Name}={v.Value}"));
            Assert.Equal(new[] { "A01", "B02" }, options.Values.Select(v => v.Value));
            Assert.Equal(("B02", "Bolt and Sons"), found.Nodes.Select(n => (n.Id, n.Properties["NAME"])).Single());
        }

        [Fact]
        public async Task CheckUserAuth_FailsWithAWrongPassword_AndNamesAHostThatIsNoUri()
        {
            // A null action id means the check runs on the operation itself, with empty action
            // settings.
            Task<ActionResult> Check(string host, string password) => Run<IActionProvider, ActionResult>(null, Values(), (operation, _, context, connection, _) =>
                Task.FromResult(operation.CheckUserAuth(context, connection, _noUser)), host, password);

            var right = await Check(null, "scan");
            var wrong = await Check(null, "guess");
            // "server01" has no scheme, so the connector reports it as an invalid URI before any
            // sign-in is attempted.
            var no_scheme = await Check("server01", "scan");

            Assert.Equal(Connectors.Sdk.Service.StatusCodes.Success, right.Status);
            Assert.Equal((Connectors.Sdk.Service.StatusCodes.Unauthorised, "Invalid user name or password."), (wrong.Status, wrong.Errors.Single()));
            Assert.Equal((Connectors.Sdk.Service.StatusCodes.Error, "Host is not a valid URI: server01"), (no_scheme.Status, no_scheme.Errors.Single()));
        }

        public void Dispose()
        {
            // The server is disposed before MelriDexStandIn, so connector calls end before the
            // service and its data are removed.
            _server.Dispose();
            _stand_in.Dispose();
        }
    }
}
