namespace PriraTor.Tests.GoogleDrive
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Integrations.Connectors.Service.Extensions;
    using PriraTor.Tests.DocuWare;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;

    /// <summary>
    /// The Google Drive connector's service half through the runtime's service connector (053), loaded from the same
    /// .NET Framework file as its client half, against the Drive stand-in: each call carries the OAuth 2 token of the
    /// user's sign-in. No licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    [Collection("Google Drive stand-in")]
    public sealed class GoogleDriveServiceJobsTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own drive and sets the process-wide GOOGLE_DRIVE_URL to its own
        /// server, so tests sharing the variable must not overlap, which the shared collection
        /// ensures.
        /// </summary>
        private readonly GoogleDriveStandIn _drive = new GoogleDriveStandIn();
        private readonly IOperationContext _operation;
        private readonly Context _context;
        private readonly Settings _connection = new Settings();
        private readonly ClientAuthorisation _signedIn = new ClientAuthorisation
        {
            Type = InteractiveAuthorisationTypes.OAuth2,
            OAuth = new OAuth2ClientAuthorisation { AccessToken = GoogleDriveStandIn.TOKEN, ExpiresAt = DateTime.UtcNow.AddHours(1) }
        };

        public GoogleDriveServiceJobsTests()
        {
            var services = new TestServices(IntegrationFolders.NoModules());
            // The catalogue entry must list exactly one service connector, or Single throws.
            var connector = new Connector(_drive.Assembly, _drive.Assembly.ServiceConnectors.Single(), services.License, services, new ListLogger());
            _operation = connector.GetOperationContext();
            _context = new Context(connector.GetLogger(), connector.ServiceProvider);
            // Fills _connection from the connection's setting definitions; every action call below
            // passes this same object.
            _operation.ConnectionSettings(_context, _connection);
        }

        /// <summary>
        /// Looks up an action provider by its id and hands back a new Settings filled from that
        /// action's own definitions, so no call sees values left by another.
        /// </summary>
        private T Action<T>(string id, out Settings settings) where T : class, IActionProvider
        {
            var action = _operation.GetActionProviderById<T>(id);
            settings = new Settings();
            action.SettingDefinitions(_context, settings);
            return action;
        }

        [Fact]
        public async Task Browse_GoesFromTheRootToAFolderToItsFiles()
        {
            var folder = _drive.Folder("Invoices");
            var file = _drive.Put(folder, "inv.pdf", "INV");
            var browse = Action<IBrowse>("DocumentAndFolder", out var settings);

            // A null id asks for the root node, named My Drive; its id then lists the root's
            // children, and the only one is the Invoices folder.
            var root = await browse.GetNodeAsync(_context, _connection, _signedIn, settings, null, CancellationToken.None);
            var folders = await browse.GetChildrenAsync(_context, _connection, _signedIn, settings, root.Node.Id, CancellationToken.None);
            var files = await browse.GetChildrenAsync(_context, _connection, _signedIn, settings, folders.Children.Single().Id, CancellationToken.None);

            Assert.Equal((StatusCodes.Success, "My Drive"), (root.Status, root.Node.Name));
            Assert.Equal((folder, "Invoices", true), folders.Children.Select(n => (n.Id, n.Name, n.IsContainer)).Single());
            Assert.Equal((file, "inv.pdf", true), files.Children.Select(n => (n.Id, n.Name, n.CanSelect)).Single());
        }

        [Fact]
        public async Task Browse_ShowsTheSizeOfAFileOf2GBOrMore()
        {
            // "TIFF!" is 5 bytes, so the store records its size as "5", the text the replacement
            // below looks for.
            var file = _drive.Put(GoogleDriveStandIn.ROOT, "scan.tif", "TIFF!");
            // A second stand-in on the same drive, where the file's size says 3 GB.
            string store = Path.Combine(_drive.Data, "store.json");
            // 3221225472 is 3 × 1024³, above int.MaxValue (2147483647), so getting "3 GB" back
            // shows the size is carried beyond 32 bits.
            File.WriteAllText(store, File.ReadAllText(store).Replace("\"size\": \"5\"", "\"size\": \"3221225472\""));
            using var server = new StandInServer("GoogleDriveServer", _drive.Data, GoogleDriveStandIn.TOKEN);
            Environment.SetEnvironmentVariable("GOOGLE_DRIVE_URL", server.Url + "/");
            var browse = Action<IBrowse>("DocumentAndFolder", out var settings);

            var files = await browse.GetChildrenAsync(_context, _connection, _signedIn, settings, GoogleDriveStandIn.ROOT, CancellationToken.None);

            Assert.Equal((file, "3 GB"), files.Children.Select(n => (n.Id, n.Properties["Size"])).Single());
        }

        [Fact]
        public async Task Browse_OfAnIdTheDriveDoesNotHold_Fails()
        {
            var browse = Action<IBrowse>("DocumentAndFolder", out var settings);

            // An id the drive doesn't hold gives an Error status, with "Browse failed" as the
            // first error and no node, rather than an exception.
            var result = await browse.GetNodeAsync(_context, _connection, _signedIn, settings, "no-such-file", CancellationToken.None);

            Assert.Equal((StatusCodes.Error, "Browse failed"), (result.Status, result.Errors.First()));
            Assert.Null(result.Node);
        }

        [Fact]
        public async Task Download_ReturnsTheFilesContentAndName()
        {
            var file = _drive.Put(GoogleDriveStandIn.ROOT, "inv.pdf", "%PDF-1.4 INV");
            var download = Action<IDownload>("Document", out var settings);

            var result = await download.GetContentStreamAsync(_context, _connection, _signedIn, settings, file, CancellationToken.None);

            Assert.Equal((StatusCodes.Success, "inv.pdf"), (result.Status, result.FileName));
            using var reader = new StreamReader(result.ContentStream);
            Assert.Equal("%PDF-1.4 INV", reader.ReadToEnd());
        }

        [Fact]
        public async Task Upload_StoresTheDocumentInTheFolderField_AndReturnsItsIdAsDocId()
        {
            var folder = _drive.Folder("Invoices");
            var document = Path.Combine(_drive.NewFolder("job"), "scan.pdf");
            File.WriteAllText(document, "%PDF-1.4 invoice");
            var upload = Action<IUpload>("UploadDocument", out var settings);
            // Starts empty; the upload adds a DOCID reference holding the new file's id.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());

            // The stored file takes its name from the Name field, not from scan.pdf, and lands in
            // the folder given by the Folder field.
            var result = await upload.UploadDocumentAsync(_context, _connection, _signedIn, settings, new FieldSet(new Field("Folder", folder), new Field("Name", "Invoice 42")),
                document, null, references, CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            var stored = _drive.Files(folder).Single();
            Assert.Equal(("Invoice 42", "%PDF-1.4 invoice"), (stored.Name, stored.Content));
            Assert.Equal(stored.Id, references["DOCID"].InternalValue);
        }

        [Fact]
        public async Task CallWithoutSignIn_AsksForTheOAuthSignIn()
        {
            var browse = Action<IBrowse>("DocumentAndFolder", out var settings);

            // An empty ClientAuthorisation gives InvalidCredentials and the two messages asserted
            // below.
            var result = await browse.GetChildrenAsync(_context, _connection, new ClientAuthorisation(), settings, null, CancellationToken.None);

            Assert.Equal(StatusCodes.InvalidCredentials, result.Status);
            Assert.Equal(new[] { "Error logging on", "OAuth sign-in is required to perform this operation." }, result.Errors);
        }

        public void Dispose()
        {
            _operation.Dispose();
            _drive.Dispose();
        }
    }
}
