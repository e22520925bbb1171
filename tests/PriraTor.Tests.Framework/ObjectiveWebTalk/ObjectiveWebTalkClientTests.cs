namespace PriraTor.Tests.Framework.ObjectiveWebTalk
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.ObjectiveWebTalk.Client;
    using PriraTor.Connectors.ObjectiveWebTalk.Client.Actions;
    using PriraTor.Connectors.ObjectiveWebTalk.Library.Converters;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Import;
    using PriraTor.Tests.Framework.Aconex;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;
    using Inspect = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Inspect;

    /// <summary>
    /// The WebTalk client connector (075) called as a host calls it: created, its actions registered, loaded, its connection
    /// settings filled, the action made through the registrar and called with an ActionContext, against the WebTalk stand-in.
    /// Bulk import is a job import of many documents (IJobImportDocuments), which the ConnectorHost does not carry out of process.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class ObjectiveWebTalkClientTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own server
        /// and its own copy of the store.
        /// </summary>
        private readonly ObjectiveWebTalkStandIn _webtalk = new ObjectiveWebTalkStandIn();

        public void Dispose() => _webtalk.Dispose();

        /// <summary>The host's steps before an action runs; the connection signs in as user_name.</summary>
        private (ActionDescriptorRegistrar Actions, ActionContext Context, SettingCollection Connection) Host(string user_name)
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            var services = new ServiceCollection();
            connector.Load(new BasicContext(NullLogger.Instance), services);
            // The context gets the service collection that Load filled, and a Progress for the
            // job's progress items.
            var context = new ActionContext(NullLogger.Instance, new Services(services)) { ProgressItems = new Progress() };
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["ServerUrl"].Value = _webtalk.Url;
            connection["AuthenticationType"].Value = "Basic";
            connection["Username"].Value = user_name;
            connection["Password"].Value = "scan";
            return (actions, context, connection);
        }

        /// <summary>The bulk import as a host makes it, with these import settings; the connection signs in as user_name.</summary>
        private (BulkImportDocuments Import, ActionContext Context, SettingCollection Connection, SettingCollection Settings) BulkImport(string user_name, params string[] values)
        {
            var (actions, context, connection) = Host(user_name);
            // No host calls the multi-document imports through an SDK interface: the job is the registered provider's own method.
            var import = (BulkImportDocuments)actions.Items.First(i => i.InterfaceType == typeof(IJobImportDocuments)).CreateInstance<IJobImportDocuments>();
            var settings = new SettingCollection();
            import.SettingDefinitions(context, settings);
            // Values alternate name and value: ("ConsecutiveErrorLimit", "1") sets that setting to
            // 1.
            for (int i = 0; i < values.Length; i += 2)
                settings[values[i]].Value = values[i + 1];
            return (import, context, connection, settings);
        }

        [Fact]
        public void BulkImport_ImportsEachMatchWithItsMetadata_AndWritesTheOnSuccessFieldsBack()
        {
            // Matches are objects whose fA5 is exactly New. The end of the test expects A100's fA5
            // to read Imported afterwards and A101's to read Done.
            var job = BulkImport("scanner", "MetadataQuery", "fA5 \"is exactly\" New", "SearchVariables", "[]", "UpdateCatalogueField", "cA1:fA5:Imported");
            var target = TestPaths.NewFolder();

            // Result blocks until the async job has finished.
            var result = job.Import.ImportDocumentsAsync(job.Context, job.Connection, job.Settings, null, null, target).Result;

            Assert.True(result.Result == ActionProviderResult.Accept, result.ErrorMessage);
            // Exactly one PDF is expected in the target folder, with an XML file of the same name
            // beside it.
            var pdf = Directory.GetFiles(target, "*.pdf").Single();
            Assert.Equal(File.ReadAllBytes(Path.Combine(_webtalk.Folder, "content", "A100")), File.ReadAllBytes(pdf));
            Assert.Contains("Acme invoice 100", XElement.Load(Path.ChangeExtension(pdf, ".xml")).ToString());
            Assert.Equal(("Imported", "Done"), (_webtalk.Field("A100", "fA5"), _webtalk.Field("A101", "fA5")));
        }

        [Fact]
        public void BulkImport_StoppedByTheConsecutiveErrorLimit_IsAnError()
        {
            var job = BulkImport("scanner", "MetadataQuery", "fA5 \"is exactly\" New", "SearchVariables", "[]", "ConsecutiveErrorLimit", "1");

            // The target is a subfolder named missing that is never created, so the import has
            // nowhere to write, and the limit of 1 ends the job on that failure.
            var result = job.Import.ImportDocumentsAsync(job.Context, job.Connection, job.Settings, null, null, Path.Combine(TestPaths.NewFolder(), "missing")).Result;

            Assert.Equal(ActionProviderResult.Error, result.Result);
        }

        [Fact]
        public void JobImport_DownloadsTheDocumentPickedInTheSearchForm_WithItsMetadataBeside()
        {
            var host = Host("scanner");
            var import = host.Actions.Items.Single(i => i.InterfaceType == typeof(IJobImportDocument)).CreateInstance<IJobImportDocument>();
            var settings = new SettingCollection();
            import.SettingDefinitions(host.Context, settings);
            // FormUser waits for the search form on its own thread, so it is started before
            // ImportDocument opens the form on this one.
            SearchAndPickFirst("Invoice 100");

            // The downloaded file's path comes back in path; its XML metadata is read from the
            // same name with .xml.
            var result = import.ImportDocument(host.Context, host.Connection, settings, new string[0], new string[0], TestPaths.NewFolder(), out var path, new References());

            // On failure, the user messages are joined into the assertion message.
            Assert.True(result == ActionResult.Success, string.Join(" ", host.Context.UserErrorMessages));
            Assert.Equal(File.ReadAllBytes(Path.Combine(_webtalk.Folder, "content", "A100")), File.ReadAllBytes(path));
            Assert.Contains("Acme invoice 100", XElement.Load(Path.ChangeExtension(path, ".xml")).ToString());
        }

        [Fact]
        public void BulkImport_BasicWithoutUserNameUnattended_FailsWithoutPrompting()
        {
            // A blank user name under Basic authentication leaves no credentials, and the
            // unattended job must fail with the message below instead of showing a prompt.
            var job = BulkImport("", "MetadataQuery", "fA5 \"is exactly\" New", "SearchVariables", "[]");

            var result = job.Import.ImportDocumentsAsync(job.Context, job.Connection, job.Settings, null, null, TestPaths.NewFolder()).Result;

            Assert.Equal((ActionProviderResult.Error, "Cannot prompt for credentials in the current context"), (result.Result, result.ErrorMessage));
        }

        [Fact]
        public void InspectedDocumentOverTwoGigabytes_KeepsItsFileSize()
        {
            // numBytesFile is 3000000000, which is above int.MaxValue (2147483647), so the size
            // only survives if the converter carries it as a long.
            var document = new Inspect.ObjectType
            {
                attributes = new[] { new Inspect.ObjectTypeAttribute { name = "numBytesFile", value = 3000000000L } },
                behaviours = new Inspect.ObjectTypeBehaviours { idObject = "A100", versions = new Inspect.ObjectTypeBehavioursVersions { latestDraftId = "A100" } }
            };

            Assert.Equal(3000000000L, ObjectTypeConverter.ConvertToObjectInfo(document).Version.FileSize);
        }

        /// <summary>In the search form, as a user: enters the text, searches, picks the first result and clicks OK.</summary>
        private static void SearchAndPickFirst(string text) => FormUser.WhenShown("Search_Form", _ => true, form =>
        {
            // Each control is found with Single, so the form must hold exactly one text box, one
            // list view, and one button of each caption used here.
            form.Controls.OfType<TextBox>().Single().Text = text;
            form.Controls.OfType<Button>().Single(b => b.Text == "Search").PerformClick();
            // Items[0] needs the search for this text to return at least one row; that row is
            // expected to be A100.
            form.Controls.OfType<ListView>().Single().Items[0].Selected = true;
            form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        });
    }
}
