namespace PriraTor.Tests.Framework.Pop3
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using Pop3Connector.Actions;
    using Pop3Connector.Client;
    using Pop3Connector.Client.Actions;
    using Pop3Connector.Forms;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;

    /// <summary>
    /// The POP3 connector's imports against the POP3 stand-in, called as a host calls them: IJobImportDocuments and
    /// IRoutingImportDocuments declare no method (and the runtime carries neither to the ConnectorHost), so the
    /// registered provider's own ImportDocuments is called. No Chilkat unlock code is installed: each test unlocks the
    /// stand-in itself.
    /// </summary>
    public sealed class Pop3ImportTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// server and mailbox, and emails deleted by one test are still there for the next.
        /// </summary>
        private readonly Pop3StandIn _server = new Pop3StandIn();
        private readonly string _target = TestPaths.NewFolder();

        public Pop3ImportTests()
        {
            // A static flag set for every test; the not-unlocked test clears it again before
            // building its action.
            Chilkat.MailMan.Unlocked = true;
        }

        /// <summary>The connector loaded, its connection set to the stand-in, and the action of that kind with its settings.</summary>
        private T Action<T>(string password, out ActionContext context, out SettingCollection connection, out SettingCollection settings) where T : IActionProvider
        {
            IConnector connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            // Registration fills the registrar with action descriptors; the action is later
            // created from the one whose interface is T.
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            context = new ActionContext(NullLogger.Instance) { ProgressItems = new Progress() };
            connection = new SettingCollection();
            // The connection settings exist only after SettingDefinitions has filled the
            // collection, so they must be defined before they are set by name.
            connector.SettingDefinitions(context, connection);
            connection["Server"].Value = "127.0.0.1";
            connection["Port"].Value = _server.Port.ToString();
            connection["Username"].Value = "scanner";
            connection["Password"].Value = password;
            // Single throws unless exactly one registered descriptor declares T as its interface.
            var action = registrar.Items.Single(item => item.InterfaceType == typeof(T)).CreateInstance<T>();
            settings = new SettingCollection();
            action.SettingDefinitions(context, settings);
            settings["DownloadAttachmentsFilter"].Value = "All";
            // Defaults a test may override: every attachment is imported and named from the
            // subject and the attachment's base name, for example "Invoice 42 - invoice-42.pdf".
            settings["EmailDocumentBaseName"].Value = "<<Email:Subject>> - <<Attachment:Base>>";
            return action;
        }

        /// <summary>
        /// Sorted names, so the assertions compare against a fixed order.
        /// </summary>
        private string[] Targets => Directory.GetFiles(_target).Select(Path.GetFileName).OrderBy(n => n).ToArray();

        /// <summary>
        /// The routing import with an empty second list and null for the last argument; path
        /// receives the file the import returns.
        /// </summary>
        private ActionResult Route(RoutingImportDocumentsProvider import, ActionContext context, SettingCollection connection, SettingCollection settings, string[] types, out string path) =>
            import.ImportDocuments(context, connection, settings, types, new string[0], _target, out path, null);

        [Fact]
        public void RoutingImport_SavesEachEmailAsEmlWithItsIndex_ReturnsTheFirst_AndDeletesThemOnTheServer()
        {
            var import = (RoutingImportDocumentsProvider)Action<IRoutingImportDocuments>("secret", out var context, out var connection, out var settings);
            settings["CreateEmailIndexFile"].Checked = true;
            settings["CreateEmlFileFromEmail"].Checked = true;
            // The base name is the subject alone, so each email gives Subject.eml and its
            // Subject.xml index.
            settings["EmailDocumentBaseName"].Value = "<<Email:Subject>>";

            Assert.Equal(ActionResult.OK, Route(import, context, connection, settings, new string[0], out var path));

            Assert.Equal(new[] { "Invoice 42.eml", "Invoice 42.xml", "Lunch.eml", "Lunch.xml" }, Targets);
            // The first email in mailbox order is the invoice, so its .eml is the path returned.
            Assert.Equal(Path.Combine(_target, "Invoice 42.eml"), path);
            Assert.Contains("X-Unsent: 0", File.ReadAllText(path));
            Assert.Contains("filename=\"invoice-42.pdf\"", File.ReadAllText(path));
            var index = XElement.Load(Path.Combine(_target, "Invoice 42.xml"));
            Assert.Equal(new[] { "Invoice 42", "accounts@example.com", "2026-12-07T09:30:00Z" },
                new[] { index.Element("subject").Value, index.Element("from").Element("address").Value, index.Element("sent").Element("utc").Value });
            // A routing import removes every email it imported from the server.
            Assert.Empty(_server.Mails);
        }

        [Fact]
        public void IndexOfAnHtmlEmail_HoldsItsBodyAsXml_WithoutTheTagsToRemove()
        {
            var import = (RoutingImportDocumentsProvider)Action<IRoutingImportDocuments>("secret", out var context, out var connection, out var settings);
            settings["CreateEmailIndexFile"].Checked = true;
            settings["CreateEmlFileFromEmail"].Checked = true;
            settings["ConvertHtmlBodyToXml"].Checked = true;
            // A semicolon-separated list; the note's body holds one br and one img, and both are
            // gone from the expected body.
            settings["HtmlTagsToRemove"].Value = "img;br";
            settings["EmailDocumentBaseName"].Value = "<<Email:Subject>>";

            Route(import, context, connection, settings, new string[0], out _);

            var body = XElement.Load(Path.Combine(_target, "Lunch.xml")).Element("body");
            Assert.Equal("<html><body><p>Lunch at <b>noon</b></p></body></html>", body.Element("html").ToString(SaveOptions.DisableFormatting));
        }

        [Fact]
        public void ImportTypesOnly_FilteringEmails_ImportsOnlyTheEmailWithAPdf_AsItsAttachment()
        {
            var import = (RoutingImportDocumentsProvider)Action<IRoutingImportDocuments>("secret", out var context, out var connection, out var settings);
            // With "Import Types Only" and the type *.pdf, the invoice's PDF matches, while the
            // note has no attachment and is filtered out.
            settings["DownloadAttachmentsFilter"].Value = "Import Types Only";
            settings["FilterEmailsByAttachments"].Checked = true;

            Assert.Equal(ActionResult.OK, Route(import, context, connection, settings, new[] { "*.pdf" }, out var path));

            Assert.Equal(new[] { "Invoice 42 - invoice-42.pdf" }, Targets);
            Assert.Equal("%PDF-1.4 invoice", File.ReadAllText(path));
            // Only the imported invoice is deleted; the filtered note stays on the server.
            Assert.Equal(new[] { "2-note.eml" }, _server.Mails);
        }

        [Fact]
        public void WrongPassword_FailsWithTheServersRefusal_AndImportsNothing()
        {
            var import = (RoutingImportDocumentsProvider)Action<IRoutingImportDocuments>("wrong", out var context, out var connection, out var settings);

            Assert.Equal(ActionResult.Error, Route(import, context, connection, settings, new string[0], out var path));

            Assert.StartsWith("Unable to connect to POP3 server - ", context.UserErrorMessages.Single());
            Assert.Contains("invalid user name or password", context.UserErrorMessages.Single());
            // On failure, path comes back empty rather than null.
            Assert.Equal("", path);
            Assert.Empty(Targets);
            // Both emails stay on the server when the login fails.
            Assert.Equal(2, _server.Mails.Length);
        }

        [Fact]
        public void NotUnlocked_FailsAsChilkatDoes_AndImportsNothing()
        {
            // Cleared before the action is built, undoing what the constructor set.
            Chilkat.MailMan.Unlocked = false;
            var import = (RoutingImportDocumentsProvider)Action<IRoutingImportDocuments>("secret", out var context, out var connection, out var settings);

            Assert.Equal(ActionResult.Error, Route(import, context, connection, settings, new string[0], out _));

            Assert.Equal("Unable to connect to POP3 server - Component not unlocked: UnlockComponent must succeed before the mail calls", context.UserErrorMessages.Single());
            Assert.Empty(Targets);
            Assert.Equal(2, _server.Mails.Length);
        }

        [Fact]
        public void JobImport_WithSelection_ListsBothEmails_AndImportsTheOneChosen_KeepingTheFormLayout()
        {
            var import = (JobImportDocumentsProvider)Action<IJobImportDocuments>("secret", out var context, out var connection, out var settings);
            settings["SelectEmailsToImport"].Checked = true;
            var listed = new List<string>();
            // The job import shows its selection form modally on this thread, so a background
            // thread answers it; after 30 seconds it stops looking.
            new Thread(() =>
            {
                for (var deadline = DateTime.Now.AddSeconds(30); DateTime.Now < deadline; Thread.Sleep(100))
                {
                    var form = Application.OpenForms.OfType<SelectEmails_Form>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        continue;
                    form.Invoke(new Action(() =>
                    {
                        // The email list is reached by position: it is the first control in the
                        // left panel of the form's first control, a split container.
                        var emails = (ListView)((SplitContainer)form.Controls[0]).Panel1.Controls[0];
                        listed.AddRange(emails.Items.Cast<ListViewItem>().Select(item => item.Text));
                        // Only the invoice is chosen before accepting, so the note is neither
                        // imported nor deleted.
                        emails.Items.Cast<ListViewItem>().First(item => item.Text == "Invoice 42").Selected = true;
                        ((Button)form.AcceptButton).PerformClick();
                    }));
                    return;
                }
            }) { IsBackground = true }.Start();

            Assert.Equal(ActionResult.OK, import.ImportDocuments(context, connection, settings, new string[0], new string[0], _target, out var path, null));

            Assert.Equal(new[] { "Invoice 42", "Lunch" }, listed);
            Assert.Equal(new[] { "Invoice 42 - invoice-42.pdf" }, Targets);
            Assert.Equal(new[] { "2-note.eml" }, _server.Mails);
            // Closing the form stores its column widths in this setting as a comma-separated list,
            // five of them here.
            Assert.Equal(5, settings["SelectEmailsColumnWidths"].Value.Split(',').Length);
        }

        public void Dispose()
        {
            _server.Dispose();
        }
    }
}
