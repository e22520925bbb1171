/*
 * Runs the Google Drive client connector's two document actions against the local Drive server
 * that GoogleDriveStandIn starts, and checks what that server stored. The constructor builds a
 * client connector from the assembly GoogleDriveStandIn copied and catalogued, opens one operation
 * context and fills the shared connection settings, including an access token the server accepts.
 * Both tests go through these same connection settings: one uploads with mapped fields and checks
 * the stored name, properties, content and returned id; the other outputs into a configured
 * folder. xUnit creates a new instance for each test, so each test gets its own server, folders
 * and connector, and Dispose tears them down. The collection attribute keeps these tests from
 * running in parallel, which matters because GOOGLE_DRIVE_URL is a process-wide environment
 * variable.
 */
namespace PriraTor.Tests.GoogleDrive
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Google Drive connector's client upload and job output ("Google Drive.dll", .NET Framework) as the desktop runs
    /// them: in the ConnectorHost, through the runtime's connector, against the Drive stand-in, signed in with the token
    /// the OAuth Sign-In setting keeps. No licence is installed, so the tests begin behind the manager's licence check.
    /// The other client jobs: GoogleDriveClientJobsTests (Framework).
    /// </summary>
    [Collection("Google Drive stand-in")]
    public sealed class GoogleDriveHostTests : IDisposable
    {
        /// <summary>
        /// The document text: it is written in Latin1 and read back in Latin1, so each character is
        /// one byte and the stored content can be compared with it as a string.
        /// </summary>
        private const string Pdf = "%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n";

        /// <summary>
        /// Field initialisers run before the constructor, so the server is listening and
        /// GOOGLE_DRIVE_URL is set before the connector is created.
        /// </summary>
        private readonly GoogleDriveStandIn _drive = new GoogleDriveStandIn();
        private readonly HostCallContext _context = new HostCallContext();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        /// <summary>
        /// Shared by both actions as their connection settings; ConnectionSettings fills it before
        /// the token is written into it.
        /// </summary>
        private readonly SettingCollection _connection = new SettingCollection();

        public GoogleDriveHostTests()
        {
            var services = new TestServices(IntegrationFolders.NoModules());
            // Single() throws unless the catalogued assembly declares exactly one client
            // connector.
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(_drive.Assembly, _drive.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            // The serialized token carries the one access token the server accepts, and its expiry
            // is an hour ahead so it counts as valid for the whole test.
            _connection["AuthorisationToken"].Value = TokenSerializer.Serialize(new Token { AccessToken = GoogleDriveStandIn.TOKEN, ExpiresAt = DateTime.UtcNow.AddHours(1) });
        }

        /// <summary>
        /// Returns the path of a new scan.pdf under a "job" folder of the test's root; the file
        /// name is what the job output turns into the Drive name "scan".
        /// </summary>
        private string Document()
        {
            var pdf = Path.Combine(_drive.NewFolder("job"), "scan.pdf");
            File.WriteAllText(pdf, Pdf, Encoding.Latin1);
            return pdf;
        }

        [Fact]
        public async Task Upload_StoresThePdfWithItsNameAndProperty_AndReturnsItsIdAsDocId()
        {
            // Declares the upload's settings first, because GetBuiltinUploadFields takes them
            // together with the connection.
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>("UploadDocument");
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            // The desktop maps the fields onto the action's built-in fields; the user's own become Drive properties.
            var definition = FieldSetDefinitionMapper.Map(new FieldSetDefinition());
            upload.GetBuiltinUploadFields(_context, _connection, settings, definition);
            static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };
            // With this input the assertions expect the empty Folder to leave the file in the
            // root, Name to become the file's name, and Customer to become its only property.
            var fields = new FieldSet { Name = "Root", Fields = new List<TargetField> { Field("Folder", ""), Field("Name", "Invoice 42"), Field("Customer", "Acme") }, FieldSets = new List<FieldSet>() };
            // Starts empty; the upload is expected to add DOCID to it.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());

            var result = await upload.UploadDocumentAsync(_context, _connection, settings, FieldSetMapper.Map(fields, definition), Document(), null, references, null, CancellationToken.None);

            Assert.Equal(ActionResult.Success, result);
            // Single() also asserts that exactly one file reached the root.
            var stored = _drive.Files(GoogleDriveStandIn.ROOT).Single();
            // One tuple comparison, so a failure shows name, properties and content together.
            Assert.Equal(("Invoice 42", "{\"Customer\":\"Acme\"}", Pdf), (stored.Name, stored.Properties, stored.Content));
            Assert.Equal(stored.Id, references["DOCID"].InternalValue);
        }

        [Fact]
        public void JobOutput_PutsThePdfInTheConfiguredFolder()
        {
            // Folder creates "Out" in the root and returns its Drive id.
            var folder = _drive.Folder("Out");
            var output = _operation.GetActionProviderById<IJobOutputDocument>("OutputDocument");
            var settings = new SettingCollection();
            output.SettingDefinitions(_context, settings);
            // The setting takes the folder's id, not its name.
            settings["OutputFolder"].Value = folder;

            Assert.Equal(ActionResult.Success, output.OutputDocument(_context, _connection, settings, Document(), DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()), null));

            // The expected name "scan" is the document's file name without its .pdf extension.
            Assert.Equal(("scan", Pdf), _drive.Files(folder).Select(x => (x.Name, x.Content)).Single());
        }

        /// <summary>
        /// The operation context and connector are released before the drive clears
        /// GOOGLE_DRIVE_URL, stops its server and deletes the folders that hold the connector's
        /// assembly.
        /// </summary>
        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
            _drive.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Each message the host returns goes through LogUserErrorMessage, so it is kept with
            /// the messages this context logged itself.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
