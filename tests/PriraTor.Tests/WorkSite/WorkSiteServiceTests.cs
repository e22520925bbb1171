namespace PriraTor.Tests.WorkSite
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.IntegrationServices.Converters;
    using PriraTor.IntegrationServices.UploadTasks;
    using PriraTor.IntegrationServices.UploadTasks.DataModels;
    using PriraTor.Tests.DocuWare;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;
    using StatusCodes = PriraTor.Connectors.Sdk.Service.StatusCodes;
    using TaskStatus = PriraTor.IntegrationServices.UploadTasks.DataModels.StatusCodes;

    /// <summary>
    /// The WorkSite connector's service half (projects/WorkSite.Service, WorkSite.dll) in the integration services (031),
    /// against the IManage stand-in, signed in as scanner to database WORK. No licence is installed, so the connector is
    /// handed in as the Connector the manager would keep, and the actions run as the controllers run them after their
    /// licence check.
    /// </summary>
    public sealed class WorkSiteServiceTests : IDisposable
    {
        private readonly WorkSiteStandIn _worksite = new WorkSiteStandIn();
        private readonly IntegrationServer _server = new IntegrationServer(new ApplicationLicenseProvider(), true);
        /// <summary>
        /// The connector handed in by the server; every call to Run passes it to the licence-check
        /// wrapper.
        /// </summary>
        private readonly Connector _connector;

        public WorkSiteServiceTests()
        {
            // WorkSite.dll with its own libraries (the IManage stand-in, Shared.Core); the SDK is the runtime's.
            var built = Path.Combine(WorkSiteStandIn.Checkout, "projects", "WorkSite.Service", "bin", "Debug", "netstandard2.0");
            // Every DLL in the build folder except WorkSite.dll itself and any file named
            // PriraTor.Connectors.Sdk.* is handed in as a dependency of the main assembly.
            _connector = _server.HandIn(Path.Combine(built, "WorkSite.dll"),
                Directory.GetFiles(built, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("PriraTor.Connectors.Sdk.") && Path.GetFileName(f) != "WorkSite.dll").ToArray());
        }

        /// <summary>Runs the action of that id behind the licence check, with the connection to the stand-in and these action setting values.</summary>
        private Task<T> Run<TAction, T>(string action_id, Func<TAction, ServiceContext, ConnectorSettings, ConnectorSettings, Task<T>> run, params (string Id, string Value)[] values)
            where TAction : class, IActionProvider
        {
            // Both settings collections are built fresh on each call, so values set by one run do
            // not carry over to the next.
            return IntegrationServer.BehindLicenceCheck<TAction, T>(_connector, action_id, (operation, action, context) =>
            {
                var connection = new ConnectorSettings(new ListLogger());
                // The operation's connection definitions are filled in first, and the four values
                // are then written over them by id.
                operation.ConnectionSettings(context, connection);
                connection["Server"].Value = _worksite.Server;
                connection["Username"].Value = "scanner";
                connection["Password"].Value = "scan";
                connection["Database"].Value = "WORK";
                var settings = new ConnectorSettings(new ListLogger());
                // The action's setting definitions are filled in before the caller's (Id, Value)
                // pairs overwrite them by id; with no pairs, the action runs on the values
                // SettingDefinitions gave.
                action.SettingDefinitions(context, settings);
                foreach (var (id, value) in values)
                    settings[id].Value = value;
                return run(action, context, connection, settings);
            });
        }

        /// <summary>Uploads scan.pdf with these fields, as the upload worker does.</summary>
        private Task<(ActionResult Result, string DocumentId)> Upload(params Field[] fields) =>
            Run<IUpload, (ActionResult, string)>("UploadDocument", async (action, context, connection, settings) =>
            {
                // The upload starts from an empty reference collection and DOCID is read back from
                // it afterwards, so an upload that adds no DOCID returns null as its id.
                var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
                var result = await action.UploadDocumentAsync(context, connection, null, settings, new FieldSet(fields), _worksite.Scan("scan.pdf"), null, references, CancellationToken.None);
                return (result, references.Contains("DOCID") ? references["DOCID"].InternalValue : null);
            });

        /// <summary>
        /// Builds the task service's UploadField, not the Field type that Upload takes: a plain
        /// string field with no length limits, defaults or mandatory flags, so only its name and
        /// value matter.
        /// </summary>
        private static UploadField Field(string name, string value) => new UploadField
        {
            FieldName = name, Value = value, SelectedType = "String", FieldTypes = new[] { "String" }, IsUserCustom = false, StaticValueDefault = "",
            DefaultToStaticValue = false, SystemMandatory = false, UserMandatoryDefault = false, Mandatory = false, SystemMaximumLength = 0,
            UserMaximumLengthDefault = 0, MaximumLength = 0, IsIgnored = false
        };

        /// <summary>
        /// Password gets the password editor type and every other id plain text; all are stored in
        /// the connection category, as the task keeps its connection.
        /// </summary>
        private static UploadSetting Connection(string id, string value) => new UploadSetting
        {
            SettingId = id, Value = value, DefaultValue = "", EditorType = id == "Password" ? SettingEditorTypes.Password : SettingEditorTypes.Text, Category = SettingCategories.Connection,
            DisplayName = id, Tooltip = "", CheckedValue = "", UncheckedValue = "", ListValues = Array.Empty<string>()
        };

        [Fact]
        public void UploadTask_ChecksInThePdf_WithClassAuthorAndCustomAttribute_InTheConnectionsDatabase()
        {
            // This test skips Run and goes through the task service, so the connection travels
            // inside the task's UploadSettings.
            var tasks = _server.Services.GetRequiredService<IUploadTaskService>();
            var task = new UploadTask
            {
                TaskId = 0, IntegrationId = "iManage.Work", ActionId = "UploadDocument", StatusCode = TaskStatus.Created, StatusMessage = null,
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now, IsDeleted = false, DeletedOn = null,
                UploadSettings = new[] { Connection("Server", _worksite.Server), Connection("Username", "scanner"), Connection("Password", "scan"), Connection("Database", "WORK") },
                UploadFields = new[] { Field("Description", "Invoice 42"), Field("Class", "INV"), Field("Author", "jsmith"), Field("Custom1", "1001"), Field("Database", "") },
                UploadFiles = new[] { new UploadFile { Name = "invoice.pdf", Size = WorkSiteStandIn.Pdf.Length, Type = UploadFileTypes.Document } }
            };
            // The steps run in this order: the task is added, its file written and validated, and
            // only then started; each later call uses task.TaskId as read after AddTask.
            tasks.AddTask(task);
            tasks.WriteTaskFile(task.TaskId, "invoice.pdf", new MemoryStream(WorkSiteStandIn.Pdf), false);
            tasks.ValidateTaskFile(task.TaskId, "invoice.pdf");
            tasks.StartTask(task.TaskId);
            // Polls every 100 ms while the task is Waiting or Running and gives up after 30
            // seconds; the asserts then check whatever status it reached.
            var watch = Stopwatch.StartNew();
            while (tasks.GetTask(task.TaskId).StatusCode is TaskStatus.Waiting or TaskStatus.Running && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);

            // The task is converted to its API model so that the status is compared with the
            // public UploadTaskStatus and DOCID is read from its document references.
            var done = UploadTaskConverter.ToApiModel(tasks.GetTask(task.TaskId));
            var document = _worksite.Document("WORK", 1);
            Assert.Equal((PriraTor.IntegrationServices.Contracts.V1.Models.UploadTaskStatus.Completed, "1"), (done.StatusCode, done.DocumentReferences.Single(r => r.Name == "DOCID").Value));
            // Each profile index read from the stored document is paired with the value expected
            // there, including the signed-in user scanner; the file extension comes from the
            // document's attribute.
            Assert.Equal(("Invoice 42", "INV", "jsmith", "scanner", "1001", "pdf"),
                (WorkSiteStandIn.Profile(document, 4), WorkSiteStandIn.Profile(document, 8), WorkSiteStandIn.Profile(document, 5), WorkSiteStandIn.Profile(document, 6),
                 WorkSiteStandIn.Profile(document, 25), (string)document.Attribute("extension")));
            // Version 1 of document 1 in WORK must hold the PDF bytes exactly as written.
            Assert.Equal(WorkSiteStandIn.Pdf, _worksite.Content("WORK", 1, 1));
        }

        [Fact]
        public async Task Upload_WithAClassTheServerLacks_IsRefusedWithItsMessage_AndStoresNothing()
        {
            var (result, id) = await Upload(new Field("Class", "MEMO"));

            // A refused upload reports a single error carrying the server's message and no DOCID;
            // the server file must then contain no document element.
            Assert.Equal((StatusCodes.Error, "Class 'MEMO' is not valid", null), (result.Status, result.Errors.Single(), id));
            Assert.DoesNotContain("<document", File.ReadAllText(Path.Combine(_worksite.Server, "server.xml")));
        }

        [Fact]
        public async Task DocumentSearch_FindsTheUploadedDocumentByDescription()
        {
            // Two documents are uploaded so that the Contains filter on "voice" has one
            // description to match and one to pass over.
            await Upload(new Field("Description", "Invoice 42"), new Field("Class", "INV"), new Field("Custom1", "1001"));
            await Upload(new Field("Description", "Letter to Acme"), new Field("Class", "CORR"));

            var result = await Run<ISearch, SearchNodesResult>("DocumentAndFolderSearch", (action, context, connection, settings) =>
                action.SearchNodesAsync(context, connection, null, settings, new SearchQuery("Documents", LogicalOperators.And, new[] { new SearchFilter("Description", FilterOperators.Contains, "voice") }), null, CancellationToken.None),
                ("SearchType", "Documents"));

            Assert.Equal(StatusCodes.Success, result.Status);
            var node = result.Nodes.Single();
            // DocNumber is "1" because the matching document was this test's first upload.
            Assert.Equal(("Invoice 42", "1", "1001"), (node.Name, node.Properties["DocNumber"], node.Properties["CustomProperty1"]));
        }

        [Fact]
        public async Task Download_ReturnsTheDocumentsBytes_NamedByNumberAndVersion()
        {
            var (_, id) = await Upload(new Field("Class", "INV"));

            // id is the DOCID returned by the upload, and the download looks up that document.
            var result = await Run<IDownload, PriraTor.Connectors.Sdk.Service.Actions.Download.GetContentStreamResult>("DocumentDownload", (action, context, connection, settings) =>
                action.GetContentStreamAsync(context, connection, null, settings, id, CancellationToken.None));

            using var content = new MemoryStream();
            // The returned stream is copied into memory and disposed before the bytes are
            // compared.
            using (result.ContentStream)
                result.ContentStream.CopyTo(content);
            // The expected name combines document number, version and extension: 1v1.pdf for
            // document 1, version 1.
            Assert.Equal((StatusCodes.Success, "1v1.pdf"), (result.Status, result.FileName));
            Assert.Equal(WorkSiteStandIn.Pdf, content.ToArray());
            // Downloading must not leave the document checked out.
            Assert.Null(_worksite.Document("WORK", 1).Attribute("checkedOut"));
        }

        [Fact]
        public async Task ClassLookup_ListsTheClassesByDescription_AndASubclassLookupItsParentsSubclasses()
        {
            // Runs the class lookup for one ParentDocumentClassName and formats each value as
            // Name=Value, so that names, codes and order are compared together.
            async Task<string[]> Classes(string parent) =>
                (await Run<ILookup, PriraTor.Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult>("DocumentClassLookup", (action, context, connection, settings) =>
                    action.LookupValuesAsync(context, connection, null, settings, CancellationToken.None), ("ParentDocumentClassName", parent)))
                .Values.Select(v => $"{v.Name}={v.Value}").ToArray();

            // An empty parent lists the top-level classes, ordered by their descriptions.
            Assert.Equal(new[] { "Accounts Payable Invoice=INV", "Correspondence=CORR", "Document=DOC" }, await Classes(""));
            Assert.Equal(new[] { "Letter=LTR" }, await Classes("CORR"));
        }

        [Fact]
        public async Task ASessionDisposedTwice_IsGivenBackToThePoolOnce()
        {
            var second = await Run<ILookup, Exception>("DocumentClassLookup", (action, context, connection, settings) =>
            {
                // Reflection reaches the action's private _connector and its CreateConnection
                // method, and the session comes back through the third argument slot, an out or
                // ref parameter.
                var connector = action.GetType().GetField("_connector", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(action);
                var arguments = new object[] { context, connection, null, null };
                connector.GetType().GetMethod("CreateConnection").Invoke(connector, arguments);
                var session = (IDisposable)arguments[2];
                session.Dispose();
                // Record.Exception returns whatever the second Dispose throws, or null when it
                // throws nothing, which is the result the assert expects.
                return Task.FromResult(Record.Exception(session.Dispose));
            });

            Assert.Null(second);
        }

        public void Dispose()
        {
            _server.Dispose();
            _worksite.Dispose();
        }
    }
}
