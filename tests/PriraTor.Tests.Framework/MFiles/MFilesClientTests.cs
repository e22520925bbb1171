/*
 * Each test starts the MFilesWebService server from the stubs folder as a separate dotnet process,
 * on a free loopback port and over its own data folder seeded with the sample store.json, and
 * Dispose kills it and deletes the folder. Action<T> repeats the host's setup: it registers and
 * loads the connector, signs in as scanner, and serves the given ListUser as IFormTools so that
 * list dialogs are answered without a window. The KFI test shows the real search form and works it
 * from a background thread.
 */
namespace PriraTor.Tests.Framework.MFiles
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using Contracts = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.Connectors.MFiles.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Tests.Framework.Aconex;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;
    using static PriraTor.Tests.Framework.InProcessConnectorHost;

    /// <summary>
    /// The M-Files client jobs that show dialogs: the upload's Class browse (the host's list form, FormTools, also through the
    /// ConnectorHost's services in this process) and the KFI browse's search form, called as a host calls them against the
    /// stand-in (stubs/MFilesWebService, its sample vault), signed in as scanner; the user answers the dialogs.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class MFilesClientTests : IDisposable
    {
        /// <summary>
        /// Each test gets a new folder, so stores written by earlier tests are never seen.
        /// </summary>
        private readonly string _data = TestPaths.NewFolder();
        private readonly Process _server;
        private readonly string _url;

        public MFilesClientTests()
        {
            // The server is pointed at _data below, so it works on this copy of the sample store.
            File.Copy(Path.Combine(TestPaths.Root, "stubs", "MFilesWebService", "sample", "store.json"), Path.Combine(_data, "store.json"));
            // Binding to port 0 lets the OS pick a free port, which is read and released so the
            // server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(TestPaths.Root, "stubs", "MFilesWebService", "bin", "Debug", "net10.0", "MFilesWebService.dll");
            // RedirectStandardOutput works only with UseShellExecute false, and it is needed so
            // the next line can read the server's output.
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{_data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line, which is taken as the sign that it is
            // listening before any test calls it.
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}";
        }

        /// <summary>The host's steps before an action runs: the connector loaded, the action registered as id with its settings; user answers the list form.</summary>
        private T Action<T>(string id, ListUser user, out ActionContext context, out SettingCollection connection, out SettingCollection settings) where T : IActionProvider
        {
            // Actions are registered before the connector is loaded, which is the host's order.
            var connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            // The provider resolves IFormTools to the ListUser, so the connector's list form goes
            // to the test's scripted user.
            context = new ActionContext(NullLogger.Instance, new ServiceCollection().AddSingleton<IFormTools>(user).BuildServiceProvider());
            connection = new SettingCollection();
            // Fills connection with the connector's setting definitions, and the next lines set
            // them by name.
            connector.SettingDefinitions(context, connection);
            connection["ServerUrl"].Value = _url;
            connection["Vault"].Value = "{6B1B2C3D-0000-4000-8000-00000000F11E}";
            connection["Username"].Value = "scanner";
            connection["Password"].Value = "scan";
            // Single throws unless exactly one registered action has this id.
            var action = registrar.Items.Single(x => x.Id == id).CreateInstance<T>();
            settings = new SettingCollection();
            // The action's own settings start from its definitions and keep their defaults.
            action.SettingDefinitions(context, settings);
            return action;
        }

        /// <summary>
        /// The Class browse reads the Object Type from the root fields, which is the first array,
        /// and the second field list is left empty.
        /// </summary>
        private ActionResult BrowseClass(ListUser user, string object_type, ref string value)
        {
            var upload = Action<IUploadDocument>("UploadDocument", user, out var context, out var connection, out var settings);
            var fields = new ClientFields(new[] { new TargetField("Object Type", object_type) }, new TargetField[0]);
            return upload.BrowseStaticFieldValue(context, connection, settings, fields, "Class", ref value);
        }

        [Fact]
        public void BrowseClass_OffersTheServersClassesOfTheObjectType_AndGivesTheChosenOne()
        {
            // The ListUser is built with the row it will pick and records in Offered what it was
            // shown.
            var user = new ListUser("2 - Invoice");
            string value = "";

            var result = BrowseClass(user, "0 - Document", ref value);

            Assert.Equal(ActionResult.Success, result);
            // The offered classes are those the server has for object type 0, in the server's
            // order.
            Assert.Equal(new[] { "0 - Unclassified document", "1 - Other document", "2 - Invoice" }, user.Offered);
            Assert.Equal("2 - Invoice", value);
        }

        [Fact]
        public void BrowseClass_InTheConnectorHost_ShowsItsListForm_AndGivesThePick()
        {
            // The handler is registered first because the host call below blocks while the form is
            // open. Index 2 is the third row, "2 - Invoice" in the order the first test checks.
            ChooseFromListFormTests.WhenShown(form =>
            {
                form.Controls.OfType<ListView>().Single().Items[2].Selected = true;
                ((Button)form.AcceptButton).PerformClick();
            });
            var host = InProcessConnectorHost.Create(typeof(Connector));

            // AcceptableDialogs set to User lets the host show the dialog. Without it, the list
            // form could not be shown.
            var result = host.BrowseStaticFieldValue(new Contracts.BrowseStaticFieldValueRequest
            {
                Context = new Contracts.RequestContext { AcceptableDialogs = DialogFilter.User },
                ConnectorId = "MFiles",
                ActionId = "UploadDocument",
                ConnectionSettings = new List<Contracts.ConnectorSettingValue> { Setting("ServerUrl", _url), Setting("Vault", "{6B1B2C3D-0000-4000-8000-00000000F11E}"),
                    Setting("Username", "scanner"), Setting("Password", "scan") },
                RootFieldSet = new Contracts.FieldSet { Name = "Root", Fields = new List<Contracts.TargetField> { new Contracts.TargetField { Name = "Object Type", Value = "0 - Document", SelectedType = "String" } } },
                FieldName = "Class",
                CurrentValue = ""
            }).Value;
            // The host fills the shared UI services once per process: emptied again for the other tests here.
            SharedUIServiceCollectionExtensions.SharedUIServices.Clear();

            Assert.Equal(Contracts.ActionResult.Success, result.ActionResult);
            Assert.Equal("2 - Invoice", result.NewValue);
        }

        [Fact]
        public void BrowseClass_WithAnObjectTypeNotInIdForm_OffersNothing()
        {
            var user = new ListUser("2 - Invoice");
            string value = "";

            // Here the object type is a bare name and not "id - name", so the browse fails before
            // any list is offered.
            Assert.Equal(ActionResult.Failed, BrowseClass(user, "Document", ref value));
            Assert.Empty(user.Offered);
        }

        [Fact]
        public void KfiBrowseDialog_SearchesTheValueList_AndGivesTheChosenItemsNameAndId()
        {
            // The ListUser answers nothing here, because this browse shows its own search form.
            var browse = Action<IKfiBrowse>("KfiBrowse", new ListUser(), out var context, out var connection, out var settings);
            settings["ObjectType"].Value = "101 - Customers";
            var (names, ids) = (new List<string>(), new List<string>());
            string title = null;
            var rows = new List<int>();
            // Polls every 100 ms with no time limit until a visible Search_Form has a handle.
            // IsBackground keeps the thread from holding the test process open.
            new Thread(() =>
            {
                Form form = null;
                while (form == null)
                {
                    Thread.Sleep(100);
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "Search_Form" && f.IsHandleCreated && f.Visible);
                }
                // Invoke runs the steps on the form's UI thread, where its controls must be
                // touched.
                form.Invoke(new Action(() =>
                {
                    var grid = form.Controls.OfType<DataGridView>().Single();
                    // Mono's DataGridView can throw while painting row headers, which closes the form under the test.
                    grid.RowHeadersVisible = false;
                    title = form.Text;
                    // The row count is read before and after the filter text is set: 2 rows, then
                    // 1 once "glob" leaves only Globex Corporation, which is why rows must be { 2,
                    // 1 }.
                    rows.Add(grid.RowCount);
                    form.Controls.OfType<TextBox>().Single().Text = "glob";
                    rows.Add(grid.RowCount);
                    grid.Rows[0].Selected = true;
                    form.AcceptButton.PerformClick();
                }));
            }) { IsBackground = true }.Start();

            // Blocks on the test thread until the search form closes.
            var result = browse.ShowBrowseDialog(context, connection, settings, names, ids);

            Assert.Equal(ActionResult.Ok, result);
            Assert.Equal("Search for Customers", title);
            Assert.Equal(new[] { 2, 1 }, rows);
            Assert.Equal(new[] { "Globex Corporation" }, names);
            Assert.Equal(new[] { "2" }, ids);
            // On accept the dialog saves its position into the action's settings.
            Assert.False(string.IsNullOrEmpty(settings["SearchFormPosition"].Value));
        }

        public void Dispose()
        {
            // The data folder is deleted only after the server is stopped.
            _server.Kill();
            _server.Dispose();
            Directory.Delete(_data, true);
        }
    }
}
