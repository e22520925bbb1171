/*
 * Checks CheckUserAuth on the Dropbox service connector, handed straight to an IntegrationServer
 * so no licence is needed. The test starts a Dropbox server, points DROPBOX_SERVER_URL at it, and
 * gets a real access token by running the authorization-code flow against that server by hand. The
 * local Check function reproduces a controller call after the licence check: it fills ClientId and
 * RedirectUri and calls CheckUserAuth with the given authorisation. Check runs once with no
 * authorisation, which must ask for an interactive sign-in, and once with the token, which must
 * succeed. Finally the test confirms which Newtonsoft.Json build was loaded from the server's
 * folder.
 */
namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;
    using System.Runtime.Versioning;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Contracts.V1.Models;
    using PriraTor.IntegrationServices.Contracts.V1.Response;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// checkUserAuth with the Dropbox connector (its build output handed in, behind the licence check): a user who has not
    /// signed in with OAuth is asked to sign in interactively, before the connector reads its settings or calls the
    /// provider; a user signed in at the Dropbox stand-in passes.
    /// </summary>
    public sealed class ConnectionTests
    {
        [Fact]
        public async Task CheckUserAuth_AsksAUserWhoHasNotSignedInToSignIn_AndPassesOneSignedIn()
        {
            // true makes the server use the HandedConnectors list, so the connector from HandIn is
            // the one it serves.
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            var data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dropbox-" + Guid.NewGuid().ToString("N"))).FullName;
            using var dropbox = new StandInServer("DropboxServer", data);
            Environment.SetEnvironmentVariable("DROPBOX_SERVER_URL", dropbox.Url + "/");
            var folder = Path.Combine(IntegrationServer.RepositoryRoot, "projects/PriraTor.Connectors.Dropbox/bin/Debug/net48");
            // The connector file is left out of the files beside it, because HandIn copies it
            // first and File.Copy without overwrite would throw on a second copy.
            var connector = server.HandIn(Path.Combine(folder, "PriraTor.Connectors.Dropbox.dll"), Directory.GetFiles(folder).Where(file => Path.GetFileName(file) != "PriraTor.Connectors.Dropbox.dll").ToArray());
            var provider = AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, new AuthorizationServer(new Uri(dropbox.Url + "/oauth2/authorize"), new Uri(dropbox.Url + "/oauth2/token")));
            var client = new OAuthClient { ClientId = "app", RedirectUri = new Uri("http://localhost/") };
            // Redirects are not followed, so the authorize response's Location header, the
            // redirect URI with its code, can be read and exchanged for a token.
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var token = await provider.GetTokenAsync(client, (await http.GetAsync(provider.GetAuthorizationUri(client, "state"))).Headers.Location);

            // A null action id gives the default action provider. ClientId and RedirectUri match
            // the OAuthClient that obtained the token.
            Task<ActionResult> Check(ClientAuthorisation authorisation) => IntegrationServer.BehindLicenceCheck<IActionProvider, ActionResult>(connector, null, (operation, _, context) =>
            {
                var settings = new ConnectorSettings(new ListLogger());
                operation.ConnectionSettings(context, settings);
                settings.Populate(new[] { new SettingValue { Id = "ClientId", Value = "app" }, new SettingValue { Id = "RedirectUri", Value = "http://localhost/" } }, IntegrationPasswordTransform.Base64Decode);
                return Task.FromResult(operation.CheckUserAuth(context, settings, authorisation.ConvertToClientAuthorisationNonNull()));
            });
            // No authorisation stands for a user who has not signed in.
            var check = await Check(null);
            var signed_in = await Check(new ClientAuthorisation
            {
                Type = InteractiveAuthorisationTypes.OAuth2, OAuth = new OAuth2ClientAuthorisation { AccessToken = token.AccessToken, ExpiresAt = token.ExpiresAt.Value }
            });

            Assert.Equal((StatusCode.Pending, true), (check.Status.ToStatusCode(), check.InteractiveAuthorisationRequired));
            Assert.Equal(new[] { "OAuth sign-in is required to perform this operation." }, check.Errors);
            // Errors can be null on success, so it is joined through an empty sequence and the
            // expected text is "".
            Assert.Equal((StatusCode.Success, ""), (signed_in.Status.ToStatusCode(), string.Join(" ", signed_in.Errors ?? Enumerable.Empty<string>())));
            // It ran on the Newtonsoft.Json of its folder, the .NET Standard build: the .NET Framework build needs
            // System.Security.Permissions, which 031 lacks (this test process has it).
            var json = AppDomain.CurrentDomain.GetAssemblies().Single(assembly => assembly.GetName().Name == "Newtonsoft.Json" && assembly.Location.StartsWith(server.Root));
            Assert.Equal(".NETStandard,Version=v2.0", json.GetCustomAttribute<TargetFrameworkAttribute>().FrameworkName);
        }
    }
}
