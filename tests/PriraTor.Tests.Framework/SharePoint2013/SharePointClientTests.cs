/*
 * Tests the person-column browse against a site server run as a child process on a free port. The
 * server is seeded over HTTP with one site, a library with a user column, two users and a group.
 * The client connector is then created by reflection and prepared as the host would prepare it.
 * The browse opens a modal member search form, so the test first starts a background thread that
 * waits for that form, drives its controls and closes it. The browse then returns what was chosen.
 * The class belongs to the forms collection, so it does not run in parallel with other tests that
 * show forms.
 */
namespace PriraTor.Tests.Framework.SharePoint2013
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The SharePoint 2013 client connector's person-column KFI browse, which the ConnectorHost can't carry (it opens
    /// MemberSearch_Form): created and called as the host does, under Mono and xvfb, against the site stand-in
    /// (stubs/SharePointSite) holding users scanner and Ann Archer, the group Accounts and the library Documents with
    /// the person column Owner.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class SharePointClientTests : IDisposable
    {
        /// <summary>
        /// The same column id goes into the seed and into the ColumnLookup setting, which is how
        /// the browse finds the column.
        /// </summary>
        private static readonly Guid OwnerColumn = new Guid("9b3a4c5d-6e7f-4a8b-9c0d-1e2f3a4b5c6d");

        private readonly Process _server;
        private readonly string _url;

        public SharePointClientTests()
        {
            // Walks up from the test binaries to the folder holding the solution file, so the
            // server path resolves wherever the tests build; if no such folder exists, Parent
            // becomes null and the loop throws.
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = Path.Combine(root.FullName, "stubs", "SharePointSite", "bin", "Debug", "net10.0", "SharePointSite.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port}") { RedirectStandardOutput = true, UseShellExecute = false });
            // Blocks until the server writes its first line, which serves as the ready signal
            // before seeding.
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}";
            // The login name is written as four backslashes: C# reduces them to two in the JSON
            // text, and JSON reduces those to one in the seeded value.
            var seed = "{\"User\":\"scanner\",\"Password\":\"scan\",\"Webs\":[{\"Title\":\"Team Site\",\"Url\":\"\",\"Lists\":[{\"Title\":\"Documents\",\"RootFolder\":\"Shared Documents\","
                + "\"Fields\":[{\"Id\":\"" + OwnerColumn + "\",\"Name\":\"Owner\",\"Title\":\"Owner\",\"Type\":\"User\"}]}]}],"
                + "\"Users\":[{\"Id\":7,\"LoginName\":\"i:0#.w|corp\\\\scanner\",\"Title\":\"Scan User\"},{\"Id\":8,\"LoginName\":\"i:0#.w|corp\\\\ann\",\"Title\":\"Ann Archer\"}],"
                + "\"Groups\":[{\"Id\":3,\"Title\":\"Accounts\"}]}";
            using (var http = new HttpClient())
                Assert.True(http.PostAsync(_url + "/_site/seed", new StringContent(seed)).Result.IsSuccessStatusCode);
        }

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }

        /// <summary>The host's steps before an action runs: the client connector created, registered, loaded, connected.</summary>
        private (IKfiBrowse Browse, ActionContext Context, SettingCollection Connection, SettingCollection Settings) KfiBrowse()
        {
            // The connector type is looked up by name in the library's assembly; passing true
            // allows a non-public constructor.
            var connector = (IConnector)Activator.CreateInstance(typeof(Connectors.SharePoint2013.Library.SharePointClient).Assembly
                .GetType("PriraTor.Connectors.SharePoint2013.Client.Connector"), true);
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            var services = new ServiceCollection();
            connector.Load(new BasicContext(NullLogger.Instance), services);
            // The provider is built from the services the connector registered in Load, so Load
            // must run first.
            var context = new ActionContext(NullLogger.Instance, services.BuildServiceProvider());
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["Site"].Value = _url + "/";
            connection["Username"].Value = "scanner";
            connection["Password"].Value = "scan";
            var browse = actions.Items.Single(i => i.Id == "KfiBrowse").CreateInstance<IKfiBrowse>();
            var settings = new SettingCollection();
            browse.SettingDefinitions(context, settings);
            // Four parts separated by ":::": the list URL, the root folder, the column name and
            // the column id seeded above.
            settings["ColumnLookup"].Value = $"{_url}/Shared Documents:::Shared Documents:::Owner:::{OwnerColumn}";
            return (browse, context, connection, settings);
        }

        [Fact]
        public void KfiBrowse_OfAPersonColumn_ReturnsTheMemberChosenInMemberSearchForm()
        {
            var (browse, context, connection, settings) = KfiBrowse();
            var (display, hidden) = (new List<string>(), new List<string>());
            // Started before the browse because ShowBrowseDialog blocks until the form closes.
            SearchAndChooseFirst("archer");

            Assert.Equal(ActionResult.Success, browse.GetKfiFieldType(context, connection, settings, out var field_type));
            Assert.Equal(KfiFieldTypes.Browse, field_type);
            Assert.Equal(ActionResult.Success, browse.ShowBrowseDialog(context, connection, settings, display, hidden));
            Assert.Equal(new[] { "Ann Archer" }, display);
            // The hidden value joins the seeded user id 8 and the user's title with ";#".
            Assert.Equal(new[] { "8;#Ann Archer" }, hidden);
        }

        /// <summary>In MemberSearch_Form, as a user: types the text, clicks Find, selects the first member and clicks OK.</summary>
        private static void SearchAndChooseFirst(string text)
        {
            // Polls every 100 ms for a visible form with a handle, matched by type name because
            // the form's type is not referenced here.
            new Thread(() =>
            {
                Form form = null;
                while (form == null)
                {
                    Thread.Sleep(100);
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MemberSearch_Form" && f.IsHandleCreated && f.Visible);
                }
                // Find searches nested controls too; Single throws if the name is missing or used
                // more than once.
                T Control<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
                // Invoke runs the clicks on the UI thread that owns the form's controls.
                form.Invoke(new Action(() =>
                {
                    Control<TextBox>("Search_TextBox").Text = text;
                    Control<Button>("Find_Button").PerformClick();
                    var results = Control<ListView>("Results_ListView");
                    // With no results the form is closed anyway, so the browse returns and the
                    // assertions fail, instead of the dialog waiting forever.
                    if (results.Items.Count == 0)
                    {
                        form.Close();
                        return;
                    }
                    results.Items[0].Selected = true;
                    Control<Button>("OK_Button").PerformClick();
                }));
            }) { IsBackground = true }.Start();
        }
    }
}
