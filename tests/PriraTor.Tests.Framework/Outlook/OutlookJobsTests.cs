namespace PriraTor.Tests.Framework.Outlook
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Microsoft.Office365.Outlook.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Import;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Integrations.Authentication.OAuth2;
    using PriraTor.Tests.Framework.Aconex;
    using Xunit;

    /// <summary>
    /// The Office 365 Outlook connector's job and routing email imports and its email redirect, called as a host calls
    /// them, against the Graph mail stand-in. They are bulk imports, which the ConnectorHost does not carry (it runs only
    /// single import, output, KFI browse and upload), so the providers are called directly, signed in through the
    /// runtime's OAuth 2 handler with the token the application keeps for the connection's app.
    /// </summary>
    public sealed class OutlookJobsTests : IDisposable
    {
        /// <summary>
        /// A minimal PDF for attachments the import should take, and a text file for attachments it
        /// should skip.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        private static readonly byte[] Text = Encoding.ASCII.GetBytes("notes");

        private readonly OutlookStandIn _mail = new OutlookStandIn();
        /// <summary>
        /// This instance is the one given to the OAuth handler factory, so a later SignIn changes
        /// the token the handler finds.
        /// </summary>
        private readonly InMemoryOAuth2TokenManager _tokens = new InMemoryOAuth2TokenManager();
        private readonly ListUser _user = new ListUser("Scans");
        private readonly string _target = TestPaths.NewFolder();
        private readonly ActionContext _context;
        private readonly string _scans;
        private readonly string _done;

        public OutlookJobsTests()
        {
            SignIn(OutlookStandIn.TOKEN);
            _context = new ActionContext(NullLogger.Instance, new ServiceCollection().AddSingleton<IFormTools>(_user)
                .AddSingleton<IOAuth2AuthenticationHandlerFactory>(new OAuth2AuthenticationHandlerFactory(new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()), _tokens, new NotSupportedOAuth2SignInHandler()))
                .BuildServiceProvider()) { ProgressItems = new Progress() };
            _scans = _mail.Folder("Scans");
            _done = _mail.Folder("Done");
        }

        /// <summary>The application holds this access token for the connection's app (authorization code, delegated mail scopes).</summary>
        private void SignIn(string access_token)
        {
            // The key carries the mail scopes in this exact order; it differs from the OneDrive
            // key only in its scope part.
            _tokens.SetToken("https://login.microsoftonline.com/common/oauth2/v2.0/token|app|AuthorizationCode|offline_access Mail.ReadWrite Mail.ReadWrite.Shared",
                new OAuthToken { AccessToken = access_token, ExpiresAt = DateTimeOffset.MaxValue });
        }

        /// <summary>
        /// Runs the import action of that id and interface as a host makes it (connection of app "app", the action's
        /// settings set) into the target folder for files of the job's import types; the import interfaces declare no
        /// method, a host calls the provider's ImportDocumentsAsync.
        /// </summary>
        private ImportedDocumentsResult Import<TAction>(string action_id, params (string Id, string Value)[] values) where TAction : IActionProvider
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var connection = new SettingCollection();
            connector.SettingDefinitions(_context, connection);
            // This has to match the "app" in the token key, or no token is found for the
            // connection.
            connection["ClientId"].Value = "app";
            var action = actions.Items.Single(a => a.Id == action_id && a.InterfaceType == typeof(TAction)).CreateInstance<TAction>();
            var settings = new SettingCollection();
            action.SettingDefinitions(_context, settings);
            foreach (var (id, value) in values)
                settings[id].Value = value;
            // "*.pdf" is the job's list of import types, so only PDF attachments count as
            // documents. The two nulls fill parameters left unset here.
            return ((Task<ImportedDocumentsResult>)action.GetType().GetMethod("ImportDocumentsAsync").Invoke(action,
                new object[] { _context, connection, settings, new[] { "*.pdf" }, null, _target, CancellationToken.None })).Result;
        }

        /// <summary>
        /// Directory order isn't fixed, so the names are sorted ordinally before they are compared.
        /// </summary>
        private string[] Downloaded() => Directory.GetFiles(_target).Select(Path.GetFileName).OrderBy(x => x, StringComparer.Ordinal).ToArray();

        /// <summary>Scans holds an invoice with a PDF (and a text file) and an email without attachments.</summary>
        private void TwoEmails()
        {
            // An email with one attachment that matches the import type and one that doesn't,
            // beside an email with no attachments at all.
            _mail.Email(_scans, "Invoice 7", ("invoice.pdf", Pdf), ("notes.txt", Text));
            _mail.Email(_scans, "Hello");
        }

        [Fact]
        public void RoutingImport_DownloadsThePdfWithItsIndex_AndMovesBothEmails()
        {
            TwoEmails();

            // Folder settings take the form "url-encoded path|id": "Inbox%2FScans" is the path
            // Inbox/Scans, followed by the folder's id.
            var result = Import<IRoutingImportDocuments>("RoutingImportDocuments", ("SourceMailboxFolder", "Inbox%2FScans|" + _scans),
                ("MoveToMailboxFolder", "Inbox%2FDone|" + _done), ("CreateEmailIndexFile", "true"));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            // The index file is named after the PDF it describes, and notes.txt is left out
            // because it isn't a *.pdf.
            Assert.Equal(new[] { "invoice.pdf", "invoice.xml" }, Downloaded());
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_target, "invoice.pdf")));
            Assert.Contains("<subject>Invoice 7</subject>", File.ReadAllText(Path.Combine(_target, "invoice.xml")));
            Assert.Empty(_mail.Subjects(_scans));
            // Hello has no attachments but is still moved, so every email the import processed
            // leaves the source folder.
            Assert.Equal(new[] { "Hello", "Invoice 7" }, _mail.Subjects(_done));
        }

        [Fact]
        public void RoutingImport_IntoTheFolderPathSubfolder_PutsTheFilesBelowTheTargetFolder()
        {
            TwoEmails();

            // Here the folders are given as bare ids, without the path part.
            var result = Import<IRoutingImportDocuments>("RoutingImportDocuments", ("SourceMailboxFolder", _scans), ("MoveToMailboxFolder", _done),
                ("FilesystemSubfolder", "Mail\\<<Mailbox:FolderPath>>"));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            // Even from a bare id, <<Mailbox:FolderPath>> expands to Inbox\Scans, so the file
            // lands in target\Mail\Inbox\Scans.
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_target, "Mail", "Inbox", "Scans", "invoice.pdf")));
        }

        [Fact]
        public void RoutingImport_AsEml_WritesTheEmailWithItsImportTypeAttachments()
        {
            TwoEmails();

            // The filter uses the brace form, and it selects the email by its exact subject.
            var result = Import<IRoutingImportDocuments>("RoutingImportDocuments", ("SourceMailboxFolder", _scans), ("MoveToMailboxFolder", _done),
                ("FilterExpression", "{subject} eq {Invoice 7}"), ("CreateEmlFileFromEmail", "true"));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            // The .eml file is named after the subject, and no separate attachment files are
            // written beside it.
            Assert.Equal(new[] { "Invoice 7.eml" }, Downloaded());
            var eml = MimeKit.MimeMessage.Load(Path.Combine(_target, "Invoice 7.eml"));
            Assert.Equal(("Invoice 7", "accounts@supplier.example"), (eml.Subject, eml.From.Mailboxes.Single().Address));
            // Only the attachment matching the import type goes into the .eml; notes.txt is
            // dropped.
            Assert.Equal(new[] { "invoice.pdf" }, eml.Attachments.Select(x => x.ContentDisposition.FileName));
        }

        [Fact]
        public void RoutingImport_WithAFilterExpression_TakesOnlyTheMatchingEmail()
        {
            TwoEmails();

            // This filter is written in another syntax; a lower-case 'invoice' still matches
            // "Invoice 7" and does not match Hello.
            var result = Import<IRoutingImportDocuments>("RoutingImportDocuments", ("SourceMailboxFolder", _scans), ("MoveToMailboxFolder", _done),
                ("FilterExpression", "Subject contains 'invoice'"));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            Assert.Equal(new[] { "Invoice 7" }, _mail.Subjects(_done));
            Assert.Equal(new[] { "Hello" }, _mail.Subjects(_scans));
        }

        [Fact]
        public void RoutingImport_OfEmailsWithAttachments_SkipsThoseWithoutAnImportType_OverSeveralPages()
        {
            // i runs from 10 to 21, which makes 12 emails whose only attachment is a text file.
            for (var i = 10; i < 22; i++)
                _mail.Email(_scans, "Notes " + i, ("notes.txt", Text));
            _mail.Email(_scans, "Invoice 7", ("invoice.pdf", Pdf));

            var result = Import<IRoutingImportDocuments>("RoutingImportDocuments", ("SourceMailboxFolder", _scans), ("MoveToMailboxFolder", _done),
                ("SearchResultFilter", "Emails with attachments"));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            Assert.Equal(new[] { "invoice.pdf" }, Downloaded());
            Assert.Equal(new[] { "Invoice 7" }, _mail.Subjects(_done));
            // The 12 text-only emails stay in Scans, and only the email with a PDF is moved.
            Assert.Equal(12, _mail.Subjects(_scans).Count);
        }

        [Fact]
        public void RoutingImport_WithATokenGraphRefuses_IsUnauthorised_AndDownloadsNothing()
        {
            TwoEmails();
            SignIn("expired");

            var result = Import<IRoutingImportDocuments>("RoutingImportDocuments", ("SourceMailboxFolder", _scans), ("MoveToMailboxFolder", _done));

            Assert.Equal(ActionProviderResult.Unauthorised, result.Result);
            Assert.Empty(Downloaded());
            // Both emails stay in Scans, so nothing is moved once Graph refuses the token.
            Assert.Equal(new[] { "Hello", "Invoice 7" }, _mail.Subjects(_scans));
        }

        [Fact]
        public void JobImport_WithoutSelectingEmails_DownloadsUpToTheLimit_AndDeletesWithoutAMoveToFolder()
        {
            _mail.Email(_scans, "Invoice 7", ("invoice.pdf", Pdf));
            _mail.Email(_scans, "Invoice 8", ("invoice.pdf", Pdf));

            // With no MoveToMailboxFolder set, the import removes what it took, and with a limit
            // of 1 only the first email is taken.
            var result = Import<IJobImportDocuments>("ImportDocuments", ("SourceMailboxFolder", _scans), ("DownloadCountLimit", "1"));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            Assert.Equal(new[] { "invoice.pdf" }, Downloaded());
            // The removed email ends up in the well-known deleteditems folder.
            Assert.Equal(new[] { "Invoice 7" }, _mail.Subjects("deleteditems"));
            Assert.Equal(new[] { "Invoice 8" }, _mail.Subjects(_scans));
        }

        [Fact]
        public void JobImport_PromptingForASubfolder_DownloadsFromThePickedOne()
        {
            TwoEmails();

            // "inbox" is the well-known folder name. The prompt offers its subfolders, and the
            // list user picks Scans.
            var result = Import<IJobImportDocuments>("ImportDocuments", ("SourceMailboxFolder", "inbox"), ("PromptForSubfolder", "true"), ("MoveToMailboxFolder", _done));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            // The order of the offered names isn't fixed, so the test sorts them before comparing.
            Assert.Equal(new[] { "Done", "Scans" }, _user.Offered.OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(new[] { "invoice.pdf" }, Downloaded());
            Assert.Equal(new[] { "Hello", "Invoice 7" }, _mail.Subjects(_done));
        }

        [Fact]
        public void MoveEmails_WithAttachmentsMatchingTheFilter_MovesOnlyThoseEmails()
        {
            TwoEmails();
            _mail.Email(_scans, "Notes", ("notes.txt", Text));

            // MoveEmails is registered as a job import action, but with RedirectMode it only moves
            // emails and downloads nothing.
            var result = Import<IJobImportDocuments>("MoveEmails", ("SourceMailboxFolder", _scans), ("MoveToMailboxFolder", _done),
                ("RedirectMode", "Emails with attachments"), ("IncludeAttachmentsFilter", "*.pdf"));

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            Assert.Equal(new[] { "Invoice 7" }, _mail.Subjects(_done));
            // Hello has no attachment and Notes has only a text file, so neither passes the *.pdf
            // filter.
            Assert.Equal(new[] { "Hello", "Notes" }, _mail.Subjects(_scans));
            Assert.Empty(Downloaded());
        }

        [Fact]
        public void MoveEmails_ToTheSourceFolder_FailsAndMovesNothing()
        {
            TwoEmails();

            // The source is given as a bare id and the destination in the path|id form, yet the
            // two are still found to be the same folder.
            var result = Import<IRoutingImportDocuments>("RoutingMoveEmails", ("SourceMailboxFolder", _scans), ("MoveToMailboxFolder", "Inbox%2FScans|" + _scans));

            Assert.Equal((ActionProviderResult.Error, "Cannot redirect emails to same mailbox folder"), (result.Result, result.ErrorMessage));
            // The check fails before any move, so both emails stay where they were.
            Assert.Equal(new[] { "Hello", "Invoice 7" }, _mail.Subjects(_scans));
        }

        public void Dispose()
        {
            _mail.Dispose();
            Directory.Delete(_target, true);
        }
    }
}
