namespace PriraTor.Tests.Framework.OneDrive
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Microsoft.OneDrive.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Import;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Integrations.Authentication.OAuth2;
    using PriraTor.Tests.Framework.Aconex;
    using Xunit;

    /// <summary>
    /// The OneDrive connector's routing output, job and routing imports and upload-mode browse, called as a host calls
    /// them, against the Graph stand-in. The runtime builds no client for these (only single import, output, KFI browse
    /// and upload run in the ConnectorHost, which gives no list forms), so the providers are called directly, signed in
    /// through the runtime's OAuth 2 handler with the token the application keeps for the connection's app.
    /// </summary>
    public sealed class OneDriveJobsTests : IDisposable
    {
        /// <summary>
        /// A minimal PDF, and a second content (Old) that differs from it, so an assertion can tell
        /// replaced content from the original.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        private static readonly byte[] Old = Encoding.ASCII.GetBytes("%PDF-1.4 old\n%%EOF\n");

        private readonly OneDriveStandIn _drive = new OneDriveStandIn();
        private readonly string _target = TestPaths.NewFolder();
        private readonly ListUser _user = new ListUser("Replace an existing Document");
        private readonly ActionContext _context;
        private readonly string _scans;

        public OneDriveJobsTests()
        {
            var tokens = new InMemoryOAuth2TokenManager();
            // The key joins the token endpoint, the client id, the grant type and the scopes; its
            // "app" has to match the ClientId set on the connection. A MaxValue expiry keeps the
            // token from ever counting as expired during a test.
            tokens.SetToken("https://login.microsoftonline.com/common/oauth2/v2.0/token|app|AuthorizationCode|Files.ReadWrite.All offline_access",
                new OAuthToken { AccessToken = OneDriveStandIn.TOKEN, ExpiresAt = DateTimeOffset.MaxValue });
            // Form calls go to the list user, and the sign-in handler supports no interactive
            // sign-in, so the stored token is the only way the action gets in.
            _context = new ActionContext(NullLogger.Instance, new ServiceCollection().AddSingleton<IFormTools>(_user)
                .AddSingleton<IOAuth2AuthenticationHandlerFactory>(new OAuth2AuthenticationHandlerFactory(new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()), tokens, new NotSupportedOAuth2SignInHandler()))
                .BuildServiceProvider());
            // Scans is made in the drive's root; its id is the folder most tests put files into
            // and read back from.
            _scans = _drive.Folder("Scans");
        }

        /// <summary>The action of that id and interface as a host makes it, with the connection of app "app" and the action's settings set.</summary>
        private (TAction Action, SettingCollection Connection, SettingCollection Settings) Action<TAction>(string action_id, params (string Id, string Value)[] values) where TAction : IActionProvider
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            // Registration fills the registrar before the lookup below, and Load runs with an
            // empty service collection, in the same order a host uses.
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var connection = new SettingCollection();
            connector.SettingDefinitions(_context, connection);
            // Must equal the client id inside the token key above, or the handler finds no token
            // for this connection.
            connection["ClientId"].Value = "app";
            // Single throws unless exactly one descriptor has both this id and this interface.
            var action = actions.Items.Single(a => a.Id == action_id && a.InterfaceType == typeof(TAction)).CreateInstance<TAction>();
            var settings = new SettingCollection();
            action.SettingDefinitions(_context, settings);
            foreach (var (id, value) in values)
                settings[id].Value = value;
            return (action, connection, settings);
        }

        /// <summary>Outputs scan.pdf through the routing output with these settings.</summary>
        private ActionResult Output(params (string, string)[] values)
        {
            // The same scan.pdf is written again on each call, so repeated outputs always send a
            // file of the same name.
            var pdf = Path.Combine(_target, "scan.pdf");
            File.WriteAllBytes(pdf, Pdf);
            var (action, connection, settings) = Action<IRoutingOutputDocument>("RoutingOutputDocument", values);
            return action.OutputDocument(_context, connection, settings, pdf, null, null);
        }

        /// <summary>Runs the import action into the target folder; the import interfaces declare no method, a host calls the provider's ImportDocumentsAsync.</summary>
        private ImportedDocumentsResult Import<TAction>(string action_id, params (string, string)[] values) where TAction : IActionProvider
        {
            var (action, connection, settings) = Action<TAction>(action_id, values);
            // The method is found by name through reflection and the task is waited on with
            // Result, so a failure inside the action reaches the test as an exception. The two
            // nulls fill parameters this helper leaves unset, and null for the import types leaves
            // them open, whereas the Outlook tests pass "*.pdf".
            return ((Task<ImportedDocumentsResult>)action.GetType().GetMethod("ImportDocumentsAsync").Invoke(action,
                new object[] { _context, connection, settings, null, null, _target, CancellationToken.None })).Result;
        }

        /// <summary>a.pdf and b.pdf in Scans; after the import a.pdf alone is in the target folder and b.pdf alone is left.</summary>
        private void AssertOneFileMoved(Func<ImportedDocumentsResult> import)
        {
            _drive.Put(_scans, "a.pdf", Pdf);
            _drive.Put(_scans, "b.pdf", Old);

            // With a limit of 1, a.pdf is the file expected to go, and b.pdf is expected to stay.
            Assert.Equal(ActionProviderResult.Accept, import().Result);

            Assert.Equal(new[] { "a.pdf" }, Directory.GetFiles(_target).Select(Path.GetFileName));
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_target, "a.pdf")));
            // Only b.pdf is left in Scans, so the downloaded file was deleted from the drive and
            // the other was left alone.
            Assert.Equal(new[] { "b.pdf" }, _drive.Items(_scans).Select(x => x.Name));
        }

        [Fact]
        public void RoutingOutput_CreateNew_PutsThePdfInTheOutputFolder_AndASecondBesideIt()
        {
            Assert.Equal(ActionResult.Success, Output(("OutputFolder", _scans + "|drive-1")));
            // The second output of the same name must not overwrite the first.
            Assert.Equal(ActionResult.Success, Output(("OutputFolder", _scans + "|drive-1")));

            var items = _drive.Items(_scans);
            // The name clash gives the new file "scan 1.pdf". Items sorts ordinally, and a space
            // (0x20) sorts before "." (0x2E), so "scan 1.pdf" comes first.
            Assert.Equal(new[] { "scan 1.pdf", "scan.pdf" }, items.Select(x => x.Name));
            Assert.All(items, x => Assert.Equal(Pdf, _drive.Content(x.Id)));
        }

        [Fact]
        public void RoutingOutput_Replace_ReplacesTheParentDocumentsContent()
        {
            var contract = _drive.Put(_scans, "contract.pdf", Old);

            // Parent Document takes the value in the "id|drive" form. OutputFolder points at the
            // root, which lets the assertions show that Replace ignores the folder.
            Assert.Equal(ActionResult.Success, Output(("Upload Mode", "Replace"), ("Parent Document", contract + "|drive-1"), ("OutputFolder", "root-1")));

            // The file keeps its name and id, and only its content changes.
            Assert.Equal(new[] { ("contract.pdf", contract) }, _drive.Items(_scans));
            Assert.Equal(Pdf, _drive.Content(contract));
            // The root still holds only Scans, so nothing new was created in the output folder.
            Assert.Equal(new[] { "Scans" }, _drive.Items("root-1").Select(x => x.Name));
        }

        [Fact]
        public void RoutingImport_WithLimit1AndDeleteOnDownload_MovesOneFileToTheTargetFolder()
        {
            AssertOneFileMoved(() => Import<IRoutingImportDocuments>("RoutingImportDocuments", ("ImportFolder", _scans), ("FileCountLimit", "1"), ("DeleteOnDownload", "true")));
        }

        [Fact]
        public void JobImport_WithLimit1AndDeleteOnImport_MovesOneFileToTheTargetFolder()
        {
            // Job import uses DeleteOnImport where routing import uses DeleteOnDownload, for the
            // same outcome.
            AssertOneFileMoved(() => Import<IJobImportDocuments>("ImportDocuments", ("ImportFolder", _scans), ("FileCountLimit", "1"), ("DeleteOnImport", "true")));
        }

        [Fact]
        public void RoutingImport_FromAFolderTheDriveDoesNotHave_FailsWithTheDownloadMessage()
        {
            _drive.Put(_scans, "a.pdf", Pdf);

            var result = Import<IRoutingImportDocuments>("RoutingImportDocuments", ("ImportFolder", "missing"));

            Assert.Equal((ActionProviderResult.Error, "The resource could not be found."), (result.Result, result.ErrorMessage));
            // The Graph error becomes the result's message, and the user sees a separate, general
            // download message.
            Assert.Equal(new[] { "Download of files from Microsoft OneDrive failed" }, _context.UserErrorMessages);
            Assert.Empty(Directory.GetFiles(_target));
        }

        [Fact]
        public void BrowseUploadMode_OffersTheModes_AndGivesThePickedModesName()
        {
            var (browse, connection, settings) = Action<IAsyncKfiBrowse>("BrowseUploadMode");
            // The list starts with the stored mode's id, and the browse overwrites it in place
            // with the picked one.
            var values = new List<string> { "CreateNew" };

            Assert.Equal(ActionResult.Success, browse.ShowBrowseDialogAsync(_context, connection, settings, values, new List<string>(), CancellationToken.None).Result);

            Assert.Equal(new[] { "Create a new Document", "Replace an existing Document" }, _user.Offered);
            // The dialog shows display names, but the value kept is the mode's id (Replace).
            Assert.Equal(new[] { "Replace" }, values);
        }

        public void Dispose()
        {
            _drive.Dispose();
            Directory.Delete(_target, true);
        }
    }
}
