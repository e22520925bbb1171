/*
 * Calls the Google Drive connector's client actions directly, the way a host would, and checks
 * their results against the Drive that _drive serves. Each test instance loads the connector,
 * defines its connection settings and stores a serialized token that expires an hour later. The
 * Action helper registers the actions again, creates the one with the given id, and defines and
 * sets its settings. Tests share _context within an instance, setting RoutingMode or
 * RunningAsService on it before the call. They then check _context.UserErrorMessages, the files in
 * _job, and what _drive holds.
 */
namespace PriraTor.Tests.Framework.GoogleDrive
{
    using System;
    using System.IO;
    using System.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Google.Drive.Client;
    using PriraTor.Connectors.Google.Drive.Client.Actions;
    using PriraTor.Connectors.Google.Drive.Library;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Tests.Framework.Aconex;
    using Xunit;

    /// <summary>
    /// The Google Drive connector's client jobs the ConnectorHost does not carry, called as a host calls them, against the
    /// Drive stand-in, signed in by the token kept in the connection's OAuth Sign-In setting (upload and job output run
    /// through the ConnectorHost: GoogleDriveHostTests). The routing output and the bulk imports have no client in the
    /// runtime; the single import opens the WPF browse window first, so its download is called as the provider calls it
    /// with the document picked there.
    /// </summary>
    public sealed class GoogleDriveClientJobsTests : IDisposable
    {
        /// <summary>
        /// Disposed in Dispose, so each test instance starts and ends with its own Drive.
        /// </summary>
        private readonly GoogleDriveStandIn _drive = new GoogleDriveStandIn();
        /// <summary>
        /// A fresh folder for each test instance, so downloads and imports from other tests never
        /// show up in its listings.
        /// </summary>
        private readonly string _job = TestPaths.NewFolder();
        /// <summary>
        /// Shared by every call in a test. The user error messages the tests assert accumulate
        /// here, and the mode flags set on it affect later calls.
        /// </summary>
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance) { ProgressItems = new Progress() };
        private readonly Connector _connector = new Connector();
        private readonly SettingCollection _connection = new SettingCollection();

        public GoogleDriveClientJobsTests()
        {
            ((IConnector)_connector).Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            // The settings must be defined first, so that the next line can find
            // AuthorisationToken by id.
            _connector.SettingDefinitions(_context, _connection);
            // The expiry is an hour after construction, so the token counts as unexpired for the
            // whole test.
            _connection["AuthorisationToken"].Value = TokenSerializer.Serialize(new Token { AccessToken = GoogleDriveStandIn.TOKEN, ExpiresAt = DateTime.UtcNow.AddHours(1) });
        }

        /// <summary>The action of that id as a host makes it, with its settings set.</summary>
        private (TAction Action, SettingCollection Settings) Action<TAction>(string id, params (string Id, string Value)[] values) where TAction : IActionProvider
        {
            var actions = new ActionDescriptorRegistrar();
            _connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            // Single throws when no action, or more than one, has that id.
            var action = actions.Items.Single(a => a.Id == id).CreateInstance<TAction>();
            var settings = new SettingCollection();
            // Values are applied after the definitions, so each id passed in must name a setting
            // the action defines.
            action.SettingDefinitions(_context, settings);
            foreach (var (setting, value) in values)
                settings[setting].Value = value;
            return (action, settings);
        }

        private string Document(string name)
        {
            // A new folder per document lets one test create documents with the same name without
            // overwriting. The content is "%PDF-1.4 " followed by the name, so
            // Document("scan.pdf") writes "%PDF-1.4 scan.pdf", which the routing output test
            // compares.
            var path = Path.Combine(TestPaths.NewFolder(), name);
            File.WriteAllText(path, "%PDF-1.4 " + name);
            return path;
        }

        [Fact]
        public void UploadDocument_IntoAFileInsteadOfAFolder_FailsAndStoresNothing()
        {
            // The returned file id is given as the Folder field, so the upload targets a file
            // instead of a folder.
            var file = _drive.Put("root", "a.pdf", "A");
            var (upload, settings) = Action<IUploadDocument>("UploadDocument");
            var fields = new ClientFields(new[] { new TargetField("Folder", file), new TargetField("Name", "") }, new TargetField[0]);

            Assert.Equal(ActionResult.Failure, upload.UploadDocument(_context, _connection, settings, fields, Document("inv.pdf"), null, new References(), null));

            Assert.Equal("Upload folder id (" + file + ") is not valid", Assert.Single(_context.UserErrorMessages));
            Assert.Single(_drive.Files("root-0"));
        }

        /// <summary>What the single import does with the document picked in its browse window.</summary>
        private ClientResult<string> Download(string file_id)
        {
            // CreateClient returns the client through the out parameter, so its success is
            // asserted before the client is used.
            Assert.True(_connector.CreateClient(_context, _connection, out var client));
            // GetAwaiter().GetResult() rethrows a failing task's own exception rather than
            // wrapping it in an AggregateException.
            return client.DownloadFileAsync(file_id, _job, false).GetAwaiter().GetResult();
        }

