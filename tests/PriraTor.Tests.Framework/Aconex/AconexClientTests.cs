namespace PriraTor.Tests.Framework.Aconex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using Contracts = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.Connectors.Aconex.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;
    using static PriraTor.Tests.Framework.InProcessConnectorHost;

    /// <summary>
    /// The Aconex client connector (036, with 006's search form) as the ConnectorHost runs it: created, its actions
    /// registered, loaded, its connection settings defined and filled, each action made through the registrar and called with
    /// an ActionContext, against the Aconex stand-in. Its dialogs run with the other form tests.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class AconexClientTests : IDisposable
    {
        private readonly AconexStandIn _aconex = new AconexStandIn();

        public void Dispose() => _aconex.Dispose();

        /// <summary>The host's steps before an action runs; user answers the host's list forms.</summary>
        private (Connector Connector, ActionDescriptorRegistrar Actions, ActionContext Context, SettingCollection Connection) Host(IFormTools user = null, string url = null, string password = "scan")
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            var services = new ServiceCollection();
            connector.Load(new BasicContext(NullLogger.Instance), services);
            services.AddSingleton(user ?? new ListUser());
            var context = new ActionContext(NullLogger.Instance, new Services(services)) { ProgressItems = new Progress() };
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["ServiceBaseUrl"].Value = url ?? _aconex.Url;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = password;
            return (connector, actions, context, connection);
        }

        private static T Action<T>(ActionDescriptorRegistrar actions, IContext context, out SettingCollection settings) where T : IActionProvider
        {
            var action = actions.Items.Single(i => i.InterfaceType == typeof(T)).CreateInstance<T>();
            settings = new SettingCollection();
            action.SettingDefinitions(context, settings);
            return action;
        }

        /// <summary>An upload of a PDF made here into the Harbour Bridge project; the result and the job's references.</summary>
        private (ActionResult Result, References References, ActionContext Context, byte[] Pdf) Upload(string number, string revision, string auto_supersede = "")
        {
            var host = Host();
            var upload = Action<IUploadDocument>(host.Actions, host.Context, out var settings);
            var pdf = Path.Combine(_aconex.Folder, number + ".pdf");
            File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
            var fields = new ClientFields(
                new[] { new TargetField("Project ID", "1879048400"), new TargetField("Document Number", number), new TargetField("Document Type", "Report"),
                    new TargetField("Revision", revision), new TargetField("Auto Supersede Documents", auto_supersede, "Boolean") },
                new[] { new TargetField("Title", "Scour inspection " + revision) });
            var references = new References();
            var result = upload.UploadDocument(host.Context, host.Connection, settings, fields, pdf, null, references, null);
            return (result, references, host.Context, File.ReadAllBytes(pdf));
        }

        private XElement Current(string number) =>
            _aconex.Store.Elements("Document").Single(d => (string)d.Element("DocumentNumber") == number && (bool)d.Attribute("Current"));

        [Fact]
        public void Connector_RegistersItsActionsAndDefinesItsSettingsThroughTheSdk()
        {
            var host = Host();
            host.Connection["ProxyAddress"].Value = "http://proxy:3128";

            Assert.Equal(new[] { typeof(IKfiBrowse), typeof(IUploadDocument) }, host.Actions.Items.Select(i => i.InterfaceType));
            Assert.Equal(new[] { "ServiceBaseUrl", "Username", "Password", "ProxyAddress", "ProxyDomain", "ProxyUsername", "ProxyPassword" }, host.Connection.Select(s => s.Id));
            Assert.Equal(("scanner", "http://proxy:3128"), (host.Connection["username"].Value, host.Connection["ProxyAddress"].Value));
            Action<IUploadDocument>(host.Actions, host.Context, out var upload_settings);
            Assert.True(upload_settings["AttachFileToDocument"].Checked);
        }

        [Fact]
        public void Upload_RegistersThePdfWithItsFields_AndKeepsTheReturnedIdAsDocId()
        {
            var upload = Upload("HBU-RPT-0101", "A");

            Assert.Equal(ActionResult.Success, upload.Result);
            var stored = Current("HBU-RPT-0101");
            Assert.Equal((string)stored.Attribute("DocumentId"), upload.References["DOCID"].InternalValue);
            Assert.Equal(("A", "2", "Scour inspection A", "true"), ((string)stored.Element("Revision"), (string)stored.Element("DocumentTypeId"), (string)stored.Element("Title"), (string)stored.Element("HasFile")));
            Assert.Equal(upload.Pdf, File.ReadAllBytes(Path.Combine(_aconex.Folder, "files", (string)stored.Attribute("DocumentId"), "HBU-RPT-0101.pdf")));
        }

        [Fact]
        public void AutoSupersede_SupersedesTheCurrentRevisionWithAHigherOne_AndRefusesALowerOne()
        {
            var higher = Upload("HBU-DWG-0001", "C", "Yes");
            var lower = Upload("HBU-DWG-0001", "A", "Yes");

            Assert.Equal(ActionResult.Success, higher.Result);
            var superseded = _aconex.Store.Elements("Document").Single(d => (string)d.Attribute("DocumentId") == "271341877549070001");
            Assert.False((bool)superseded.Attribute("Current"));
            Assert.Equal(("C", higher.References["DOCID"].InternalValue), ((string)Current("HBU-DWG-0001").Element("Revision"), (string)Current("HBU-DWG-0001").Attribute("DocumentId")));
            Assert.Equal(ActionResult.Error, lower.Result);
            Assert.Equal("Cannot supersede existing document, current revision C is greater than upload revision A.", lower.Context.UserErrorMessages.Single());
        }

        [Fact]
        public void AutoSupersede_SupersedesANumberedRevisionWithAHigherNumber()
        {
            var ninth = Upload("HBU-DWG-0101", "9", "Yes");
            var tenth = Upload("HBU-DWG-0101", "10", "Yes");

            Assert.Equal((ActionResult.Success, ActionResult.Success), (ninth.Result, tenth.Result));
            Assert.Equal(("10", tenth.References["DOCID"].InternalValue), ((string)Current("HBU-DWG-0101").Element("Revision"), (string)Current("HBU-DWG-0101").Attribute("DocumentId")));
        }

        [Fact]
        public void KfiBrowse_ProjectsAndFieldLookup_ReturnTheChosenValuesJoined()
        {
            var host = Host(new ListUser("HBU", "CRT", "Civil", "Mechanical"));
            var browse = Action<IKfiBrowse>(host.Actions, host.Context, out var settings);
            settings["AllowMultiSelect"].Checked = true;
            var display = new List<string>();
            var hidden = new List<string>();

            settings["BrowseMode"].Value = "Projects";
            Assert.Equal(ActionResult.Success, browse.ShowBrowseDialog(host.Context, host.Connection, settings, display, hidden));
            Assert.Equal(("CRT || HBU", "1879048401 || 1879048400"), (display.Single(), hidden.Single()));

            settings["BrowseMode"].Value = "Field Lookup";
            settings["ProjectId"].Value = "1879048400";
            settings["FieldName"].Value = "Discipline";
            Assert.Equal(ActionResult.Success, browse.ShowBrowseDialog(host.Context, host.Connection, settings, display, hidden));
            Assert.Equal("Civil || Mechanical", display.Single());
        }

        /// <summary>Through the ConnectorHost's services, on a thread of the pool as its gRPC server calls them.</summary>
        [Fact]
        public void KfiBrowse_SearchDocuments_ReturnsTheDocumentsChosenInTheSearchForm()
        {
            Contracts.ShowBrowseDialogResult Browse(string project_id) => Task.Run(() => InProcessConnectorHost.Create(typeof(Connector)).ShowBrowseDialogAsync(new Contracts.ShowBrowseDialogRequest
            {
                Context = new Contracts.RequestContext { AcceptableDialogs = DialogFilter.User },
                ConnectorId = "Aconex",
                ActionId = "",
                ConnectionSettings = new List<Contracts.ConnectorSettingValue> { Setting("ServiceBaseUrl", _aconex.Url), Setting("Username", "scanner"), Setting("Password", "scan") },
                BrowseSettings = new List<Contracts.ConnectorSettingValue> { Setting("BrowseMode", "Search Documents"), Setting("ProjectId", project_id), Setting("AllowMultiSelect", "true") },
            }, default)).Result.Value;
            SearchAndChooseAll("HBU*");
            // As in the host's process: the tests' assembly keeps Windows Forms' context off its threads.
            WindowsFormsSynchronizationContext.AutoInstall = true;

            var chosen = Browse("1879048400");
            var without_project = Browse("");
            // The host fills the shared UI services once per process: emptied again for the other tests here.
            SharedUIServiceCollectionExtensions.SharedUIServices.Clear();
            WindowsFormsSynchronizationContext.AutoInstall = false;

            Assert.Equal(Contracts.ActionResult.Success, chosen.ActionResult);
            Assert.Equal(new[] { "271341877549070001", "271341877549070002" }, chosen.DisplayValues.Single().Split(new[] { " || " }, StringSplitOptions.None).OrderBy(id => id));
            Assert.Equal((Contracts.ActionResult.Error, "Project ID is required to browse field values"), (without_project.ActionResult, without_project.UserErrorMessages.Single()));
        }

        [Fact]
        public void ConnectionTest_SucceedsWithTheRightPasswordOnly_AndRefusesBlankOrHttpUrls()
        {
            (bool, string) Test(string url, string password) { var host = Host(url: url, password: password); return host.Connector.TestConnection(host.Context, host.Connection, CancellationToken.None).Result; }

            Assert.Equal((true, ""), Test(null, "scan"));
            Assert.Equal((false, "Login credentials are invalid"), Test(null, "wrong"));
            Assert.Equal((false, "Service URL must not be blank"), Test("", "scan"));
            Assert.Equal((false, "Service URL scheme http is not supported, it must be https"), Test(_aconex.Url.Replace("https", "http"), "scan"));
        }

        /// <summary>
        /// In the search form, as a user: enters the document number, searches, selects every result and clicks OK. The
        /// grid is hidden, so Mono's painting of it (which can throw and close the form) is not waited on: the user waits
        /// for the form to enable OK. Whatever goes wrong, the user cancels the form and ends, so that the test
        /// fails rather than waits or dies, and Dispose stops its stand-in.
        /// </summary>
        private static void SearchAndChooseAll(string number)
        {
            new Thread(() =>
            {
                Form form = null;
                try
                {
                    // Once its thread holds it (InvokeRequired), so that the user's clicks run there, as a user's do.
                    while (form == null)
                    {
                        Thread.Sleep(100);
                        form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DocumentSearch_Form" && f.IsHandleCreated && f.Visible && f.InvokeRequired);
                    }
                    T Control<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
                    var grid = Control<DataGridView>("Results_DataGridView");
                    form.Invoke(new Action(() =>
                    {
                        grid.Visible = false;
                        Control<TextBox>("DocumentNumber_TextBox").Text = number;
                        Control<Button>("Search_Button").PerformClick();
                    }));
                    // The form enables OK once the search's results are bound and the first is selected.
                    var ok = Control<Button>("OK_Button");
                    for (int wait = 0; wait < 300 && !(bool)form.Invoke(new Func<bool>(() => ok.Enabled)); wait++)
                        Thread.Sleep(100);
                    form.Invoke(new Action(() =>
                    {
                        grid.SelectAll();
                        ok.PerformClick();
                        // Without results OK does nothing, and the user cancels, so that the test fails rather than waits.
                        if (form.Visible)
                            form.Close();
                    }));
                }
                catch (Exception)
                {
                    // The user cancels a form left open; one already closed throws here, which ends the user too.
                    try { form?.Invoke(new Action(form.Close)); } catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
