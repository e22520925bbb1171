namespace PriraTor.Tests.Framework.Dropbox
{
    using System;
    using System.IO;
    using System.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Dropbox.Client;
    using PriraTor.Connectors.Dropbox.Client.Actions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.OAuth;
    using Xunit;

    /// <summary>
    /// The Dropbox connector's client jobs as the ConnectorHost runs them, against the Dropbox stand-in, signed in by a
    /// token the stand-in issued and stored in the Authorisation Token setting.
    /// </summary>
    [Collection("Dropbox stand-in")]
    public sealed class DropboxClientJobsTests : IDisposable
    {
        private readonly DropboxStandIn _dropbox = new DropboxStandIn();
        /// <summary>
        /// Holds the local documents to upload or output, and is the target folder for imports.
        /// </summary>
        private readonly string _folder = TestPaths.NewFolder();

        /// <summary>The connector loaded, its connection signed in with token, and the action registered as id with its settings.</summary>
        private T Action<T>(string id, Token token, out ActionContext context, out SettingCollection connection, out SettingCollection settings) where T : IActionProvider
        {
            IConnector connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            context = new ActionContext(NullLogger.Instance) { ProgressItems = new ProgressItems() };
            connection = new SettingCollection();
            // The connector defines its connection settings first; the two assignments after it
            // then overwrite their values.
            connector.SettingDefinitions(context, connection);
            connection["AuthorisationType"].Value = "Authorization Code";
            // A null token is stored as an empty string, which stands for never having signed in;
            // the background-service test uses this.
            connection["AuthorisationToken"].Value = token == null ? "" : TokenSerializer.Serialize(token);
            // Exactly one registered descriptor must have this id, or Single throws.
            var action = registrar.Items.Single(item => item.Id == id).CreateInstance<T>();
            settings = new SettingCollection();
            action.SettingDefinitions(context, settings);
            return action;
        }

        private string Document(string name)
        {
            var path = Path.Combine(_folder, name);
            // The content starts with a PDF header and includes the name, so each stored file can
            // be told apart by its text.
            File.WriteAllText(path, "%PDF-1.4 " + name);
            return path;
        }

        [Fact]
        public void UploadDocument_StoresThePdfInTheFolderField_AndReturnsItsIdAsDocId()
        {
            // The Folder field carries the folder's Dropbox id, not its path.
            var folder = _dropbox.Files().CreateFolderV2Async("/Invoices").Result.Metadata;
            var upload = Action<IUploadDocument>("UploadDocument", _dropbox.SignIn(), out var context, out var connection, out var settings);
            var references = new DocumentReferences();

            // The file is stored under the local file's name (inv-42.pdf), not under the Name
            // field.
            var result = upload.UploadDocument(context, connection, settings, new UploadFieldSet(("Folder", folder.Id), ("Name", "Invoice 42")), Document("inv-42.pdf"), null, references, null);

            Assert.Equal(ActionResult.Ok, result);
            var stored = _dropbox.Files().GetMetadataAsync("/Invoices/inv-42.pdf").Result;
            Assert.Equal("%PDF-1.4 inv-42.pdf", _dropbox.Text("/Invoices/inv-42.pdf"));
            // The DOCID reference must receive the stored file's Dropbox id.
            Assert.Equal(((global::Dropbox.Api.Files.FileMetadata)stored).Id, references["DOCID"].InternalValue);
        }

        [Fact]
        public void JobOutputDocument_LandsInTheOutputFolder_BesideAFileOfTheSameName()
        {
            var folder = _dropbox.Files().CreateFolderV2Async("/Out").Result.Metadata;
            // A file with the same name already exists. The new output is saved as "scan (1).pdf"
            // and the earlier file keeps its content.
            _dropbox.Put("/Out/scan.pdf", "earlier");
            var output = Action<IJobOutputDocument>("OutputDocument", _dropbox.SignIn(), out var context, out var connection, out var settings);
            settings["OutputFolder"].Value = folder.Id;

            Assert.Equal(ActionResult.Ok, output.OutputDocument(context, connection, settings, Document("scan.pdf"), new DocumentReferences(), null));

            Assert.Equal(new[] { "scan (1).pdf", "scan.pdf" }, _dropbox.Names("/Out"));
            Assert.Equal("%PDF-1.4 scan.pdf", _dropbox.Text("/Out/scan (1).pdf"));
        }

        [Fact]
        public void RoutingOutputDocument_LandsInTheOutputFolder()
        {
            var folder = _dropbox.Files().CreateFolderV2Async("/Routed").Result.Metadata;
            var output = Action<IRoutingOutputDocument>("RouteOutputDocument", _dropbox.SignIn(), out var context, out var connection, out var settings);
            // The routing action runs with the context in routing mode, as a routing host would
            // set it.
            context.RoutingMode = true;
            settings["OutputFolder"].Value = folder.Id;

            Assert.Equal(ActionResult.Ok, output.OutputDocument(context, connection, settings, Document("scan.pdf"), new DocumentReferences(), null));

            Assert.Equal("%PDF-1.4 scan.pdf", _dropbox.Text("/Routed/scan.pdf"));
        }

        /// <summary>
        /// Puts three files in /Scans and returns the folder's id. Only two of them match *.pdf or
        /// *.tif.
        /// </summary>
        private string PutScans()
        {
            _dropbox.Put("/Scans/a.pdf", "A");
            _dropbox.Put("/Scans/b.tif", "B");
            _dropbox.Put("/Scans/notes.txt", "N");
            return ((global::Dropbox.Api.Files.FolderMetadata)_dropbox.Files().GetMetadataAsync("/Scans").Result).Id;
        }

        // No host calls the multi-document imports through an SDK interface (IJobImportDocuments and
        // IRoutingImportDocuments declare no method): the registered provider's own ImportDocuments is called.

        [Fact]
        public void JobImportDocuments_BringsTheFolderFilesThatMatchIntoTheJobFolder_AndDeletesThemWhenAsked()
        {
            var folder_id = PutScans();
            var import = (JobImportDocumentsProvider)Action<IJobImportDocuments>("ImportDocuments", _dropbox.SignIn(), out var context, out var connection, out var settings);
            settings["ImportFolder"].Value = folder_id;
            settings["DeleteOnImport"].Value = "true";

            // The first pattern list limits which files are imported. notes.txt matches neither,
            // so it is not brought in and stays in the folder after the deletion.
            var result = import.ImportDocuments(context, connection, settings, new[] { "*.pdf", "*.tif" }, new string[0], _folder, out _, new DocumentReferences());

            Assert.Equal(ActionResult.Ok, result);
            Assert.Equal(new[] { "a.pdf", "b.tif" }, Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("A", File.ReadAllText(Path.Combine(_folder, "a.pdf")));
            Assert.Equal(new[] { "notes.txt" }, _dropbox.Names("/Scans"));
        }

        [Fact]
        public void RoutingImportDocuments_BringsTheFolderFilesIntoTheJobFolder_AndDeletesThoseMatchingTheDeleteList()
        {
            var folder_id = PutScans();
            var import = (RoutingImportDocumentsProvider)Action<IRoutingImportDocuments>("RouteImportDocuments", _dropbox.SignIn(), out var context, out var connection, out var settings);
            context.RoutingMode = true;
            settings["ImportFolder"].Value = folder_id;

            // With an empty first list, all three files are imported. The second list names the
            // files to delete afterwards, here only the .txt.
            var result = import.ImportDocuments(context, connection, settings, new string[0], new[] { "*.txt" }, _folder, out _, new DocumentReferences());

            Assert.Equal(ActionResult.Ok, result);
            Assert.Equal(new[] { "a.pdf", "b.tif", "notes.txt" }, Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "a.pdf", "b.tif" }, _dropbox.Names("/Scans"));
        }

        [Fact]
        public void ImportDocuments_TakesNoMoreFilesThanTheLimit()
        {
            var folder_id = PutScans();
            var import = (JobImportDocumentsProvider)Action<IJobImportDocuments>("ImportDocuments", _dropbox.SignIn(), out var context, out var connection, out var settings);
            settings["ImportFolder"].Value = folder_id;
            // The limit is 2 of the three files; which two are taken is not checked.
            settings["FileCountLimit"].Value = "2";

            Assert.Equal(ActionResult.Ok, import.ImportDocuments(context, connection, settings, new string[0], new string[0], _folder, out _, new DocumentReferences()));

            Assert.Equal(2, Directory.GetFiles(_folder).Length);
        }

        [Fact]
        public void RefusedAccessToken_IsRefreshed_AndTheNewTokenIsStoredInTheSetting()
        {
            var token = _dropbox.SignIn();
            token.AccessToken = "sl.revoked";
            var output = Action<IJobOutputDocument>("OutputDocument", token, out var context, out var connection, out var settings);

            Assert.Equal(ActionResult.Ok, output.OutputDocument(context, connection, settings, Document("scan.pdf"), new DocumentReferences(), null));

            var stored = TokenSerializer.Deserialize(connection["AuthorisationToken"].Value);
            Assert.NotEqual("sl.revoked", stored.AccessToken);
            Assert.Equal(token.RefreshToken, stored.RefreshToken);
            // With no OutputFolder set, the file lands in the root folder, listed here as "".
            Assert.Equal(new[] { "scan.pdf" }, _dropbox.Names(""));
        }

        [Fact]
        public void BackgroundServiceWithoutAToken_FailsWithTheSignInMessage()
        {
            var output = Action<IJobOutputDocument>("OutputDocument", null, out var context, out var connection, out var settings);
            // As a service, the action cannot ask for sign-in, so an empty token makes it fail
            // with one user error message.
            context.RunningAsService = true;

            Assert.Equal(ActionResult.Error, output.OutputDocument(context, connection, settings, Document("scan.pdf"), new DocumentReferences(), null));

            Assert.Equal("CreateClient Ex: No authorisation token found. OAuth Sign-In must be performed in the connection settings panel before this connector can be used in a background service.",
                Assert.Single(context.UserErrorMessages));
        }

        public void Dispose()
        {
            _dropbox.Dispose();
        }
    }
}
