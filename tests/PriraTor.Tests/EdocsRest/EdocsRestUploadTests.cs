/*
 * Exercises the eDOCS REST connector's upload action through a started IntegrationServer. The
 * constructor copies the sample store.json into a temp folder, starts the REST server on it and
 * hands the connector's build output to the integration server. Most tests queue an UploadTask
 * through IUploadTaskService and poll it until it leaves Waiting or Running or 30 seconds pass.
 * They then compare the task's status and references with store.json and the files folder. The
 * custom-field test instead runs the action directly behind the licence check, building connection
 * settings, upload settings and the field set step by step.
 */
namespace PriraTor.Tests.EdocsRest
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Connectors.Upload;
    using PriraTor.IntegrationServices.Converters;
    using SettingValue = PriraTor.IntegrationServices.Contracts.V1.Models.SettingValue;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.IntegrationServices.UploadTasks;
    using PriraTor.IntegrationServices.UploadTasks.DataModels;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using StatusCodes = PriraTor.IntegrationServices.UploadTasks.DataModels.StatusCodes;

    /// <summary>
    /// The eDOCS REST connector's upload action (AlraVia.eDocs.Rest.dll, handed to the started integration services behind
    /// the licence check) against stubs/eDocsRestServer with a copy of its sample: library DOCS, users scanner/scan and
    /// USER1, form DEF_PROF (CLIENT_ID, DOC_DATE Date, PAGES Integer, ABSTRACT besides the builtin columns), folder "public".
    /// Uploads run as the server's upload tasks.
    /// </summary>
    public sealed class EdocsRestUploadTests : IDisposable
    {
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        /// <summary>
        /// This is the per-test data folder the REST server reads and writes, deleted in Dispose
        /// after both servers stop.
        /// </summary>
        private readonly string _data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "edocsrest-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly StandInServer _standIn;
        private readonly IntegrationServer _server = new IntegrationServer(new ApplicationLicenseProvider(), true);
        private readonly Connector _connector;

        public EdocsRestUploadTests()
        {
            // store.json is copied in before the server is started on the folder.
            File.Copy(Path.Combine(IntegrationServer.RepositoryRoot, "stubs", "eDocsRestServer", "sample", "store.json"), Path.Combine(_data, "store.json"));
            _standIn = new StandInServer("eDocsRestServer", _data);
            // Installed as a user installs it: the connector's build output alone.
            var output = Path.Combine(IntegrationServer.RepositoryRoot, "projects", "AlraVia.eDocs.Rest", "bin", "Debug", "netstandard2.0");
            // The main DLL is passed on its own, and every other file in the output folder is
            // passed alongside it.
            _connector = _server.HandIn(Path.Combine(output, "AlraVia.eDocs.Rest.dll"), Directory.GetFiles(output).Where(file => Path.GetFileName(file) != "AlraVia.eDocs.Rest.dll").ToArray());
        }

        /// <summary>
        /// Reparsed on every access, so it reflects what the server last wrote.
        /// </summary>
        private JsonNode[] Documents => JsonNode.Parse(File.ReadAllText(Path.Combine(_data, "store.json")))["documents"].AsArray().ToArray();

        /// <summary>
        /// Builds a fully set upload field whose FieldTypes holds only the selected type; custom
        /// marks a user-defined field.
        /// </summary>
        private static UploadField Field(string name, string value, string type = "String", bool custom = false) => new UploadField
        {
            FieldName = name, Value = value, SelectedType = type, FieldTypes = new[] { type }, IsUserCustom = custom, StaticValueDefault = "",
            DefaultToStaticValue = false, SystemMandatory = false, UserMandatoryDefault = false, Mandatory = false, SystemMaximumLength = 0,
            UserMaximumLengthDefault = 0, MaximumLength = 0, IsIgnored = false
        };

        /// <summary>
        /// The four connection values sent with every task; Password gets the password editor type
        /// and the rest get text.
        /// </summary>
        private UploadSetting[] Connection() => new[] { ("ServerUrl", _standIn.Url), ("Library", "DOCS"), ("UserId", "scanner"), ("Password", "scan") }
            .Select(x => new UploadSetting
            {
                SettingId = x.Item1, Value = x.Item2, DefaultValue = "", EditorType = x.Item1 == "Password" ? SettingEditorTypes.Password : SettingEditorTypes.Text,
                Category = SettingCategories.Connection, DisplayName = x.Item1, Tooltip = "", CheckedValue = "", UncheckedValue = "", ListValues = Array.Empty<string>()
            }).ToArray();

        /// <summary>An upload task of the PDF with these fields, stored, run by the server's worker and read back when it ends.</summary>
        private UploadTask Upload(params UploadField[] fields)
        {
            var tasks = _server.Services.GetRequiredService<IUploadTaskService>();
            var task = new UploadTask
            {
                TaskId = 0, IntegrationId = "AlraVia.eDocs.Rest", ActionId = "UploadDocument", StatusCode = StatusCodes.Created, StatusMessage = null,
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now, IsDeleted = false, DeletedOn = null, UploadSettings = Connection(), UploadFields = fields,
                UploadFiles = new[] { new UploadFile { Name = "scan.pdf", Size = Pdf.Length, Type = UploadFileTypes.Document } }
            };
            // Adds the task, then writes and validates its single file, and only then starts it.
            tasks.AddTask(task);
            tasks.WriteTaskFile(task.TaskId, "scan.pdf", new MemoryStream(Pdf), false);
            tasks.ValidateTaskFile(task.TaskId, "scan.pdf");
            tasks.StartTask(task.TaskId);
            var watch = Stopwatch.StartNew();
            // Polls every 100 ms while the task is Waiting or Running and gives up after 30
            // seconds; a timed-out task is returned still in one of those states.
            while (tasks.GetTask(task.TaskId).StatusCode is StatusCodes.Waiting or StatusCodes.Running && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);
            return tasks.GetTask(task.TaskId);
        }

        [Fact]
        public async Task CustomFields_AreTheFormsColumns_DateAndIntegerTypedAsSuch()
        {
            // What the updateProperties controller runs once the licence check lets the request through.
            var fields = await IntegrationServer.BehindLicenceCheck<IUpload, CustomFields>(_connector, "UploadDocument", async (operation, upload, context) =>
            {
                var connection = new ConnectorSettings(new ListLogger());
                operation.ConnectionSettings(context, connection);
                // The password is Base64-encoded here and decoded by Populate through
                // Base64Decode, so the connector sees "scan".
                connection.Populate(Connection().Select(x => new SettingValue { Id = x.SettingId, Value = x.SettingId == "Password" ? Convert.ToBase64String(Encoding.UTF8.GetBytes(x.Value)) : x.Value }),
                    IntegrationPasswordTransform.Base64Decode);
                var upload_settings = new ConnectorSettings(new ListLogger());
                upload.SettingDefinitions(context, upload_settings);
                var builtin = new FieldSetDefinition("Root", false);
                // The built-in fields are gathered into a root definition, and the field set below
                // is made from it.
                await upload.GetBuiltinUploadFieldsAsync(context, connection, null, upload_settings, builtin, CancellationToken.None);
                var field_set = FieldSet.FromDefinition(builtin.AsReadOnly());
                // Only PROFILE_FORM gets a value, naming the form whose columns the connector
                // lists.
                new[] { UploadFieldConverter.ToApiModel(Field("PROFILE_FORM", "DEF_PROF")) }.CopyStatesTo(field_set);
                // The custom fields start empty and share the field set's templates.
                var custom = new CustomFields(Enumerable.Empty<ICoreFieldDefinitionObject>(), field_set.Definition.Templates);
                var result = await upload.GetCustomUploadFieldsAsync(context, connection, null, upload_settings, field_set, custom, CancellationToken.None);
                Assert.Equal(PriraTor.Connectors.Sdk.Service.StatusCodes.Success, result.Status);
                return custom;
            });

            // Only the form's own columns are listed; DOC_DATE and PAGES keep their Date and
            // Integer types, and the others are String.
            Assert.Equal(new[] { ("CLIENT_ID", "String"), ("DOC_DATE", "Date"), ("PAGES", "Integer"), ("ABSTRACT", "String") },
                fields.Fields.OfType<TargetFieldDefinition>().Select(x => (x.Name, x.DefaultFieldType)));
        }

        [Fact]
        public void Upload_FilesTheDocumentInPublic_WithItsProfileAndTrustee()
        {
            // DOC_DATE 15/03/2024 is sent as a custom Date field, and "USER1||P||255" must become
            // one trustee USER1 with rights 255.
            var task = Upload(Field("DOCNAME", "Invoice 42"), Field("PROFILE_FORM", "DEF_PROF"), Field("DOC_DATE", "15/03/2024", "Date", true), Field("Document Trustees", "USER1||P||255"));

            var document = Documents.Single();
            Assert.Equal(StatusCodes.Completed, task.StatusCode);
            // The references come back in order: DocumentId, then the first version's VersionId.
            Assert.Equal(new[] { ("DocumentId", (string)document["id"]), ("VersionId", (string)document["versions"][0]["VERSION_ID"]) },
                task.UploadedItemReferences.Select(x => (x.Name, x.Value)));
            Assert.Equal(("public", "DEF_PROF"), ((string)document["folder"], (string)document["form"]));
            // The date is stored as 2024-03-15T00:00:00.0000000, and DEFAULT_RIGHTS is expected to
            // be 1.
            Assert.Equal(("Invoice 42", "2024-03-15T00:00:00.0000000", "1"), ((string)document["profile"]["DOCNAME"], (string)document["profile"]["DOC_DATE"], (string)document["profile"]["DEFAULT_RIGHTS"]));
            Assert.Equal("[{\"userId\":\"USER1\",\"rights\":255}]", document["trustees"].ToJsonString());
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_data, "files", (string)document["versions"][0]["file"])));
        }

        [Fact]
        public void Upload_WithAParentDocumentNumber_StoresANewVersion_AndRelatesTheDocument()
        {
            // Two plain uploads come first, and their DocumentIds become the parent and the
            // related document.
            var parent = Upload(Field("DOCNAME", "Contract")).UploadedItemReferences[0].Value;
            var related = Upload(Field("DOCNAME", "Letter")).UploadedItemReferences[0].Value;

            // Parent Document Number makes this upload a second version of the parent instead of a
            // new document.
            var task = Upload(Field("DOCNAME", "Contract signed"), Field("Parent Document Number", parent), Field("VERSION_COMMENT", "signed"), Field("Document Is Related To", related));

            var document = Documents.Single(x => (string)x["id"] == parent);
            Assert.Equal(StatusCodes.Completed, task.StatusCode);
            // DocumentId is the parent's id, and VersionId is that of the second version.
            Assert.Equal(new[] { ("DocumentId", parent), ("VersionId", (string)document["versions"][1]["VERSION_ID"]) }, task.UploadedItemReferences.Select(x => (x.Name, x.Value)));
            Assert.Equal(("2", "signed"), ((string)document["versions"][1]["VERSION_LABEL"], (string)document["versions"][1]["COMMENT"]));
            // Document Is Related To adds the related id to the parent's associations.
            Assert.Equal(new[] { related }, document["associations"].AsArray().Select(x => (string)x));
        }

        [Fact]
        public void Upload_WithAParentDocumentNumberTheServerLacks_FailsAndStoresNothing()
        {
            // Document 999 does not exist, so the task fails with the server's message, no
            // document is added and the files folder stays empty.
            var task = Upload(Field("DOCNAME", "Orphan"), Field("Parent Document Number", "999"));

            Assert.Equal((StatusCodes.Failed, "Upload new version failed. Error = Document '999' not found"), (task.StatusCode, task.StatusMessage));
            Assert.Empty(Documents);
            Assert.Empty(Directory.GetFiles(Path.Combine(_data, "files"), "*", SearchOption.AllDirectories));
        }

        public void Dispose()
        {
            // The integration server is stopped before the REST server, and the data folder is
            // deleted last.
            _server.Dispose();
            _standIn.Dispose();
            Directory.Delete(_data, true);
        }
    }
}
