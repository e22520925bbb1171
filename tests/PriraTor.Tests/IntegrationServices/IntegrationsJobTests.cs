/*
 * Checks the integrations listing and detail routes of a started server after one connector
 * assembly has been handed in. It also checks the error answer for an id the server does not know.
 * The three requests run in turn on the same server, so the listing, the detail and the unknown-id
 * answer all reflect the same single handed-in connector.
 */
namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;
    using Newtonsoft.Json.Linq;
    using PriraTor.IntegrationServices;
    using Xunit;

    /// <summary>api/integrations on the started server, with the DocuWare service connector handed in.</summary>
    public sealed class IntegrationsJobTests
    {
        [Fact]
        public async Task Integrations_ListTheConnectors_GiveOneById_AndAnswerAnUnknownIdWithTheCodesMessage()
        {
            // The connector is handed in after the server starts, so it appears without coming
            // from a catalogue.
            using var server = new IntegrationServer(new ApplicationLicenseProvider(), true);
            server.HandIn(Path.Combine(AppContext.BaseDirectory, "DocuWare.dll"));

            var all = JArray.Parse(await server.Client.GetStringAsync("api/integrations"));
            var one = JObject.Parse(await server.Client.GetStringAsync("api/integrations/DocuWare"));
            var unknown = await server.Client.GetAsync("api/integrations/NoSuchConnector");

            Assert.Equal("DocuWare", (string)Assert.Single(all)["id"]);
            // The connector is listed and described even though isLicensed is false; it reports
            // upload support but no browse support.
            Assert.Equal(("DocuWare", true, false, false), ((string)one["id"], (bool)one["supportsUpload"], (bool)one["supportsBrowse"], (bool)one["isLicensed"]));
            Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
            // The body is a JSON string, so the expected message includes its surrounding quotes.
            Assert.Equal("\"Integration Id 'NoSuchConnector' does not exist\"", await unknown.Content.ReadAsStringAsync());
        }
    }
}
