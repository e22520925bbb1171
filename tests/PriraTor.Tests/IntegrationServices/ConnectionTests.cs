namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Contracts.V1.Models;
    using PriraTor.IntegrationServices.Contracts.V1.Response;
    using PriraTor.IntegrationServices.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// checkUserAuth with the Dropbox connector (handed in, behind the licence check): a user who has not signed in with
    /// OAuth is asked to sign in interactively, before the connector reads its settings or calls the provider.
    /// </summary>
    public sealed class ConnectionTests
    {
        [Fact]
        public async Task CheckUserAuth_AsksAUserWhoHasNotSignedInToSignIn()
        {
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            var folder = Path.Combine(IntegrationServer.RepositoryRoot, "projects/PriraTor.Connectors.Dropbox/bin/Debug/net48");
            var connector = server.HandIn(Path.Combine(folder, "PriraTor.Connectors.Dropbox.dll"), Path.Combine(folder, "Dropbox.Api.dll"));

            var check = await IntegrationServer.BehindLicenceCheck<IActionProvider, ActionResult>(connector, null, (operation, _, context) =>
            {
                var settings = new ConnectorSettings(new ListLogger());
                operation.ConnectionSettings(context, settings);
                settings.Populate(new[] { new SettingValue { Id = "RedirectUri", Value = "http://localhost/" } }, IntegrationPasswordTransform.Base64Decode);
                return Task.FromResult(operation.CheckUserAuth(context, settings, ((ClientAuthorisation)null).ConvertToClientAuthorisationNonNull()));
            });

            Assert.Equal((StatusCode.Pending, true), (check.Status.ToStatusCode(), check.InteractiveAuthorisationRequired));
            Assert.Equal(new[] { "OAuth sign-in is required to perform this operation." }, check.Errors);
        }
    }
}
