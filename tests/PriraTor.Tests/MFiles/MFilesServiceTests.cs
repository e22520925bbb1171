/*
 * Exercises the M-Files service connector end to end inside an IntegrationServer, with a fresh
 * MFilesStandIn vault for each test. Upload builds an upload task with connection settings and
 * fields, stores the PDF as the task's file, starts the task and polls until the server's worker
 * leaves the Waiting and Running states. Each test then reads the vault's stored objects back
 * through MFilesStandIn to see what the connector wrote. The constructor registers the connector
 * before any test runs, and tests that need a parent document first run one upload to create it
 * and then pass its ObjectId to a second upload.
 */
namespace PriraTor.Tests.MFiles
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.Integrations.Connectors;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Converters;
    using PriraTor.IntegrationServices.UploadTasks;
    using PriraTor.IntegrationServices.UploadTasks.DataModels;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using StatusCodes = PriraTor.IntegrationServices.UploadTasks.DataModels.StatusCodes;
    using UploadTaskStatus = PriraTor.IntegrationServices.Contracts.V1.Models.UploadTaskStatus;

    /// <summary>
    /// The M-Files connector's service upload as the integration services (031) run it against the stand-in: an upload task
    /// of the started server, run by its worker with M-Files.dll's service connector loaded in process. No licence is
    /// installed, so the connector is handed in behind the licence check.
    /// </summary>
    public sealed class MFilesServiceTests : IDisposable
    {
        /// <summary>
        /// Latin1 maps each character to exactly one byte, so the tests can compare these exact
        /// bytes with the file the vault stores.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        /// <summary>
        /// Differs from Pdf only by the /Rescanned key, so a content comparison shows which of the
        /// two uploads the vault file came from.
        /// </summary>
        private static readonly byte[] Rescanned = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog /Rescanned true >> endobj\n%%EOF\n");

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own copied vault and
        /// its own server, and no state carries over between tests.
        /// </summary>
        private readonly MFilesStandIn _mfiles = new MFilesStandIn();
        private readonly IntegrationServer _server = new IntegrationServer(new ApplicationLicenseProvider(), true);

        public MFilesServiceTests()
        {
            // Hands the connector straight to the server's list. Single throws unless the
            // installed assembly exposes exactly one service connector.
            _server.Connectors.Add(new Connector(_mfiles.Assembly, _mfiles.Assembly.ServiceConnectors.Single(), IntegrationFolders.NoModules(),
                _server.Services.GetRequiredService<IConnectorServiceCollectionFactory>(), new ListLogger()));
        }

        /// <summary>
        /// Only the name, the value and the custom flag vary. Lengths are zero and nothing is
        /// mandatory, so any refusal in these tests comes from the connector and not from field
        /// limits.
        /// </summary>
        private static UploadField Field(string name, string value, bool custom = false) => new UploadField
        {
            FieldName = name, Value = value, SelectedType = "String", FieldTypes = new[] { "String" }, IsUserCustom = custom, StaticValueDefault = "",
            DefaultToStaticValue = false, SystemMandatory = false, UserMandatoryDefault = false, Mandatory = false, SystemMaximumLength = 0,
            UserMaximumLengthDefault = 0, MaximumLength = 0, IsIgnored = false
        };

        /// <summary>
        /// Every setting is a Text setting in the Connection category, with the setting id reused
        /// as its display name.
        /// </summary>
        private static UploadSetting Connection(string id, string value) => new UploadSetting
        {
            SettingId = id, Value = value, DefaultValue = "", EditorType = SettingEditorTypes.Text, Category = SettingCategories.Connection, DisplayName = id,
            Tooltip = "", CheckedValue = "", UncheckedValue = "", ListValues = Array.Empty<string>()
        };

        /// <summary>
        /// An upload task of the PDF as a document of class Other document described "March invoice" (a new one, or the
        /// parent's new file), signed in as scanner, run by the server's worker; the task as read back.
        /// </summary>
        private PriraTor.IntegrationServices.Contracts.V1.Models.UploadTask Upload(byte[] pdf, string parent = "", string object_type = "0 - Document", string password = "scan", string create = "true")
        {
            var tasks = _server.Services.GetRequiredService<IUploadTaskService>();
            // The defaults describe a new document: an empty parent, an object type in the "id -
            // name" form and Create Document "true". The wrong-password and object-type tests each
            // change exactly one of these values.
            var task = new UploadTask
            {
                TaskId = 0, IntegrationId = "MFiles", ActionId = "UploadDocument", StatusCode = StatusCodes.Created, StatusMessage = null,
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now, IsDeleted = false, DeletedOn = null,
                UploadSettings = new[] { Connection("ServerUrl", _mfiles.Url), Connection("Vault", MFilesStandIn.Vault), Connection("Username", "scanner"), Connection("Password", password) },
                UploadFields = new[] { Field("Object Type", object_type), Field("Class", "1 - Other document"), Field("Create Document", create), Field("Parent Document", parent),
                    Field("Single File Document", "true"), Field("Description", "March invoice", true) },
                UploadFiles = new[] { new UploadFile { Name = "scan.pdf", Size = pdf.Length, Type = UploadFileTypes.Document } }
            };
            tasks.AddTask(task);
            // The file is written under the same name as the single UploadFile entry, scan.pdf,
            // and is validated before StartTask is called.
            tasks.WriteTaskFile(task.TaskId, "scan.pdf", new MemoryStream(pdf), false);
            tasks.ValidateTaskFile(task.TaskId, "scan.pdf");
            tasks.StartTask(task.TaskId);
            var watch = Stopwatch.StartNew();
            // Polls every 100 ms for at most 30 seconds. On timeout the task is returned still
            // Waiting or Running, so the test's status assertion fails instead of the test
            // hanging.
            while (tasks.GetTask(task.TaskId).StatusCode is StatusCodes.Waiting or StatusCodes.Running && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);
            // Converting to the API model gives the tests UploadTaskStatus and DocumentReferences
            // in the form a client reads them.
            return UploadTaskConverter.ToApiModel(tasks.GetTask(task.TaskId));
        }

        [Fact]
        public void Upload_CreatesTheDocumentOfTheClass_WithItsPropertyAndFile()
        {
            var task = Upload(Pdf);

            Assert.Equal(UploadTaskStatus.Completed, task.StatusCode);
            // ToDictionary throws if the task returns two references with the same name.
            var references = task.DocumentReferences.ToDictionary(x => x.Name, x => x.Value);
            var document = _mfiles.Object(references["ObjectId"]);
            // A newly created document is expected to be object type 0 at version 1.
            Assert.Equal(("0", "1"), (references["ObjectTypeId"], references["Version"]));
            Assert.Equal((0, 1), ((int)document["ObjVer"]["Type"], (int)document["ObjVer"]["Version"]));
            // Each property is rendered as PropertyDef=value, using the lookup's Item when the
            // typed value is a lookup and the plain Value otherwise. 1020 carries the custom
            // Description field, and the order of the list is part of the check.
            Assert.Equal(new[] { "100=1", "22=true", "1020=March invoice" },
                document["Properties"].AsArray().Select(p => $"{p["PropertyDef"]}={p["TypedValue"]["Lookup"]?["Item"] ?? p["TypedValue"]["Value"]}"));
            Assert.Equal("pdf", (string)document["Files"][0]["Extension"]);
            // Content reads the file stored as type-id-1, here the document's first file.
            Assert.Equal(Pdf, _mfiles.Content(document, 1));
        }

        [Fact]
        public void Upload_WithAParentDocument_ReplacesItsFileByCheckOutUploadAndCheckIn()
        {
            // The first upload creates the parent, and its ObjectId string becomes the Parent
            // Document field of the second upload.
            var id = Upload(Pdf).DocumentReferences.Single(x => x.Name == "ObjectId").Value;

            var task = Upload(Rescanned, parent: id);

            Assert.Equal(UploadTaskStatus.Completed, task.StatusCode);
            // Same ObjectId at Version 2 with FileId 1: the existing file slot was replaced and a
            // new version was checked in. The order of the references is asserted as well.
            Assert.Equal(new[] { ("ObjectId", id), ("ObjectTypeId", "0"), ("Version", "2"), ("FileId", "1") }, task.DocumentReferences.Select(x => (x.Name, x.Value)));
            var document = _mfiles.Object(id);
            // A null CheckedOutTo shows the document was checked back in after the upload.
            Assert.Equal((2, null), ((int)document["ObjVer"]["Version"], (string)document["CheckedOutTo"]));
            Assert.Equal(Rescanned, _mfiles.Content(document, 1));
            // Only one object exists, so the second upload did not create a new document.
            Assert.Single(_mfiles.Objects);
        }

        [Fact]
        public void Upload_WithAParentDocumentCheckedOutToAnotherUser_FailsAndLeavesItsFile()
        {
            var id = Upload(Pdf).DocumentReferences.Single(x => x.Name == "ObjectId").Value;
            // Checks the parent out as auditor through the REST service before the scanner account
            // tries to upload.
            _mfiles.CheckOut(id, "auditor", "audit");

            var task = Upload(Rescanned, parent: id);

            Assert.Equal((UploadTaskStatus.Failed, "Parent document is checked out to another user"), (task.StatusCode, task.StatusMessage));
            // The parent's first file still holds the original bytes.
            Assert.Equal(Pdf, _mfiles.Content(_mfiles.Object(id), 1));
        }

        [Fact]
        public void Upload_WithAParentDocumentThatHasNoFile_FailsAndLeavesItCheckedIn()
        {
            // With Create Document "false", the parent is stored in the state this test's name
            // describes, one with no file.
            var id = Upload(Pdf, create: "false").DocumentReferences.Single(x => x.Name == "ObjectId").Value;

            var task = Upload(Rescanned, parent: id);

            Assert.Equal(UploadTaskStatus.Failed, task.StatusCode);
            // The failed upload must not leave the parent checked out.
            Assert.Null((string)_mfiles.Object(id)["CheckedOutTo"]);
        }

        [Fact]
        public void Upload_WithAnObjectTypeNotInIdForm_FailsBeforeAnythingIsStored()
        {
            // "Document" lacks the "0 - Document" id form the connector expects.
            var task = Upload(Pdf, object_type: "Document");

            Assert.Equal((UploadTaskStatus.Failed, "A valid Object Type ID is required"), (task.StatusCode, task.StatusMessage));
            // The vault stays empty, so the failure happened before any object was written.
            Assert.Empty(_mfiles.Objects);
        }

        [Fact]
        public void Upload_WithAWrongPassword_IsRefusedAtSignIn()
        {
            var task = Upload(Pdf, password: "wrong");

            Assert.Equal(UploadTaskStatus.Failed, task.StatusCode);
            // Only the prefix is fixed; the rest of the message after the 403 is not checked.
            Assert.StartsWith("Unable to sign in to M-Files: 403", task.StatusMessage);
        }

        public void Dispose()
        {
            // The server is disposed first, so its worker stops before MFilesStandIn deletes the
            // vault directories.
            _server.Dispose();
            _mfiles.Dispose();
        }
    }
}
