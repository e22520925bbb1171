/*
 * Runs a classic upload plugin through a started server whose licence data enables no module. The
 * test first confirms that the HTTP route refuses the plugin. It then calls the plugin's
 * update-properties command directly, and finally adds and starts an upload task that writes a CSV
 * file into a folder under the server root. The task's settings and fields decide the file's name,
 * its header and its row.
 */
namespace PriraTor.Tests.IntegrationServices
{
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using PriraTor.IntegrationServices.Commands.Input;
    using PriraTor.IntegrationServices.Contracts.V1.Request;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The CSV Creator classic plugin as an upload integration of the started server: its details and its commands run
    /// through the runtime's Plugin in PluginHosts. The licence refuses it, so its routes answer 403, and the test begins
    /// behind that check with the upload plugin the manager would keep.
    /// </summary>
    public sealed class UploadPluginTests
    {
        [Fact]
        public async Task CsvCreator_GivesItsSettingsAndFieldsByUpdateProperties_AndAnUploadTaskWritesItsCsv()
        {
            using var server = new IntegrationServer(new TestServices(IntegrationFolders.NoModules()), true);
            // The plugin is handed in as the manager would keep it, so it can be used even though
            // the licence refuses it.
            var plugin = server.HandInPlugin("CsvCreatorPlugin");
            var output = Directory.CreateDirectory(Path.Combine(server.Root, "csv")).FullName;

            // Through the controllers the same plugin is refused; the 403 is asserted below.
            var refused = await server.Client.PostAsync($"api/integrations/{plugin.Id}/upload/updateProperties",
                new StringContent(JsonConvert.SerializeObject(new UpdateUploadPropertiesRequest()), Encoding.UTF8, "application/json"));
            // Calling the plugin directly bypasses that refusal. GetCustomUploadFields asks it to
            // return its custom fields as well.
            var properties = plugin.UpdateUploadProperties(new UpdatePropertiesCommandInput
            {
                ConnectionSettings = plugin.ConnectionSettings, UploadSettings = new[] { UploadTaskTests.Setting("OutputFolder", output) }, BuiltinFields = [],
                CustomFields = UploadTaskTests.Fields(true, "Customer", "Acme"), GetCustomUploadFields = true
            });
            // The task is read again while its status is Waiting or Running, so the assertions see
            // its final state.
            var task = await UploadTaskTests.ReadWhile(server, await UploadTaskTests.AddAndStart(server, UploadTaskTests.NewTask(plugin.Id, "", [],
                new[] { UploadTaskTests.Setting("OutputFolder", output), UploadTaskTests.Setting("OutputBaseFilename", "invoices"), UploadTaskTests.Setting("CreateHeader", "CheckBox:Checked") },
                "Customer", "Acme", "Line[1]:Column[1]:Total", "5")), "Waiting", "Running");

            Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
            Assert.True(properties.Success);
            Assert.Equal(output, properties.UploadSettings.Single(setting => setting.Id == "OutputFolder").Value);
            // The plugin reports seven upload settings; OutputFolder keeps the value that was sent
            // in.
            Assert.Equal(7, properties.UploadSettings.Count());
            Assert.Equal(("Customer", "Acme"), (properties.CustomFields.Single().FieldName, properties.CustomFields.Single().Value));
            Assert.Equal(new[] { "String" }, properties.FieldTypes);
            Assert.True(properties.AllowUserToAddFields);
            Assert.Equal("Completed", (string)task["statusCode"]);
            // The header row comes from the field names and the second row from their values. The
            // line/column field contributes its last segment, Total, as its column name. The file
            // name is OutputBaseFilename plus .csv.
            Assert.Equal(new[] { "\"Customer\",\"Total\"", "\"Acme\",\"5\"" }, File.ReadAllLines(Path.Combine(output, "invoices.csv")));
        }
    }
}
