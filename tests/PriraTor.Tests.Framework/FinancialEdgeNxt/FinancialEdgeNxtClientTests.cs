namespace PriraTor.Tests.Framework.FinancialEdgeNxt
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    using PriraTor.Connectors.FinancialEdgeNxt.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;
    using static PriraTor.Tests.Framework.InProcessConnectorHost;
    using Contracts = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

    /// <summary>
    /// The Financial Edge NXT client connector's vendor browse through the ConnectorHost's services in this process,
    /// against the SKY API stand-in (its sample with a second Acme vendor), signed in with a token the stand-in issued: the
    /// user searches, adds a vendor in the search form and chooses it.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class FinancialEdgeNxtClientTests : IDisposable
    {
        private readonly string _data = TestPaths.NewFolder();
        private readonly Process _server;
        private readonly string _url;

        public FinancialEdgeNxtClientTests()
        {
            var stub = Path.Combine(TestPaths.Root, "stubs", "FinancialEdgeNxtServer");
            File.WriteAllText(Path.Combine(_data, "store.json"), File.ReadAllText(Path.Combine(stub, "sample", "store.json")).Replace("\"vendors\": [",
                "\"vendors\": [ { \"vendor_id\": 32, \"vendor_name\": \"Acme Paper\", \"ui_defined_id\": \"ACMEP\", \"customer_number\": \"C-78\", \"balance_due\": 0 },"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(stub, "bin", "Debug", "net10.0", "FinancialEdgeNxtServer.dll")}\" {port} \"{_data}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}/";
            Environment.SetEnvironmentVariable("FINANCIALEDGENXT_SERVER_URL", _url);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FINANCIALEDGENXT_SERVER_URL", null);
            _server.Kill();
            _server.WaitForExit();
        }

        /// <summary>What the sign-in window does: opens the authorization page, takes the redirect and gets its token.</summary>
        private string Token()
        {
            var client = new OAuthClient { ClientId = "app", ClientSecret = "secret", RedirectUri = new Uri("http://localhost:5000/") };
            var flow = AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, new AuthorizationServer(new Uri(_url + "oauth2/authorization"), new Uri(_url + "oauth2/token")));
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            using (var answer = http.GetAsync(flow.GetAuthorizationUri(client, "state")).Result)
                return TokenSerializer.Serialize(flow.GetTokenAsync(client, answer.Headers.Location).Result);
        }

        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static T Find<T>(Form form, string text = null) where T : Control => All(form).OfType<T>().First(c => text == null || c.Text == text);

        /// <summary>The text each row's cells show.</summary>
        private static string[] Rows(Form form) =>
            Find<DataGridView>(form).Rows.Cast<DataGridViewRow>().Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();

        /// <summary>
        /// The user searches "Acme" and presses Add; in Add Vendor saves without a name, then with one; back in the search
        /// form presses OK once the added vendor is listed (or, when none comes, after a while on what is there).
        /// </summary>
        [Fact]
        public void BrowseVendors_InTheConnectorHost_ShowsTheFoundVendors_AndChoosesTheVendorAddedInTheForm()
        {
            var (found, listed, required, current, deadline) = (new string[0], new string[0], false, -1, DateTime.Now.AddSeconds(30));
            FormUser.WhenShown("VendorSearch_Form", _ => true, form =>
            {
                Find<TextBox>(form).Text = "Acme";
                Find<Button>(form, "Search").PerformClick();
                found = Rows(form);
                form.BeginInvoke(new Action(Find<Button>(form, "Add").PerformClick));
            });
            FormUser.WhenShown("AddVendor_Form", _ => true, form =>
            {
                Find<Button>(form, "&Save").PerformClick();
                required = form.Visible && form.Controls.Find("VendorNameRequired_Label", true).Single().Visible;
                form.Controls.Find("VendorName_TextBox", true).Single().Text = "Acme Inks";
                form.Controls.Find("CustomerNumber_TextBox", true).Single().Text = "C-79";
                Find<Button>(form, "&Save").PerformClick();
            });
            FormUser.WhenShown("VendorSearch_Form", form => form.Enabled && (Rows(form).Length == 3 || DateTime.Now > deadline), form =>
            {
                (listed, current) = (Rows(form), Find<DataGridView>(form).CurrentRow?.Index ?? -1);
                Find<Button>(form, "OK").PerformClick();
            });
            // As in the host's process: the tests' assembly keeps Windows Forms' context off its threads.
            WindowsFormsSynchronizationContext.AutoInstall = true;

            var chosen = Task.Run(() => InProcessConnectorHost.Create(typeof(Connector)).ShowBrowseDialogAsync(new Contracts.ShowBrowseDialogRequest
            {
                Context = new Contracts.RequestContext { AcceptableDialogs = DialogFilter.User },
                ConnectorId = "FinancialEdgeNxt",
                ActionId = "BrowseVendors",
                ConnectionSettings = new List<Contracts.ConnectorSettingValue> { Setting("ClientId", "app"), Setting("ClientSecret", "secret"), Setting("RedirectUri", "http://localhost:5000/"),
                    Setting("AuthorisationType", "Authorization Code"), Setting("AuthorisationToken", Token()) },
                BrowseSettings = new List<Contracts.ConnectorSettingValue> { Setting("DisplayValueFormat", "{VendorName}"), Setting("HiddenValueFormat", "{VendorId}") },
            }, default)).Result.Value;
            // The host fills the shared UI services once per process: emptied again for the other tests here.
            SharedUIServiceCollectionExtensions.SharedUIServices.Clear();
            WindowsFormsSynchronizationContext.AutoInstall = false;

            Assert.Equal(new[] { "Acme Paper | C-78 | ACMEP | 0", "Acme Supplies | C-77 | ACME | 120.5" }, found);
            Assert.True(required);
            Assert.Equal(found.Append("Acme Inks | C-79 |  | "), listed);
            Assert.Equal(2, current);
            Assert.Equal((Contracts.ActionResult.Success, "Acme Inks"), (chosen.ActionResult, chosen.DisplayValues.Single()));
            var vendor = JObject.Parse(File.ReadAllText(Path.Combine(_data, "store.json")))["vendors"].Single(v => (string)v["vendor_id"] == chosen.HiddenValues.Single());
            Assert.Equal(("Acme Inks", "C-79"), ((string)vendor["vendor_name"], (string)vendor["customer_number"]));
        }
    }
}
