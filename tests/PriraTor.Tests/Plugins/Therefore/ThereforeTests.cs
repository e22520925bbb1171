namespace PriraTor.Tests.Plugins.Therefore
{
    using System;
    using System.IO;
    using System.Linq;
    using PriraTor.Interfaces;
    using Xunit;

    /// <summary>
    /// The Therefore plugin's jobs that run under Mono, through the runtime and the PluginHost; the host's registry
    /// (Mono's, at MONO_REGISTRY_PATH) is a folder of this test.
    /// </summary>
    public sealed class ThereforeTests : IDisposable
    {
        private const string NoClient = "Unable to connect. Please ensure Therefore client is installed and API (TheAPI.dll) is registered";

        private readonly string _registry = Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N"));
        private readonly HostedPlugin _host;
        private readonly string _folder;

        public ThereforeTests()
        {
            _host = new HostedPlugin("ThereforePlugin", ("MONO_REGISTRY_PATH", _registry));
            _folder = _host.NewFolder("documents");
        }

        public void Dispose()
        {
            _host.Dispose();
            if (Directory.Exists(_registry))
                Directory.Delete(_registry, true);
        }

        /// <summary>The upload job: connect as the current user (no client here), then upload a document made here with
        /// the fields given as name, value...; Amount is a Currency field.</summary>
        private bool Upload(params string[] name_values)
        {
            Assert.False(_host.Connect());
            var document = Path.Combine(_folder, "scan.pdf");
            File.WriteAllText(document, "%PDF-1.4");
            var fields = HostedPlugin.Fields(name_values);
            foreach (var i in Enumerable.Range(0, fields.Length).Where(i => fields[i].FieldName == "Amount"))
                fields[i].SelectedType = "Currency";
            return _host.Upload(document, "", fields);
        }

        /// <summary>The values the plugin logged reading the Item column, in order.</summary>
        private string[] Items() => _host.Log.Where(l => l.StartsWith("Reading field 'Item'")).Select(l => l.Split('\'')[5]).ToArray();

        [Fact]
        public void WithoutTheClientConnectAsksForIt()
        {
            Assert.False(_host.Connect());
            Assert.Equal(new[] { NoClient }, _host.UserErrorMessages);
        }

        [Fact]
        public void WithTheClientRegisteredTheComCreateFailsAndConnectReportsAndLogsIt()
        {
            // The TypeLib key the client's setup writes, as Mono keeps it: a folder a key, named in lower case.
            Directory.CreateDirectory(Path.Combine(_registry, "ClassesRoot", "typelib", "{37687f89-8603-4e42-a5f4-4fbab011d5f3}", "3.0", "0"));

            Assert.False(_host.Connect());

            var message = Assert.Single(_host.UserErrorMessages);
            Assert.StartsWith("Connect failed - ", message);
            Assert.Contains(_host.Log, line => line.EndsWith(" Exception: " + message.Substring("Connect failed - ".Length)));
            Assert.DoesNotContain(_host.Log, line => line.StartsWith("Connecting to server"));
        }

        [Fact]
        public void UploadReadsTheFieldsAndLineItemsThenAsksForACategory()
        {
            File.WriteAllText(Path.Combine(_folder, "lines.csv"), "Description,Qty\r\nPaper,2\r\n\r\nInk,1\r\n");

            Assert.False(Upload("Amount", "12.50", "Lines:1:Item", "Description", "Lines:2:Item", "Qty", "Line Items Index Path", "lines.csv"));

            Assert.Equal(new[] { NoClient, "Category is required to create new document" }, _host.UserErrorMessages);
            // The relative CSV path is the document's folder's; the first configured row names the CSV column of every
            // line, the header line and the blank line give no row.
            Assert.Contains($"Line items file path = '{Path.Combine(_folder, "lines.csv")}'", _host.Log);
            Assert.Contains("Reading field 'Amount'; Type='Currency'; Value='12.50'", _host.Log);
            Assert.Equal(new[] { "Paper", "Ink" }, Items());
        }

        [Fact]
        public void ATableFieldNameOutOfPatternStopsTheUpload()
        {
            Assert.False(Upload("Category", "Invoices", "Lines:x:Item", "Paper"));

            Assert.Equal("Table column field name 'Lines:x:Item' is formatted incorrectly, it should be {TableCaption}:{RowNumber}:{ColumnName}", _host.UserErrorMessages.Last());
        }

        [Fact]
        public void InCsvModeTheSkipLineColumnLeavesLinesOut()
        {
            File.WriteAllText(Path.Combine(_folder, "lines.csv"), "Description,Omit\r\nPaper,true\r\nInk,false\r\n");

            Assert.False(Upload("Lines:1:Item", "Description", "Lines:1:Skip Line", "Omit", "Line Items Index Path", "lines.csv"));

            Assert.Equal(new[] { "Ink" }, Items());
        }

        [Fact]
        public void UnconnectedImportBrowseAndOutputAskTheApplicationToConnect()
        {
            Assert.False(_host.Connect());
            var plugin = _host.Plugin;
            var parameters = new UserConfigurableParameter[0];
            string[] values = null, hidden = null;
            var value = "";

            Assert.Equal(2, plugin.ImportInterface.ImportDocument(_folder, parameters, "", "").Status);
            Assert.Equal(2, plugin.KfiInterface.BrowseField(ref parameters, ref values, ref hidden));
            Assert.Equal(2, plugin.KfiInterface.EditCustomParameter("Category", ref parameters, ref value));
            Assert.Equal(2, plugin.OutputInterface.OutputDocument(Path.Combine(_folder, "scan.pdf"), parameters, "").Status);
        }
    }
}
