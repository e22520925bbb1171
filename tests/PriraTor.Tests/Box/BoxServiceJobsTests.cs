namespace PriraTor.Tests.Box
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Integrations.Connectors.Service.Extensions;
    using PriraTor.Tests.DocuWare;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;

    /// <summary>
    /// The Box connector's service half as 031 runs it against the stand-in: the runtime loads the service connector from
    /// Box.dll in process, the user signs in with the OAuth 2 parameters it gives, and each call carries the token. No
    /// licence is installed, so the tests begin behind the licence check, with the Connector the manager would keep.
    /// </summary>
    [Collection("Box stand-in")]
    public sealed class BoxServiceJobsTests : IDisposable
    {
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly BoxStandIn _box;
        private readonly Connector _connector;
        private readonly IOperationContext _operation;
        private readonly Context _context;
        /// <summary>
        /// The connection settings shared by every call in a test; ConnectionSettings fills in
        /// their definitions in the constructor.
        /// </summary>
        private readonly Settings _connection = new Settings();

        public BoxServiceJobsTests(BoxStandIn box)
        {
            _box = box;
            var services = new TestServices(IntegrationFolders.NoModules());
            // Single() requires the Box assembly to expose exactly one service connector; the
            // licence comes from TestServices, with no module folders.
            _connector = new Connector(box.Assembly, box.Assembly.ServiceConnectors.Single(), services.License, services, new ListLogger());
            _operation = _connector.GetOperationContext();
            _context = new Context(_connector.GetLogger(), _connector.ServiceProvider);
            // The definitions must exist before ClientId is given a value below; "app" is the same
            // client id BoxStandIn.SignIn uses.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ClientId"].Value = "app";
        }

        /// <summary>The action registered as id, with its settings defined and then given these values.</summary>
        private T Action<T>(string id, out Settings settings, params (string Id, string Value)[] values) where T : class, IActionProvider
        {
            // The action is looked up by its registered id; its settings get definitions first and
            // only then the given values, in order, each matched by setting id.
            var action = _operation.GetActionProviderById<T>(id);
            settings = new Settings();
            action.SettingDefinitions(_context, settings);
            foreach (var (setting, value) in values)
                settings[setting].Value = value;
            return action;
        }

        /// <summary>Signs in as the host does with the connector's OAuth 2 parameters.</summary>
        private ClientAuthorisation SignIn()
        {
            // Asks the connector for its interactive parameters on the current connection, so the
            // sign-in uses whatever endpoints, client and redirect the connector reports rather
            // than fixed ones.
            var parameters = new InteractiveAuthorisationParameters();
            _operation.InteractiveAuthorisationParameters(_context, _connection, parameters);
            var oauth = parameters.OAuth2;
            var token = BoxStandIn.SignIn(oauth.AuthorizationEndpointUri, oauth.TokenEndpointUri, new OAuthClient { ClientId = oauth.ClientId, ClientSecret = oauth.ClientSecret, RedirectUri = oauth.RedirectUri });
            // ExpiresAt is read through .Value, so a token without an expiry would throw
            // InvalidOperationException here rather than build an authorisation.
            return new ClientAuthorisation { Type = parameters.Type, OAuth = new OAuth2ClientAuthorisation { AccessToken = token.AccessToken, ExpiresAt = token.ExpiresAt.Value } };
        }

        [Fact]
        public void AuthorisationParameters_AreTheStandInsCodeGrant_AfterWhichCheckUserAuthReadsTheRoot()
        {
            var parameters = new InteractiveAuthorisationParameters();

            Assert.True(_operation.InteractiveAuthorisationParameters(_context, _connection, parameters));

            // Type and grant type are compared as one tuple, so a failure shows both values
            // together.
            Assert.Equal((InteractiveAuthorisationTypes.OAuth2, OAuth2GrantTypes.AuthorizationCode), (parameters.Type, parameters.OAuth2.GrantType));
            Assert.Equal(new Uri(_box.Url + "api/oauth2/authorize"), parameters.OAuth2.AuthorizationEndpointUri);
            Assert.Equal(new Uri(_box.Url + "oauth2/token"), parameters.OAuth2.TokenEndpointUri);
            // Signs in at the endpoints checked above, then uses that token for a call that must
            // succeed.
            Assert.Equal(StatusCodes.Success, _operation.CheckUserAuth(_context, _connection, SignIn()).Status);
        }

        [Fact]
        public void WithoutSignIn_EveryCallAsksForIt()
        {
            var result = _operation.CheckUserAuth(_context, _connection, new ClientAuthorisation());

            Assert.Equal((StatusCodes.AuthenticationRequired, "OAuth sign-in is required to perform this operation."), (result.Status, result.Errors.Single()));
        }

        [Fact]
        public void ARefusedToken_CannotBeRenewedByTheService_SoTheUserMustSignInAgain()
        {
            var client_authorisation = new ClientAuthorisation { Type = InteractiveAuthorisationTypes.OAuth2, OAuth = new OAuth2ClientAuthorisation { AccessToken = "revoked", ExpiresAt = DateTime.UtcNow.AddHours(1) } };

            var result = _operation.CheckUserAuth(_context, _connection, client_authorisation);

            Assert.Equal((StatusCodes.Unauthorised, "The client authorisation holds no valid access token; the user must sign in again"), (result.Status, result.Errors.Single()));
        }

        [Fact]
        public async Task Browse_ListsTheFoldersAndFilesOfAFolder()
        {
            // The Guid keeps folder names unique, since every test in the collection writes into
            // the same store.
            var folder = _box.Folder("Browse " + Guid.NewGuid().ToString("N"));
            _box.Folder("Drawings", folder);
            var file = _box.Put(folder, "plan.pdf", Pdf);
            var browse = Action<IBrowse>("DocumentAndFolder", out var settings);

            var result = await browse.GetChildrenAsync(_context, _connection, SignIn(), settings, folder, CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            // The expected order lists the subfolder before the file; only the folder is a
            // container, and only the file can be selected.
            Assert.Equal(new[] { ("Drawings", true, false), ("plan.pdf", false, true) }, result.Children.Select(c => (c.Name, c.IsContainer, c.CanSelect)));
            // The file's id is its Box item id, the same id Put returned.
            Assert.Equal(file, result.Children.Last().Id);
        }

        [Fact]
        public async Task Browse_ShowsTheSizeOfAFileOf2GBOrMore()
        {
            // The file keeps its few real bytes; only its recorded size is changed below.
            var folder = _box.Folder("Size " + Guid.NewGuid().ToString("N"));
            var file = _box.Put(folder, "scan.tif", Pdf);
            // The token is obtained from the fixture's server before the store is edited, then
            // reused against the second server.
            var client_authorisation = SignIn();
            // A second stand-in on the same account, where the file's size says 3 GB.
            var store = _box.Store;
            // 3221225472 is 3 × 1024³, which the connector must show as "3 GB"; the long literal
            // stores the value as a 64-bit number.
            store["items"].AsArray().Single(x => (string)x["id"] == file)["size"] = 3221225472L;
            File.WriteAllText(Path.Combine(_box.Data, "store.json"), store.ToJsonString());
            // The second server shares _box.Data, so it serves the edited store.json.
            using var server = new StandInServer("BoxServer", _box.Data);
            Environment.SetEnvironmentVariable("BOX_SERVER_URL", server.Url + "/");
            try
            {
                // The action is created after the variable changes, so the connector reaches the
                // second server.
                var result = await Action<IBrowse>("DocumentAndFolder", out var settings).GetChildrenAsync(_context, _connection, client_authorisation, settings, folder, CancellationToken.None);

                Assert.Equal((file, "3 GB"), result.Children.Select(c => (c.Id, c.Properties["Size"])).Single());
            }
            finally
            {
                // Restores the fixture's URL even when an assertion fails, since later tests in
                // the collection read the same variable.
                Environment.SetEnvironmentVariable("BOX_SERVER_URL", _box.Url);
            }
        }

        [Fact]
        public async Task Download_ReturnsTheStoredFileUnderItsName()
        {
            // Folder and file are made in one step; only the file id is needed.
            var file = _box.Put(_box.Folder("Download " + Guid.NewGuid().ToString("N")), "plan.pdf", Pdf);
            var download = Action<IDownload>("DocumentDownload", out var settings);

            var result = await download.GetContentStreamAsync(_context, _connection, SignIn(), settings, file, CancellationToken.None);

            using var content = new MemoryStream();
            // The stream is copied in full before the assertions, so the byte comparison covers
            // the whole content.
            result.ContentStream.CopyTo(content);
            Assert.Equal((StatusCodes.Success, "plan.pdf"), (result.Status, result.FileName));
            Assert.Equal(Pdf, content.ToArray());
        }

        [Fact]
        public async Task Lookups_ListTheTemplates_ATemplatesAttributes_AndASelectFieldsOptions()
        {
            var client_authorisation = SignIn();
            // Builds the lookup action with the given setting values, runs it with the one sign-in
            // above, and renders each value as "Name=Value" for comparison.
            async Task<string[]> Values(string id, params (string, string)[] settings_values)
            {
                var lookup = Action<ILookup>(id, out var settings, settings_values);
                var result = await lookup.LookupValuesAsync(_context, _connection, client_authorisation, settings, CancellationToken.None);
                Assert.Equal(StatusCodes.Success, result.Status);
                return result.Values.Select(x => $"{x.Name}={x.Value}").ToArray();
            }

            // The template's display name pairs with its key, for example "Invoice=invoice".
            Assert.Equal(new[] { "Invoice=invoice" }, await Values("MetadataType"));
            // Attributes come back in the template's field order, each as display name and key.
            Assert.Equal(new[] { "Supplier=supplier", "Amount=amount", "Status=status", "Tags=tags" }, await Values("MetadataAttribute", ("MetadataType", "invoice")));
            // The enum field's options; display name and value are both the option key.
            Assert.Equal(new[] { "Paid=Paid", "Unpaid=Unpaid" }, await Values("MetadataSingleSelect", ("MetadataType", "invoice"), ("AttributeName", "status")));
            // The multiSelect field's options a, b and c.
            Assert.Equal(new[] { "a=a", "b=b", "c=c" }, await Values("MetadataMultiSelect", ("MetadataType", "invoice"), ("AttributeName", "tags")));
        }

        [Fact]
        public async Task SelectLookup_OfAFieldOfAnotherType_IsNotFound()
        {
            // "tags" is the template's multiSelect field, not its enum, so the single-select
            // lookup must not accept it.
            var lookup = Action<ILookup>("MetadataSingleSelect", out var settings, ("MetadataType", "invoice"), ("AttributeName", "tags"));

            var result = await lookup.LookupValuesAsync(_context, _connection, SignIn(), settings, CancellationToken.None);

            Assert.Equal((StatusCodes.NotFound, "Metadata type 'invoice' has no enum attribute 'tags'"), (result.Status, result.Errors.Single()));
        }

        [Fact]
        public async Task CustomFields_AreTheTemplatesAttributes_NamedForTheUpload()
        {
            var custom_fields = new CustomFields();
            var upload = Action<IUpload>("UploadDocument", out var settings);

            // The Metadata Type field chooses which template's attributes become custom upload
            // fields.
            var result = await upload.GetCustomUploadFieldsAsync(_context, _connection, SignIn(), settings, new FieldSet(new Field("Metadata Type", "invoice")), custom_fields, CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            // Each custom field is named "Mixins:" + template key + ":" + attribute key, and its
            // type follows the Box field type: string → String, float → Float, enum →
            // SingleSelect, multiSelect → MultiSelect.
            Assert.Equal(new[] { ("Mixins:invoice:supplier", "String"), ("Mixins:invoice:amount", "Float"), ("Mixins:invoice:status", "SingleSelect"), ("Mixins:invoice:tags", "MultiSelect") },
                custom_fields.Cast<FieldDefinition>().Select(x => (x.Name, x.Type)));
        }

        [Fact]
        public async Task Upload_PutsThePdfIntoTheFolder_WithTheTemplatesValues()
        {
            // Sets the current culture to invariant, so "1250.5" below uses the invariant decimal
            // point whatever the machine's culture is.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var folder = _box.Folder("Upload " + Guid.NewGuid().ToString("N"));
            var pdf = Path.Combine(_box.Data, "scan.pdf");
            File.WriteAllBytes(pdf, Pdf);
            // Starts with no references; after the upload it must hold DOCID with the new file's
            // id.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            var upload = Action<IUpload>("UploadDocument", out var settings);
            var fields = new FieldSet(new Field("Folder", folder), new Field("Name", "invoice.pdf"), new Field("Metadata Type", "invoice"),
                new Field("Mixins:invoice:supplier", "Acme Pty Ltd", "String"), new Field("Mixins:invoice:amount", "1250.5", "Float"),
                new Field("Mixins:invoice:status", "Paid", "SingleSelect"), new Field("Mixins:invoice:tags", "a;c", "MultiSelect"));

            var result = await upload.UploadDocumentAsync(_context, _connection, SignIn(), settings, fields, pdf, null, references, CancellationToken.None);

            // Item fails unless exactly one item named invoice.pdf sits in the folder.
            var file = _box.Item(folder, "invoice.pdf");
            Assert.Equal(StatusCodes.Success, result.Status);
            Assert.Equal((string)file["id"], references["DOCID"].InternalValue);
            Assert.Equal(Pdf, _box.Content((string)file["id"]));
            var metadata = _box.Metadata((string)file["id"]);
            // The stored instance names its template; amount is read back as the decimal 1250.5,
            // and the ";"-separated "a;c" comes back as the array [a, c], joined here with commas.
            Assert.Equal(("invoice", "Acme Pty Ltd", 1250.5m, "Paid", "a,c"), ((string)metadata["$template"], (string)metadata["supplier"], (decimal)metadata["amount"],
                (string)metadata["status"], string.Join(",", metadata["tags"].AsArray().Select(x => (string)x))));
        }

        public void Dispose()
        {
            _operation.Dispose();
        }
    }
}
