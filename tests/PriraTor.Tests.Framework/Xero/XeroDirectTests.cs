namespace PriraTor.Tests.Framework.Xero
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using FieldSet = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.FieldSet;
    using FieldSetDefinition = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.FieldSetDefinition;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Tools;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Connectors.Xero.Client;
    using PriraTor.Connectors.Xero.Shared;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Xero jobs the ConnectorHost can't carry (a host supplies no list forms, and runs no validation), called as a
    /// host calls them, against the Xero stand-in with the sample store, signed in through the connector's own flow.
    /// The sign-in window (OnSettingBrowsing of AuthorisationToken, a Windows Forms WebBrowser) is followed through the code.
    /// </summary>
    public sealed class XeroDirectTests : IDisposable
    {
        /// <summary>
        /// Tenant id of the AU demo company; the connection's Tenant setting holds it as "name
        /// (id)".
        /// </summary>
        private const string AuTenant = "a1b2c3d4-0001-4000-8000-000000000001";

        private readonly Process _server;
        private readonly string _data;
        private readonly Connector _connector = new Connector();
        private readonly ActionDescriptorRegistrar _actions = new ActionDescriptorRegistrar();
        private readonly SettingCollection _connection = new SettingCollection();

        public XeroDirectTests()
        {
            // Walks up from the test binaries to the folder holding PriraTor.sln, which is the
            // root of the stub paths below.
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A fresh temporary folder per instance with its own copy of store.json, so each test
            // starts from the sample store.
            _data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xero-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(root.FullName, "stubs", "XeroApi", "sample", "store.json"), Path.Combine(_data, "store.json"));
            var server = Path.Combine(root.FullName, "stubs", "XeroApi", "bin", "Debug", "net10.0", "XeroApi.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{_data}\"") { RedirectStandardOutput = true, UseShellExecute = false });
            _server.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("XERO_SERVER_URL", $"http://127.0.0.1:{port}/");

            var basic = new BasicContext(NullLogger.Instance);
            // Actions are registered before Load, and SettingDefinitions fills _connection with
            // the connector's entries, which the assignments below then set.
            _connector.RegisterActions(basic, _actions);
            _connector.Load(basic, new ServiceCollection());
            _connector.SettingDefinitions(Context(), _connection);
            _connection["ClientId"].Value = "app";
            _connection["ClientSecret"].Value = "secret";
            _connection["RedirectUri"].Value = "http://localhost:8765/callback";
            // The token from SignIn is stored serialized, as the sign-in window would leave it.
            _connection["AuthorisationToken"].Value = TokenSerializer.Serialize(SignIn());
            _connection["Tenant"].Value = $"Demo Company (AU) ({AuTenant})";
        }

        /// <summary>What the sign-in window does: opens the authorize page, takes the redirect and gets its token.</summary>
        private static Token SignIn()
        {
            var client = new OAuthClient { ClientId = "app", ClientSecret = "secret", RedirectUri = new Uri("http://localhost:8765/callback") };
            var flow = new XeroAuthorizationCodeFlow();
            // Auto redirect is off so that the authorize response itself is kept, and its Location
            // header, the redirect target, is handed to GetTokenAsync.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            using (var answer = http.GetAsync(flow.GetAuthorizationUri(client, "state")).Result)
                return flow.GetTokenAsync(client, answer.Headers.Location).Result;
        }

        /// <summary>
        /// Every call gets a fresh ListUser with its own choices and an empty Offered list.
        /// </summary>
        private static ActionContext Context(params string[] choices) => new ActionContext(NullLogger.Instance) { FormTools = new ListUser(choices) };

        /// <summary>
        /// Single throws unless exactly one registered action has the id.
        /// </summary>
        private T Action<T>(string id) where T : IActionProvider => _actions.Items.Single(a => a.Id == id).CreateInstance<T>();

        private static SettingCollection Settings(IActionProvider action, ActionContext context)
        {
            var settings = new SettingCollection();
            action.SettingDefinitions(context, settings);
            return settings;
        }

        [Fact]
        public void TenantBrowse_ListsTheStandInsTenants_AndKeepsTheChosenNameAndId()
        {
            var context = Context("Demo Company (NZ)");

            Assert.True(_connection.Browse(context, _connection, "Tenant"));

            // Both tenants are offered, and choosing the NZ one rewrites Tenant to its name
            // followed by its id in brackets.
            Assert.Equal(new[] { "Demo Company (AU)", "Demo Company (NZ)" }, ((ListUser)context.FormTools).Offered);
            Assert.Equal("Demo Company (NZ) (a1b2c3d4-0002-4000-8000-000000000002)", _connection["Tenant"].Value);
        }

        [Fact]
        public void KfiBrowseDialog_ReturnsTheChosenContactAndItsId()
        {
            var context = Context("Bayside Club");
            var browse = Action<IKfiBrowse>("Browse");
            var settings = Settings(browse, context);
            // With HiddenValue set to ContactID, the test expects the contact's id in
            // hidden_values beside its name in display_values.
            settings["HiddenValue"].Value = "ContactID";
            var (display_values, hidden_values) = (new List<string>(), new List<string>());

            var result = browse.ShowBrowseDialog(context, _connection, settings, display_values, hidden_values);

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { "Bayside Club" }, display_values);
            Assert.Equal(new[] { "00000002-0000-4000-8000-000000000001" }, hidden_values);
        }

        /// <summary>
        /// Invoice reaches the payment account through the Payment 1 field set with a plain field
        /// name, while InvoiceBasic has no field set and a name prefixed with "Payment: ". With 880
        /// - Owner A Drawings chosen, Account Id yields that account's id and Account Code yields
        /// 880.
        /// </summary>
        [Theory]
        [InlineData("Invoice", "Payment 1", "Account Id", "00001880-0000-4000-8000-000000000880")]
        [InlineData("Invoice", "Payment 1", "Account Code", "880")]
        [InlineData("InvoiceBasic", null, "Payment: Account Code", "880")]
        public void InvoicePaymentAccountBrowse_OffersTheBankAccountsAndThoseTakingPayments(string action, string payment, string field, string expected)
        {
            var context = Context("880 - Owner A Drawings");
            var upload = Action<IUploadDocument>(action);
            // The built-in upload fields are added to an empty definition, then the Root,
            // Payments, Payment 1 field sets are mapped against it with the row's payment name, or
            // null for InvoiceBasic.
            var definition = FieldSetDefinitionMapper.Map(new FieldSetDefinition());
            upload.GetBuiltinUploadFields(context, _connection, Settings(upload, context), definition);
            var payments = FieldSetMapper.Map(new FieldSet { Name = "Root", FieldSets = new List<FieldSet> { new FieldSet { Name = "Payments", FieldSets = new List<FieldSet> { new FieldSet { Name = "Payment 1" } } } } }, definition, payment);
            var value = "";

            // An empty SettingCollection stands for the field's settings; the chosen value comes
            // back through ref value.
            var result = upload.BrowseStaticFieldValue(context, _connection, new SettingCollection(), payments, field, ref value);

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { "090 - Business Bank Account", "880 - Owner A Drawings" }, ((ListUser)context.FormTools).Offered);
            Assert.Equal(expected, value);
        }

        [Fact]
        public void Validation_ReportsTheValuesThatAreNoContact()
        {
            var context = Context();
            var validation = Action<IValidation>("Validation");
            var errors = new List<string>();

            // "bayside club" is expected to pass despite its casing, so only "Nobody" is reported
            // and is_valid is false.
            var result = validation.ValidateValues(context, _connection, Settings(validation, context), new[] { "bayside club", "Nobody" }, errors, out var is_valid);

            Assert.Equal(ActionResult.Success, result);
            Assert.False(is_valid);
            Assert.Equal(new[] { "'Nobody' is not in the Xero Contacts" }, errors);
        }

        public void Dispose()
        {
            _connector.Unload(new BasicContext(NullLogger.Instance));
            Environment.SetEnvironmentVariable("XERO_SERVER_URL", null);
            _server.Kill();
            _server.Dispose();
            Directory.Delete(_data, true);
        }

        /// <summary>The user of the host's list forms: chooses the offered item with this text, and cancels when none is offered.</summary>
        private sealed class ListUser : IContextFormTools
        {
            private readonly string[] _choices;

            public ListUser(string[] choices) => _choices = choices;

            public List<string> Offered { get; } = new List<string>();

            /// <summary>
            /// These two overloads and the message box throw, so a test fails loudly if the
            /// connector calls them instead of the index overload.
            /// </summary>
            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IWin32Window owner = null) =>
                throw new NotSupportedException();

            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IWin32Window owner = null) =>
                throw new NotSupportedException();

            /// <summary>
            /// Records the offered items, then selects the index of the first item found in the
            /// choices; Take(1) keeps at most one even when several match. Example: with AU and NZ
            /// offered and NZ chosen, the Select gives -1 and 1, so selected_indices is [1] and the
            /// result is Success; with no match the list is empty and the result is Cancel.
            /// </summary>
            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IWin32Window owner = null)
            {
                Offered.Clear();
                Offered.AddRange(available_items);
                selected_indices = Offered.Select((item, index) => _choices.Contains(item) ? index : -1).Where(index => index >= 0).Take(1).ToList();
                return selected_indices.Any() ? ActionResult.Success : ActionResult.Cancel;
            }

            public int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IWin32Window owner = null) =>
                throw new NotSupportedException();
        }
    }
}
