/*
 * Runs upload tasks end to end on an IntegrationServer with a connector handed in. AddAndStart
 * creates each task through UploadTasksController.AddLicensedTask, because the HTTP add route
 * refuses it without a licence, then writes, validates and starts the task's file over HTTP.
 * ReadWhile polls the task until its statusCode leaves the given statuses, and the assertions then
 * check what the stub server stored. The server runs a single upload worker, which the
 * cancellation fact relies on to keep a second task queued. The last fact checks
 * CustomFields.AddFieldSet on its own, without a server.
 */
namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.Extensions.DependencyInjection;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Contracts.V1.Models;
    using PriraTor.IntegrationServices.Contracts.V1.Models.Types;
    using PriraTor.IntegrationServices.Controllers.V1;
    using PriraTor.IntegrationServices.UploadTasks;
    using PriraTor.Tests.DocuWare;
    using Xunit;

    /// <summary>
    /// Asynchronous upload tasks on the started server (api/uploadTasks), through the DocuWare connector (handed in) to
    /// its stand-in: the task and its file are stored (SQLite and the file store), a worker uploads it, and its state is
    /// read back. No licence is installed, so the server refuses to add a task: it is added behind that check by the
    /// controller's own code, and the rest runs through the routes.
    /// </summary>
    public sealed class UploadTaskTests
    {
        /// <summary>
        /// A minimal PDF encoded as Latin-1, so each character becomes one byte; the stub's stored
        /// content is compared with it byte for byte, and its length is the file's Size.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        /// <summary>A task as a caller sends it, with a PDF to upload.</summary>
        internal static UploadTask NewTask(string integration_id, string action_id, Setting[] connection_settings, Setting[] upload_settings, params string[] custom_name_values)
        {
            // Only one integration id gets the two cabinet fields; any other gets an empty array,
            // which the second fact replaces with its own. Fields pairs names with values:
            // "SUPPLIER","Acme Pty Ltd","AMOUNT","1250" gives two text fields, and an odd trailing
            // name is dropped by the integer division.
            return new UploadTask
            {
                IntegrationId = integration_id, ActionId = action_id, ConnectionSettings = connection_settings, UploadSettings = upload_settings,
                BuiltinFields = integration_id == "DocuWare" ? Fields(false, "File Cabinet", "Invoices") : Array.Empty<UploadField>(),
                CustomFields = Fields(true, custom_name_values),
                Files = new[] { new UploadFile { Name = "invoice.pdf", Size = Pdf.Length, Type = UploadFileTypes.Document } }
            };
        }

        /// <summary>Text fields given as name, value, name, value...</summary>
        internal static UploadField[] Fields(bool custom, params string[] name_values) => Enumerable.Range(0, name_values.Length / 2)
            .Select(i => new UploadField { FieldName = name_values[2 * i], Value = name_values[2 * i + 1], SelectedType = "Text", FieldTypes = new[] { "Text" }, IsUserCustom = custom }).ToArray();

        /// <summary>
        /// The display name repeats the id; the editor is Text unless a caller passes one, as the
        /// password setting does with SettingEditors.Password.
        /// </summary>
        internal static Setting Setting(string id, string value, SettingEditors editor = SettingEditors.Text) => new() { Id = id, DisplayName = id, Value = value, SettingEditor = editor };

        /// <summary>A DocuWare task at the address, the password Base64 encoded as callers send it.</summary>
        private static UploadTask DocuWareTask(string url, string password) => NewTask("DocuWare", "UploadDocument",
            new[] { Setting("ServerUrl", url), Setting("UserName", "scanner"), Setting("Password", Convert.ToBase64String(Encoding.UTF8.GetBytes(password)), SettingEditors.Password) },
            Array.Empty<Setting>(), "SUPPLIER", "Acme Pty Ltd", "AMOUNT", "1250");

        /// <summary>Adds the task behind the licence check, writes and validates its file and starts it: its id.</summary>
        internal static async Task<long> AddAndStart(IntegrationServer server, UploadTask task)
        {
            // Creates the controller from the server's services and calls AddLicensedTask
            // directly, the part of adding a task that follows the licence check; POST
            // api/uploadTasks returns 403 here.
            var added = ActivatorUtilities.CreateInstance<UploadTasksController>(server.Services).AddLicensedTask(task);
            // The result must be an OkObjectResult holding the stored task, whose Id the server
            // assigned.
            var id = ((UploadTask)Assert.IsType<OkObjectResult>(added).Value).Id;
            // The file is sent as application/octet-stream, the body type the API description is
            // checked to declare for writeUploadTaskFile. Write, validate and start run in this
            // order, and each must succeed.
            var content = new ByteArrayContent(Pdf) { Headers = { ContentType = new MediaTypeHeaderValue("application/octet-stream") } };
            (await server.Client.PutAsync($"api/uploadTasks/{id}/files/invoice.pdf", content)).EnsureSuccessStatusCode();
            (await server.Client.PostAsync($"api/uploadTasks/{id}/files/invoice.pdf/validate", null)).EnsureSuccessStatusCode();
            (await server.Client.PostAsync($"api/uploadTasks/{id}/start", null)).EnsureSuccessStatusCode();
            // Id is nullable on the model; the add above has set it.
            return id.Value;
        }

        /// <summary>The task as the server gives it, once its status is no longer one of those given.</summary>
        internal static async Task<JObject> ReadWhile(IntegrationServer server, long id, params string[] statuses)
        {
            // After 60 seconds the task is returned as it stands, so a stuck task fails the
            // assertions instead of hanging the run.
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var task = JObject.Parse(await server.Client.GetStringAsync($"api/uploadTasks/{id}"));
                // With "Waiting" and "Running" given, the loop returns once it reads Completed,
                // Failed or Cancelled.
                if (!statuses.Contains((string)task["statusCode"]) || watch.Elapsed > TimeSpan.FromSeconds(60))
                    return task;
                await Task.Delay(100);
            }
        }

        [Fact]
        public async Task UploadTask_UploadsTheDocumentWithTwoFieldValues_IsReadBackCompleted_OrFailedWithAWrongPassword_AndListedByChangeTime()
        {
            using var stand_in = new DocuWareStandIn();
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            server.HandIn(Path.Combine(AppContext.BaseDirectory, "DocuWare.dll"));

            // Adding the task over HTTP goes through the licence check, and with no licence
            // installed it is expected to be refused with 403.
            var refused = await server.Client.PostAsync("api/uploadTasks", new StringContent(JsonConvert.SerializeObject(DocuWareTask(stand_in.Url, "scan")), Encoding.UTF8, "application/json"));
            var completed = await ReadWhile(server, await AddAndStart(server, DocuWareTask(stand_in.Url, "scan")), "Waiting", "Running");
            // since is taken after the first task has ended. The 1.1 second sleep places the
            // second task's change time clearly later, so modified_after lists only the failed
            // task.
            var since = DateTime.UtcNow;
            Thread.Sleep(1100);
            // Same task with a wrong password: the stub refuses the logon, and the task ends
            // Failed with a message starting "Logon failed".
            var failed = await ReadWhile(server, await AddAndStart(server, DocuWareTask(stand_in.Url, "wrong")), "Waiting", "Running");
            var changed = JArray.Parse(await server.Client.GetStringAsync($"api/uploadTasks?modified_after={since:o}"));
            var description = JObject.Parse(await server.Client.GetStringAsync("swagger/v1/swagger.json"));

            // Only the first task uploaded, so the stub holds exactly one document.
            var document = stand_in.Documents.Single();
            Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
            // The completed task's first document reference is named DOCID and holds the id the
            // stub gave the document.
            Assert.Equal(("Completed", "DOCID", (string)document.Attribute("Id")), ((string)completed["statusCode"], (string)completed["documentReferences"][0]["name"], (string)completed["documentReferences"][0]["value"]));
            Assert.Equal(Pdf, stand_in.Content(document));
            // The custom fields reach the stub in the order they were given, each as a name and a
            // value.
            Assert.Equal(new[] { "SUPPLIER Acme Pty Ltd", "AMOUNT 1250" }, document.Descendants("Field").Select(x => $"{x.Attribute("FieldName").Value} {x.Value}"));
            // The stored task's settings hold the decoded password "scan", not the Base64 form the
            // caller sent.
            Assert.Equal("scan", server.Services.GetRequiredService<IUploadTaskService>().GetTask((long)completed["id"]).UploadSettings.Single(x => x.SettingId == "Password").Value);
            Assert.Equal("Failed", (string)failed["statusCode"]);
            Assert.StartsWith("Logon failed", (string)failed["statusMessage"]);
            Assert.Equal((long)failed["id"], (long)Assert.Single(changed)["id"]);
            // The API description must declare application/octet-stream as the request body of the
            // file-writing PUT.
            Assert.NotNull(description.SelectTokens("paths.*.put").Single(x => (string)x["operationId"] == "writeUploadTaskFile")["requestBody"]["content"]["application/octet-stream"]);
        }

        [Fact]
        public async Task DocuShareFlexUploadTask_StoresTheMixinPropertyItNames_WithoutTheOneItDoesNot()
        {
            var data = BrowseAndDownloadTests.FlexData();
            using var stand_in = new StandInServer("DocuShareFlexServer", data);
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            server.HandIn(BrowseAndDownloadTests.FlexConnector);
            // The only custom field is region set to West. The builtin fields are replaced so the
            // upload creates a new document of type com.acme.Invoice named "Invoice 43" in
            // Folder-2.
            var task = NewTask("DocuShare.Flex", "UploadDocument",
                new[] { Setting("ServiceUrl", stand_in.Url + "/"), Setting("Username", "scanner"), Setting("Password", Convert.ToBase64String(Encoding.UTF8.GetBytes("scan")), SettingEditors.Password) },
                Array.Empty<Setting>(), "region", "West");
            task.BuiltinFields = Fields(false, "Upload Mode", "CreateNew", "Folder", "Folder-2", "Document Type", "com.acme.Invoice", "Name", "Invoice 43");

            var uploaded = await ReadWhile(server, await AddAndStart(server, task), "Waiting", "Running");

            Assert.Equal("Completed", (string)uploaded["statusCode"]);
            // The stub keeps its objects in objects.xml; the uploaded one is found by its handle,
            // which is the value of the task's first document reference.
            var stored = XElement.Load(Path.Combine(data, "objects.xml")).Elements().Single(x => (string)x.Attribute("handle") == (string)uploaded["documentReferences"][0]["value"]);
            // The type's data element must hold region alone, compared as one unformatted string.
            Assert.Equal("<com.acme.InvoiceData><region>West</region></com.acme.InvoiceData>", stored.Element("com.acme.InvoiceData").ToString(SaveOptions.DisableFormatting));
            Directory.Delete(data, true);
        }

        [Fact]
        public async Task RunningUploadTask_IsCancelled_AndDeleted_AndOneCancelledInTheQueueUploadsNothing()
        {
            // A DocuWare server that takes the connection and never answers, until it stops.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // when the task's server address is built.
            silent.Start();
            using var stand_in = new DocuWareStandIn();
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            server.HandIn(Path.Combine(AppContext.BaseDirectory, "DocuWare.dll"));

            var id = await AddAndStart(server, DocuWareTask($"http://127.0.0.1:{((IPEndPoint)silent.LocalEndpoint).Port}", "scan"));
            // Returns once the first task is no longer Waiting, which means the single worker has
            // taken it.
            await ReadWhile(server, id, "Waiting");
            // The one worker is busy, so this task waits in the queue when it is cancelled.
            var queued = await AddAndStart(server, DocuWareTask(stand_in.Url, "scan"));
            // The queued task is cancelled first, while the worker is still held by the unanswered
            // connection.
            var cancel_queued = await server.Client.PostAsync($"api/uploadTasks/{queued}/cancel", null);
            var cancel = await server.Client.PostAsync($"api/uploadTasks/{id}/cancel", null);
            // Stopping the listener closes the pending connection, so the running upload can end;
            // ReadWhile then waits for it to leave Running.
            silent.Stop();
            var cancelled = await ReadWhile(server, id, "Running");
            var queued_cancelled = await ReadWhile(server, queued, "Waiting", "Running");
            // A deleted task can still be read: it comes back with isDeleted set to true.
            var delete = await server.Client.DeleteAsync($"api/uploadTasks/{id}");
            var deleted = JObject.Parse(await server.Client.GetStringAsync($"api/uploadTasks/{id}"));

            Assert.Equal((HttpStatusCode.OK, HttpStatusCode.OK, HttpStatusCode.OK), (cancel_queued.StatusCode, cancel.StatusCode, delete.StatusCode));
            Assert.Equal(("Cancelled", true), ((string)cancelled["statusCode"], (bool)deleted["isDeleted"]));
            Assert.Equal("Cancelled", (string)queued_cancelled["statusCode"]);
            // The queued task was cancelled before its turn, so nothing reached the stub.
            Assert.Empty(stand_in.Documents);
        }

        [Fact]
        public void CustomFieldSet_KeepsTheFieldTypesAndArbitraryNameEntryItIsAddedWith()
        {
            // Built from empty collections, so no server or connector is involved.
            var custom_fields = new PriraTor.IntegrationServices.Connectors.Upload.CustomFields([], new([]));

            // The set is added with the Text and Number types, arbitrary field names allowed, and
            // values optional for the user.
            var field_set = custom_fields.AddFieldSet("Lines", new[] { "Text", "Number" }, true, PriraTor.Connectors.Sdk.Service.Actions.Upload.ValueRequiredTypes.UserOptional);

            Assert.Equal(new[] { "Text", "Number" }, field_set.AvailableFieldTypes);
            Assert.True(field_set.AllowArbitraryFieldNameEntry);
        }
    }
}
