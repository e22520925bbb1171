namespace PriraTor.Tests.Framework.Dropbox
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Dropbox.Service;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using Xunit;

    /// <summary>
    /// The Dropbox connector's service side as the integration services (031) run it, against the Dropbox stand-in: the
    /// user signs in with the OAuth 2 parameters the connector gives, and each call carries the token obtained.
    /// </summary>
    [Collection("Dropbox stand-in")]
    public sealed class DropboxServiceJobsTests : IDisposable
    {
        private readonly DropboxStandIn _dropbox = new DropboxStandIn();
        /// <summary>
        /// One context shared by the connector's setup and every call in the test.
        /// </summary>
        private readonly ServiceContext _context = new ServiceContext(NullLogger.Instance);

        /// <summary>The connector loaded with its connection settings, and the action registered as id with its settings.</summary>
        private T Action<T>(string id, out Connector connector, out ServiceSettings connection, out ServiceSettings settings) where T : class, IActionProvider
        {
            connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            connection = new ServiceSettings();
            connector.SettingDefinitions(_context, connection);
            // Gives the connection a client id value before anything reads its OAuth 2 parameters.
            connection["ClientId"].Value = "app";
            settings = new ServiceSettings();
            // A null id creates no action, for tests that only need the connector and its
            // connection.
            var action = id == null ? null : registrar.Items.Single(item => item.Id == id).CreateInstance<T>();
            action?.SettingDefinitions(_context, settings);
            return action;
        }

        /// <summary>Signs in as the host does with the connector's OAuth 2 parameters.</summary>
        private ClientAuthorisation SignIn(Connector connector, ServiceSettings connection)
        {
            var parameters = new InteractiveAuthorisationParameters();
            connector.InteractiveAuthorisationParameters(_context, connection, parameters);
            var oauth = parameters.OAuth2;
            var token = DropboxStandIn.SignIn(oauth.AuthorizationEndpointUri, oauth.TokenEndpointUri,
                new OAuthClient { ClientId = oauth.ClientId, ClientSecret = oauth.ClientSecret, RedirectUri = oauth.RedirectUri });
            // Only the access token and its expiry are carried; no refresh token is passed on.
            return new ClientAuthorisation { Type = parameters.Type, OAuth = new OAuth2ClientAuthorisation { AccessToken = token.AccessToken, ExpiresAt = token.ExpiresAt.Value } };
        }

        [Fact]
        public void AuthorisationParameters_AreTheStandInsOAuth2CodeGrant_AfterWhichCheckUserAuthSucceeds()
        {
            Action<IActionProvider>(null, out var connector, out var connection, out _);
            var parameters = new InteractiveAuthorisationParameters();

            Assert.True(connector.InteractiveAuthorisationParameters(_context, connection, parameters));

            Assert.Equal((InteractiveAuthorisationTypes.OAuth2, OAuth2GrantTypes.AuthorizationCode), (parameters.Type, parameters.OAuth2.GrantType));
            Assert.Equal(new Uri(_dropbox.Url + "oauth2/authorize"), parameters.OAuth2.AuthorizationEndpointUri);
            Assert.Equal(new Uri(_dropbox.Url + "oauth2/token"), parameters.OAuth2.TokenEndpointUri);
            Assert.Equal(StatusCodes.Success, connector.CheckUserAuth(_context, connection, SignIn(connector, connection)).Status);
        }

        [Fact]
        public void Browse_ListsTheFoldersAndFilesOfAFolder()
        {
            _dropbox.Files().CreateFolderV2Async("/Projects/Drawings").Wait();
            var file = _dropbox.Put("/Projects/plan.pdf", "PLAN");
            var browse = Action<IBrowse>("DocumentAndFolder", out var connector, out var connection, out var settings);

            var result = browse.GetChildrenAsync(_context, connection, SignIn(connector, connection), settings, "/Projects", CancellationToken.None).Result;

            Assert.Equal(StatusCodes.Success, result.Status);
            // The folder is a container that cannot be selected and the file can be selected,
            // listed folder first.
            Assert.Equal(new[] { ("Drawings", true, false), ("plan.pdf", false, true) }, result.Children.Select(c => (c.Name, c.IsContainer, c.CanSelect)));
            Assert.Equal(file.Id, result.Children.Last().Id);
        }

        [Fact]
        public void Download_ReturnsTheStoredFile_UnderItsName()
        {
            var file = _dropbox.Put("/Projects/plan.pdf", "PLAN");
            var download = Action<IDownload>("Document", out var connector, out var connection, out var settings);

            var result = download.GetContentStreamAsync(_context, connection, SignIn(connector, connection), settings, file.Id, CancellationToken.None).Result;

            Assert.Equal((StatusCodes.Success, "plan.pdf"), (result.Status, result.FileName));
            // The stream is disposed once its text has been read.
            using (result.ContentStream)
            {
                Assert.Equal("PLAN", new StreamReader(result.ContentStream).ReadToEnd());
            }
        }

        [Fact]
        public void Upload_StoresTheDocumentInTheFolderUnderTheNameField_AndReturnsItsIdAsDocId()
        {
            var folder = _dropbox.Files().CreateFolderV2Async("/Invoices").Result.Metadata;
            var document = Path.Combine(TestPaths.NewFolder(), "scan.pdf");
            File.WriteAllText(document, "%PDF-1.4 invoice");
            var upload = Action<IUpload>("UploadDocument", out var connector, out var connection, out var settings);
            var references = new DocumentReferences();

            var result = upload.UploadDocumentAsync(_context, connection, SignIn(connector, connection), settings, new UploadFieldSet(("Folder", folder.Id), ("Name", "Invoice 42")),
                document, null, references, CancellationToken.None).Result;

            Assert.Equal(StatusCodes.Success, result.Status);
            // The file is stored under the Name field plus the .pdf extension, unlike the client
            // upload, which keeps the local file name.
            Assert.Equal("%PDF-1.4 invoice", _dropbox.Text("/Invoices/Invoice 42.pdf"));
            Assert.Equal(((global::Dropbox.Api.Files.FileMetadata)_dropbox.Files().GetMetadataAsync("/Invoices/Invoice 42.pdf").Result).Id, references["DOCID"].InternalValue);
        }

        [Fact]
        public void CallWithoutSignIn_AsksForTheOAuthSignIn()
        {
            var browse = Action<IBrowse>("DocumentAndFolder", out _, out var connection, out var settings);

            // Type None stands for no sign-in. The call must report AuthenticationRequired with
            // two error texts rather than throw.
            var result = browse.GetChildrenAsync(_context, connection, new ClientAuthorisation { Type = InteractiveAuthorisationTypes.None }, settings, null, CancellationToken.None).Result;

            Assert.Equal(StatusCodes.AuthenticationRequired, result.Status);
            Assert.Equal(new[] { "Error logging on", "OAuth sign-in is required to perform this operation." }, result.Errors);
        }

        public void Dispose()
        {
            _dropbox.Dispose();
        }
    }
}
