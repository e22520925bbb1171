/*
 * Each test hands the built service assembly to an IntegrationServer along with the other files in
 * its output folder. Upload builds an UploadTask, then adds it, writes and validates its file, and
 * starts it through IUploadTaskService, each step keyed by task.TaskId. It then polls until the
 * task leaves Waiting and Running or 30 seconds pass. The tests compare the returned status,
 * message and item references with what _imanage recorded: its documents and their content, plus
 * folder names read from its store.json.
 */
namespace PriraTor.Tests.iManageWork
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.UploadTasks;
    using PriraTor.IntegrationServices.UploadTasks.DataModels;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The iManage Work connector's service upload as 031 runs an upload task: the service half (iManage Work.dll,
    /// netstandard2.0) handed to the started server behind the licence check, the task stored with its file, and a worker
    /// uploading it to the stand-in.
    /// </summary>
    public sealed class iManageWorkServiceUploadTests : IDisposable
    {
        /// <summary>
        /// Latin1 maps each character to one byte, so Pdf.Length is both the declared file size and
        /// the exact content the first test compares.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\nscanned invoice\n%%EOF\n");

        /// <summary>
        /// Created before the server as a field initializer, and disposed after it in Dispose.
        /// </summary>
        private readonly iManageWorkStandIn _imanage = new iManageWorkStandIn();
        private readonly IntegrationServer _server = new IntegrationServer(new ApplicationLicenseProvider(), true);

        public iManageWorkServiceUploadTests()
        {
            // Points at the Debug build output, so that project must be built first; otherwise
            // Directory.GetFiles throws for the missing folder.
            var output = Path.Combine(IntegrationServer.RepositoryRoot, "projects", "iManage Work.Service", "bin", "Debug", "netstandard2.0");
            // The main assembly is passed on its own, and every other file in the folder goes as
            // its companions.
            _server.HandIn(Path.Combine(output, "iManage Work.dll"), Directory.GetFiles(output).Where(file => Path.GetFileName(file) != "iManage Work.dll").ToArray());
        }

        /// <summary>Uploads the PDF as invoice.pdf with these connection settings, upload settings and fields; the task as stored after.</summary>
        private UploadTask Upload((string Id, string Value)[] connection, (string Id, string Value)[] settings, params (string Name, string Value)[] fields)
        {
            // GetRequiredService throws if the server registered no IUploadTaskService.
            var tasks = _server.Services.GetRequiredService<IUploadTaskService>();
            // Only id, value and category vary between settings; the display name repeats the id
            // and a checked box reads "true".
            static UploadSetting Setting(string id, string value, SettingCategories category) => new UploadSetting
            {
                SettingId = id, Value = value, DefaultValue = "", EditorType = SettingEditorTypes.Text, Category = category, DisplayName = id,
                Tooltip = "", CheckedValue = "true", UncheckedValue = "false", ListValues = Array.Empty<string>()
            };
            // Connection pairs become Connection-category settings and the other pairs become
            // Upload-category settings, joined into one array. Every field is a plain String with
            // no mandatory flag or length limit.
            var task = new UploadTask
            {
                TaskId = 0, IntegrationId = "iManageWork", ActionId = "UploadDocument", StatusCode = StatusCodes.Created, StatusMessage = null,
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now, IsDeleted = false, DeletedOn = null,
                UploadSettings = connection.Select(x => Setting(x.Id, x.Value, SettingCategories.Connection)).Concat(settings.Select(x => Setting(x.Id, x.Value, SettingCategories.Upload))).ToArray(),
                UploadFields = fields.Select(x => new UploadField
                {
                    FieldName = x.Name, Value = x.Value, SelectedType = "String", FieldTypes = new[] { "String" }, IsUserCustom = false, StaticValueDefault = "",
                    DefaultToStaticValue = false, SystemMandatory = false, UserMandatoryDefault = false, Mandatory = false, SystemMaximumLength = 0,
                    UserMaximumLengthDefault = 0, MaximumLength = 0, IsIgnored = false
                }).ToArray(),
                UploadFiles = new[] { new UploadFile { Name = "invoice.pdf", Size = Pdf.Length, Type = UploadFileTypes.Document } }
            };
            // The steps go add, write the file, validate it, then start.
            tasks.AddTask(task);
            tasks.WriteTaskFile(task.TaskId, "invoice.pdf", new MemoryStream(Pdf), false);
            tasks.ValidateTaskFile(task.TaskId, "invoice.pdf");
            tasks.StartTask(task.TaskId);
            var watch = Stopwatch.StartNew();
            // Polls every 100 ms. Any status other than Waiting or Running ends the loop, and
            // after 30 seconds the task is returned as it stands, so a hung upload fails the
            // status assertion instead of blocking the run.
            while (tasks.GetTask(task.TaskId).StatusCode is StatusCodes.Waiting or StatusCodes.Running && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);
            // Reread after the loop so the status, message and item references are current.
            return tasks.GetTask(task.TaskId);
        }

        [Fact]
        public void Upload_PutsThePdfIntoTheFolder_WithItsClassAndCustomAttribute_AndGivesItsId()
        {
            // Folder takes the target folder id, Description becomes the document name, and Class
            // and Custom3 map to the class and custom3 attributes.
            var task = Upload(_imanage.Connection(), Array.Empty<(string, string)>(), ("Folder", "ACTIVE!10"), ("Description", "Scanned invoice"), ("Class", "INVOICE"), ("Custom3", "INV"));

            var document = _imanage.Documents.Last();
            Assert.Equal(StatusCodes.Completed, task.StatusCode);
            // Exactly one item reference must come back: DOCID carrying the new document's id.
            Assert.Equal(("DOCID", (string)document["id"]), task.UploadedItemReferences.Select(x => (x.Name, x.Value)).Single());
            // The extension pdf comes from the file name invoice.pdf; author SCANNER is not set by
            // any field passed here.
            Assert.Equal(("Scanned invoice", "INVOICE", "INV", "pdf", "SCANNER", "ACTIVE!10"), ((string)document["name"], (string)document["class"], (string)document["custom3"],
                (string)document["extension"], (string)document["author"], (string)document["folders"][0]));
            Assert.Equal("LEGAL", (string)document["security"]["group_trustees"][0]["id"]);
            Assert.Equal(Pdf, _imanage.Content((string)document["id"]));
        }

        [Fact]
        public void Upload_IntoAMissingSubFolder_MakesItWhenAllowed_AndOtherwiseFailsWithTheReason()
        {
            var refused = Upload(_imanage.Connection(), Array.Empty<(string, string)>(), ("Folder", "ACTIVE!10"), ("Sub Folder", "2024/Invoices"), ("Class", "DOC"));
            // The same request is repeated with CreateMissingFolders set to "true", the checked
            // value given in Setting.
            var made = Upload(_imanage.Connection(), new[] { ("CreateMissingFolders", "true") }, ("Folder", "ACTIVE!10"), ("Sub Folder", "2024/Invoices"), ("Class", "DOC"));

            // The upload fails at the first missing path segment, 2024, and the message names its
            // parent folder and the setting that would allow creating it.
            Assert.Equal((StatusCodes.Failed, "Folder '2024' was not found in 'Documents' and 'Create Missing Folders' is not checked"), (refused.StatusCode, refused.StatusMessage));
            Assert.Equal(StatusCodes.Completed, made.StatusCode);
            // The new document's first folder id is resolved through store.json, so this checks
            // that the last segment, Invoices, was created and used.
            Assert.Equal("Invoices", FolderName((string)_imanage.Documents.Last()["folders"][0]));
        }

        [Fact]
        public void Upload_AsANewVersion_InheritsFromTheFolderTheDocumentIsFiledIn()
        {
            // Naming version ACTIVE!20.1 as the parent gives the new document the next version id,
            // ACTIVE!20.2.
            var task = Upload(_imanage.Connection(), Array.Empty<(string, string)>(), ("Parent Document New Version", "ACTIVE!20.1"), ("Operator", "INHERIT_FROM_FOLDER"));

            Assert.Equal(StatusCodes.Completed, task.StatusCode);
            Assert.Equal(("ACTIVE!20.2", "SCANNER"), ((string)_imanage.Documents.Last()["id"], (string)_imanage.Documents.Last()["operator"]));
        }

        [Fact]
        public void Upload_WithAWrongPassword_FailsWithTheServersRefusal()
        {
            // Connection("wrong") gives a wrong password, so the task fails with the server's
            // login message.
            var task = Upload(_imanage.Connection("wrong"), Array.Empty<(string, string)>(), ("Folder", "ACTIVE!10"), ("Class", "DOC"));

            Assert.Equal((StatusCodes.Failed, "Login failed: [LoginFailed] The user id or password is not valid."), (task.StatusCode, task.StatusMessage));
            // The document list still holds only the single document _imanage starts with, so
            // nothing was uploaded.
            Assert.Single(_imanage.Documents);
        }

        private string FolderName(string id)
        {
            // Parses store.json fresh on each call; Single throws if no folder in the ACTIVE
            // library has the id.
            var store = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(_imanage.Data, "store.json")));
            return (string)store["libraries"]["ACTIVE"]["folders"].AsArray().Single(x => (string)x["id"] == id)["name"];
        }

        public void Dispose()
        {
            // The server is disposed before _imanage, the reverse of their creation order.
            _server.Dispose();
            _imanage.Dispose();
        }
    }
}
