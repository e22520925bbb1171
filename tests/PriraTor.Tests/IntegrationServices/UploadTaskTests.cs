namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Converters;
    using PriraTor.IntegrationServices.UploadTasks;
    using PriraTor.IntegrationServices.UploadTasks.DataModels;
    using PriraTor.Tests.DocuWare;
    using Xunit;

    /// <summary>
    /// An asynchronous upload task on the started server, through the DocuWare connector (handed in) to its stand-in:
    /// the task and its file are stored (SQLite and the file store), a worker uploads it, and its state is read back.
    /// </summary>
    public sealed class UploadTaskTests
    {
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private static UploadField Field(string name, string value, string type, bool custom) => new UploadField
        {
            FieldName = name, Value = value, SelectedType = type, FieldTypes = new[] { type }, IsUserCustom = custom, StaticValueDefault = "",
            DefaultToStaticValue = false, SystemMandatory = false, UserMandatoryDefault = false, Mandatory = false, SystemMaximumLength = 0,
            UserMaximumLengthDefault = 0, MaximumLength = 0, IsIgnored = false
        };

        private static UploadSetting Connection(string id, string value, SettingEditorTypes editor = SettingEditorTypes.Text) => new UploadSetting
        {
            SettingId = id, Value = value, DefaultValue = "", EditorType = editor, Category = SettingCategories.Connection, DisplayName = id,
            Tooltip = "", CheckedValue = "", UncheckedValue = "", ListValues = Array.Empty<string>()
        };

        [Fact]
        public async Task UploadTask_IsStored_UploadsTheDocumentWithTwoFieldValues_AndReadsBackCompleted()
        {
            using var stand_in = new DocuWareStandIn();
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            server.HandIn(Path.Combine(AppContext.BaseDirectory, "DocuWare.dll"));
            var tasks = server.Services.GetRequiredService<IUploadTaskService>();

            var task = new UploadTask
            {
                TaskId = 0, IntegrationId = "DocuWare", ActionId = "UploadDocument", StatusCode = StatusCodes.Created, StatusMessage = null,
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now, IsDeleted = false, DeletedOn = null,
                UploadSettings = new[] { Connection("ServerUrl", stand_in.Url), Connection("UserName", "scanner"), Connection("Password", "scan", SettingEditorTypes.Password) },
                UploadFields = new[] { Field("File Cabinet", "Invoices", "Text", false), Field("SUPPLIER", "Acme Pty Ltd", "Text", true), Field("AMOUNT", "1250", "Number", true) },
                UploadFiles = new[] { new UploadFile { Name = "invoice.pdf", Size = Pdf.Length, Type = UploadFileTypes.Document } }
            };
            tasks.AddTask(task);
            tasks.WriteTaskFile(task.TaskId, "invoice.pdf", new MemoryStream(Pdf), false);
            tasks.ValidateTaskFile(task.TaskId, "invoice.pdf");
            tasks.StartTask(task.TaskId);
            var watch = Stopwatch.StartNew();
            while (tasks.GetTask(task.TaskId).StatusCode is StatusCodes.Waiting or StatusCodes.Running && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);

            var stored = UploadTaskConverter.ToApiModel(tasks.GetTask(task.TaskId));
            var document = stand_in.Documents.Single();
            Assert.Equal(PriraTor.IntegrationServices.Contracts.V1.Models.UploadTaskStatus.Completed, stored.StatusCode);
            Assert.Equal(("DOCID", (string)document.Attribute("Id")), stored.DocumentReferences.Select(x => (x.Name, x.Value)).Single());
            Assert.Equal(Pdf, stand_in.Content(document));
            Assert.Equal(new[] { "SUPPLIER Acme Pty Ltd", "AMOUNT 1250" }, document.Descendants("Field").Select(x => $"{x.Attribute("FieldName").Value} {x.Value}"));
            Assert.Equal("scan", tasks.GetTask(task.TaskId).UploadSettings.Single(x => x.SettingId == "Password").Value);
            Assert.True(File.Exists(Path.Combine(server.Root, "UploadTasks", "uploadtasks.db")));
        }
    }
}
