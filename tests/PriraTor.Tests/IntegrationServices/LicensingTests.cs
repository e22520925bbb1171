namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using PriraTor.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The licence checks the server rests on: the ConnectorsManager keeps no connector the licence does not cover, and
    /// the controllers refuse an unlicensed one. The licence data enables no module (no licence is installed here).
    /// </summary>
    public sealed class LicensingTests
    {
        [Fact]
        public async Task CatalogueConnector_TheLicenceDoesNotCover_IsRefusedByTheManager()
        {
            var docuware = Path.Combine(AppContext.BaseDirectory, "DocuWare.dll");
            using var server = new IntegrationServer(new TestServices(IntegrationFolders.NoModules()), false, docuware);

            Assert.Equal("[]", await server.Client.GetStringAsync("api/integrations"));
            Assert.Contains("Connector 'DocuWare' is not licensed and will be ignored", server.Log.Logger.Messages);
        }

        [Fact]
        public async Task UnlicensedConnector_IsRefusedByTheControllers()
        {
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            server.HandIn(Path.Combine(AppContext.BaseDirectory, "DocuWare.dll"));

            var response = await server.Client.GetAsync("api/integrations/DocuWare/upload/actions");

            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
            Assert.Equal("\"Integration is not licensed for use: IntegrationId='DocuWare'\"", await response.Content.ReadAsStringAsync());
        }
    }
}