        [Fact]
        public void JobImportDocument_DownloadsThePickedFileIntoTheJobFolder()
        {
            var file = _drive.Put(_drive.Folder("Scans"), "scan.pdf", "%PDF-1.4 scan");

            var result = Download(file);

            // The download is named after the Drive file's name and placed directly in the job
            // folder.
            Assert.Equal(Path.Combine(_job, "scan.pdf"), result.Value);
            Assert.Equal("%PDF-1.4 scan", File.ReadAllText(result.Value));
        }

        [Fact]
        public void JobImportDocument_OfAFileNamedOutsideTheJobFolder_IsRefused()
        {
            // The Drive name "../x.pdf" would resolve to the job folder's parent, which the
            // download must refuse.
            var file = _drive.Put("root", "../x.pdf", "X");

            var result = Download(file);

            Assert.Equal("Google Drive file name '../x.pdf' does not resolve to a path inside the output directory", result.ErrorMessage);
            // Checks the parent folder itself, so a write that escaped the job folder would fail
            // this test.
            Assert.False(File.Exists(Path.Combine(_job, "..", "x.pdf")));
        }

        /// <summary>A folder of three files, two of them scans.</summary>
        private string Scans()
        {
            var folder = _drive.Folder("Scans");
            _drive.Put(folder, "scan1.pdf", "S1");
            _drive.Put(folder, "scan2.pdf", "S2");
            _drive.Put(folder, "invoice.tif", "I");
            return folder;
        }

        // No host calls the multi-document imports through an SDK interface (IJobImportDocuments and
        // IRoutingImportDocuments declare no method): the registered provider's own ImportDocuments is called.

        [Fact]
        public void JobImportDocuments_BringsTheMatchingFilesIntoTheJobFolder()
        {
            var folder = Scans();
            var (import, settings) = Action<IJobImportDocuments>("ImportDocuments", ("ImportFolder", folder));

            // The patterns "scan1*" and "scan2*" select two of the three files. The out value is
            // discarded.
            Assert.Equal(ActionResult.Success, ((JobImportDocumentsProvider)import).ImportDocuments(_context, _connection, settings, new[] { "scan1*", "scan2*" }, new string[0], _job, out _, new References()));

            Assert.Equal(new[] { "scan1.pdf", "scan2.pdf" }, Directory.GetFiles(_job).Select(Path.GetFileName).OrderBy(n => n));
            // All three files remain, because this import has no delete setting.
            Assert.Equal(3, _drive.Files(folder).Count);
        }

        [Fact]
        public void RoutingImportDocuments_BringsTheMatchingFilesIntoTheTargetFolder_AndDeletesThemWhenAsked()
        {
            var folder = Scans();
            // DeleteOnDownload is set to "true", so the files imported are removed from the Drive
            // folder.
            var (import, settings) = Action<IRoutingImportDocuments>("RouteImportDocuments", ("ImportFolder", folder), ("DeleteOnDownload", "true"));
            _context.RoutingMode = true;

            Assert.Equal(ActionResult.Success, ((RoutingImportDocumentsProvider)import).ImportDocuments(_context, _connection, settings, new[] { "*.pdf" }, new string[0], _job, out _, new References()));

            Assert.Equal(new[] { "scan1.pdf", "scan2.pdf" }, Directory.GetFiles(_job).Select(Path.GetFileName).OrderBy(n => n));
            // "*.pdf" matched both scans, and deleting them leaves only the .tif.
            Assert.Equal("invoice.tif", (string)Assert.Single(_drive.Files(folder))["name"]);
        }

        [Fact]
        public void RoutingOutputDocument_PutsTheDocumentInTheOutputFolder_UnderItsNameWithoutExtension()
        {
            var folder = _drive.Folder("Out");
            _context.RoutingMode = true;
            var (output, settings) = Action<IRoutingOutputDocument>("RouteOutputDocument", ("OutputFolder", folder));

            Assert.Equal(ActionResult.Success, output.OutputDocument(_context, _connection, settings, Document("scan.pdf"), new References(), null));

            var stored = Assert.Single(_drive.Files(folder));
            // The stored name drops ".pdf", and the content equals exactly what Document wrote.
            Assert.Equal(("scan", "%PDF-1.4 scan.pdf"), ((string)stored["name"], _drive.Content((string)stored["id"])));
        }

        [Fact]
        public void BackgroundServiceWithoutAToken_FailsWithTheSignInMessage()
        {
            // An empty token with RunningAsService set means the action cannot sign in
            // interactively. The result is therefore Error rather than Failure, and the message is
            // prefixed "CreateClient Ex: ".
            _connection["AuthorisationToken"].Value = "";
            _context.RunningAsService = true;
            var (output, settings) = Action<IJobOutputDocument>("OutputDocument", ("OutputFolder", "root"));

            Assert.Equal(ActionResult.Error, output.OutputDocument(_context, _connection, settings, Document("scan.pdf"), new References(), null));

            Assert.Equal("CreateClient Ex: No authorisation token found. OAuth Sign-In must be performed in the connection settings panel before this connector can be used in a background service.",
                Assert.Single(_context.UserErrorMessages));
        }

        public void Dispose()
        {
            _drive.Dispose();
        }
    }
}
