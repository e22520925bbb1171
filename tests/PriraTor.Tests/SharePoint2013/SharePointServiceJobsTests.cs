/*
 * Each test gets a new instance, so the constructor builds a fresh Connector, takes its operation
 * context and a Context from its logger and service provider, and fills the connection settings
 * before any action runs. Tests then fetch an action provider by id through the Action helper,
 * which defines that action's own settings and overrides chosen values, and call it with the
 * shared connection. Assertions read the outcome from the returned status and from the site
 * fixture's Item, Versions and Write helpers. Dispose releases the operation context when xUnit
 * finishes each test.
 */
namespace PriraTor.Tests.SharePoint2013
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Integrations.Connectors.Service.Extensions;
    using PriraTor.Tests.DocuWare;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;

    /// <summary>
    /// The SharePoint 2013 connector's service half as 031 runs it against the stand-in site: the runtime loads the
    /// service connector from "SharePoint 2013.dll" in process, signed in with the Default method as scanner. No licence
    /// is installed, so the tests begin behind the licence check, with the Connector the manager would keep.
    /// </summary>
    [Collection("SharePoint stand-in")]
    public sealed class SharePointServiceJobsTests : IDisposable
    {
        /// <summary>
        /// The fixture comes from the xUnit collection, so one instance serves every test class in
        /// that collection instead of being rebuilt for each test.
        /// </summary>
        private readonly SharePointStandIn _site;
        private readonly IOperationContext _operation;
        private readonly Context _context;
        private readonly Settings _connection = new Settings();

        public SharePointServiceJobsTests(SharePointStandIn site)
        {
            _site = site;
            var services = new TestServices(IntegrationFolders.NoModules());
            // Single throws unless the fixture's assembly exposes exactly one service connector;
            // the licence comes from the TestServices built with IntegrationFolders.NoModules().
            var connector = new Connector(site.Assembly, site.Assembly.ServiceConnectors.Single(), services.License, services, new ListLogger());
            _operation = connector.GetOperationContext();
            _context = new Context(connector.GetLogger(), connector.ServiceProvider);
            // ConnectionSettings defines the connection's entries on _connection first; the three
            // assignments after it only give values to entries it created.
            _operation.ConnectionSettings(_context, _connection);
            // The site URL gets a trailing slash here, while the folder URLs handed to actions are
            // built from the bare URL.
            _connection["SiteUrl"].Value = site.Url + "/";
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";
        }

        /// <summary>The action registered as id, with its settings defined and then given these values.</summary>
        private T Action<T>(string id, out Settings settings, params (string Id, string Value)[] values) where T : class, IActionProvider
        {
            // The provider is resolved under id as T, and a fresh Settings is filled by the
            // action's own definitions before the given values overwrite entries in order, so each
            // value must name a defined setting and a repeated id keeps the last value.
            var action = _operation.GetActionProviderById<T>(id);
            settings = new Settings();
            action.SettingDefinitions(_context, settings);
            foreach (var (setting, value) in values)
                settings[setting].Value = value;
            return action;
        }

        /// <summary>
        /// A single Name-contains filter under And; the type string matches the search action's id,
        /// as both search tests pass the same value to Action and Query.
        /// </summary>
        private static SearchQuery Query(string type, string text) => new SearchQuery(type, LogicalOperators.And, new[] { new SearchFilter("Name", FilterOperators.Contains, text) });

        [Fact]
        public async Task Upload_PutsThePdfIntoTheFolder_WithTitleAndContentType_AndAgainAsVersion2()
        {
            // The same File Name goes up twice with different content, so the second call lands on
            // the existing file rather than creating another.
            var pdf = _site.Write("scan.pdf", SharePointStandIn.Pdf);
            var upload = Action<IUpload>("UploadDocument", out var settings, ("FolderUrl", _site.Url + "/Shared Documents/Invoices"), ("ContentType", "Invoice"));
            var fields = new FieldSet(new Field("File Name", "march.pdf"), new Field("Title", "March invoice", "Text"), new Field("Category", "Invoice", "Choice"));
            // The mapped references object is kept because the upload writes the created item's id
            // into it under DOCID, which is checked below.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());

            var first = await upload.UploadDocumentAsync(_context, _connection, null, settings, fields, pdf, null, references, CancellationToken.None);
            var second = await upload.UploadDocumentAsync(_context, _connection, null, settings, fields, _site.Write("scan2.pdf", new byte[] { 1, 2, 3 }), null, DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()), CancellationToken.None);

            Assert.Equal((StatusCodes.Success, StatusCodes.Success), (first.Status, second.Status));
            var item = _site.Item("/Shared Documents/Invoices/march.pdf");
            // Title and Category arrive as fields, the content type name ends up as its id, and
            // the file is left checked in.
            Assert.Equal(("March invoice", "Invoice", "0x0101009A", false), ((string)item["Fields"]["Title"], (string)item["Fields"]["Category"], (string)item["Fields"]["ContentTypeId"], (bool)item["CheckedOut"]));
            Assert.Equal(item["Id"].ToString(), references["DOCID"].InternalValue);
            // Both contents stay in the version history in upload order, so the default upload
            // method adds a version instead of replacing the file.
            Assert.Equal(new[] { SharePointStandIn.Pdf, new byte[] { 1, 2, 3 } }, _site.Versions("/Shared Documents/Invoices/march.pdf"));
        }

        [Fact]
        public async Task Upload_WithReplaceDocument_ReplacesTheFile_AndIntoAMissingFolder_Fails()
        {
            var upload = Action<IUpload>("UploadDocument", out var settings, ("FolderUrl", _site.Url + "/Shared Documents"), ("UploadMethod", "Replace Document"));
            var fields = new FieldSet(new Field("File Name", "swapped.pdf"));
            // The local function captures settings, so changing FolderUrl later redirects the next
            // upload without rebuilding the action.
            Task<ActionResult> Upload(string pdf) => upload.UploadDocumentAsync(_context, _connection, null, settings, fields, pdf, null, DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()), CancellationToken.None);

            Assert.Equal(StatusCodes.Success, (await Upload(_site.Write("a.pdf", SharePointStandIn.Pdf))).Status);
            Assert.Equal(StatusCodes.Success, (await Upload(_site.Write("b.pdf", new byte[] { 9 }))).Status);
            // With Replace Document only the second content remains and no earlier version is
            // kept.
            Assert.Equal(new[] { new byte[] { 9 } }, _site.Versions("/Shared Documents/swapped.pdf"));

            settings["FolderUrl"].Value = _site.Url + "/Shared Documents/Missing";
            var failed = await Upload(_site.Write("c.pdf", SharePointStandIn.Pdf));
            Assert.Equal(StatusCodes.Error, failed.Status);
            // The message carries one prefix for each layer the failure passed through, ending
            // with the folder-not-found error; StartsWith allows any detail after it.
            Assert.StartsWith("Upload document failed - Upload document failed - Upload file failed - Folder not found", failed.Errors.Single());
        }

        [Fact]
        public async Task Browse_GoesFromTheSite_ToTheLibrary_ToTheFolder_ToTheFile()
        {
            var browse = Action<IBrowse>("DocumentAndFolder", out var settings);

            // An empty id starts at the site root; every later call uses an Id taken from the
            // previous result, found by its display name.
            var site = await browse.GetChildrenAsync(_context, _connection, null, settings, "", CancellationToken.None);
            var library = await browse.GetChildrenAsync(_context, _connection, null, settings, site.Children.Single(c => c.Name == "Documents").Id, CancellationToken.None);
            var folder = await browse.GetChildrenAsync(_context, _connection, null, settings, library.Children.Single(c => c.Name == "Invoices").Id, CancellationToken.None);
            var file = await browse.GetNodeAsync(_context, _connection, null, settings, folder.Children.Single(c => c.Name == "Plan").Id, CancellationToken.None);

            // Order matters: the library, then the list, then the subsite, each tagged by its Type
            // property.
            Assert.Equal(new[] { ("Documents", "DOCUMENTLIBRARY"), ("Clients", "GENERICLIST"), ("HR", "SITE") }, site.Children.Select(c => (c.Name, c.Properties["Type"])));
            Assert.Equal((StatusCodes.Success, "FILE", false), (file.Status, file.Node.Properties["Type"], file.Node.IsContainer));
            // The display name Plan and the node Id differ: the Id is the file's full URL.
            Assert.Equal(_site.Url + "/Shared Documents/Invoices/plan.pdf", file.Node.Id);
        }

        [Fact]
        public async Task SearchDocumentsAndFolders_FindsByNameBelowTheSite()
        {
            var search = Action<ISearch>("DocumentAndFolder", out var settings);

            // Mixed-case text still matches plan.pdf, so the name filter ignores case.
            var result = await search.SearchNodesAsync(_context, _connection, null, settings, Query("DocumentAndFolder", "pLA"), null, CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            // Only the file matches, and its ParentId is the URL of the folder that holds it.
            Assert.Equal(new[] { (_site.Url + "/Shared Documents/Invoices/plan.pdf", "FILE", _site.Url + "/Shared Documents/Invoices") },
                result.Nodes.Select(n => (n.Id, n.Properties["Type"], n.ParentId)));
        }

        [Fact]
        public async Task SearchUsersAndGroups_FindsUsersAndGroups_WithThePersonColumnValue()
        {
            var search = Action<ISearch>("UserAndGroup", out var settings);

            // The single letter a matches both user names and the group name.
            var result = await search.SearchNodesAsync(_context, _connection, null, settings, Query("UserAndGroup", "a"), null, CancellationToken.None);

            // Users come before the group, and FieldValue takes the id;#name form written into
            // person columns.
            Assert.Equal(new[] { ("i:0#.w|corp\\scanner", "Scan User", "7;#Scan User"), ("i:0#.w|corp\\ann", "Ann Archer", "8;#Ann Archer"), ("Accounts", "Accounts", "3;#Accounts") },
                result.Nodes.Select(n => (n.Id, n.Name, n.Properties["FieldValue"])));
        }

        [Fact]
        public async Task Download_ReturnsTheFileUnderItsName()
        {
            var download = _operation.GetActionProviderById<IDownload>("Document");

            // Download takes no settings of its own, so an empty Settings is passed and the node
            // id is the file URL.
            var result = await download.GetContentStreamAsync(_context, _connection, null, new Settings(), _site.Url + "/Shared Documents/Invoices/plan.pdf", CancellationToken.None);

            using var content = new MemoryStream();
            // The stream is copied out so its bytes can be compared with the PDF the fixture
            // serves.
            result.ContentStream.CopyTo(content);
            Assert.Equal((StatusCodes.Success, "plan.pdf"), (result.Status, result.FileName));
            Assert.Equal(SharePointStandIn.Pdf, content.ToArray());
        }

        [Fact]
        public void CheckUserAuth_WithAWrongPassword_IsNotAuthorised()
        {
            // Only the password changes; the site's 401 shows up inside the single error text.
            _connection["Password"].Value = "wrong";

            var result = _operation.CheckUserAuth(_context, _connection, null);

            Assert.Equal(StatusCodes.NotAuthorised, result.Status);
            Assert.Contains("401", result.Errors.Single());
        }

        [Fact]
        public void CheckUserAuth_OfOAuthWithoutAToken_AsksForOAuthAuthorisation_AndWithOne_SendsIt()
        {
            _connection["AuthenticationMethod"].Value = "OAuth";
            static ClientAuthorisation Token(string token) => new ClientAuthorisation { Type = InteractiveAuthorisationTypes.OAuth2, OAuth = new OAuth2ClientAuthorisation { AccessToken = token } };

            // An empty ClientAuthorisation counts as no token, giving NotAuthorised with the exact
            // message checked below.
            var result = _operation.CheckUserAuth(_context, _connection, new ClientAuthorisation());

            Assert.Equal((StatusCodes.NotAuthorised, "Client requires OAuth authorisation"), (result.Status, result.Errors.Single()));
            // A token passes only if the site knows it: site-token succeeds and stale is refused.
            Assert.Equal(StatusCodes.Success, _operation.CheckUserAuth(_context, _connection, Token("site-token")).Status);
            Assert.Equal(StatusCodes.NotAuthorised, _operation.CheckUserAuth(_context, _connection, Token("stale")).Status);
        }

        public void Dispose()
        {
            // Only the operation context is disposed; the shared site fixture stays up for the
            // other tests.
            _operation.Dispose();
        }
    }
}
