namespace PriraTor.Tests.Framework.Therefore
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Win32;
    using PriraTor.Interfaces;
    using ThereforePlugin;
    using Xunit;

    public class ThereforeTests
    {
        private const string NoClient = "Unable to connect. Please ensure Therefore client is installed and API (TheAPI.dll) is registered";
        private const string ClientTypeLib = @"TypeLib\{37687F89-8603-4E42-A5F4-4FBAB011D5F3}";

        private readonly string _folder = TestPaths.NewFolder();
        private readonly LoggingHost _host = new LoggingHost();
        private readonly Connection _connection = new Connection();

        /// <summary>The host's log as well as its user messages.</summary>
        private class LoggingHost : TestPluginHost, ILogging
        {
            public readonly List<string> Log = new List<string>();
            public new void LogPluginMessage(string log_message, PluginDebugLevel log_level) => Log.Add(log_message);
        }

        /// <summary>The connect job as the host runs it: initialise, then connect as the current user (no user name
        /// or password); with client_registered the client's TypeLib key is in the registry meanwhile, as its setup
        /// writes it.</summary>
        private bool Connect(bool client_registered = false)
        {
            Assert.Null(Registry.ClassesRoot.OpenSubKey(ClientTypeLib));
            if (!client_registered)
            {
                return _host.Start(_connection);
            }
            var had_typelib = Registry.ClassesRoot.OpenSubKey("TypeLib") != null;
            Registry.ClassesRoot.CreateSubKey(ClientTypeLib + @"\3.0\0").Close();
            try
            {
                return _host.Start(_connection);
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(ClientTypeLib);
                if (!had_typelib) Registry.ClassesRoot.DeleteSubKey("TypeLib");
            }
        }

        /// <summary>The upload job as the host runs it: connect (no client here), then upload a document made here
        /// with the fields given as name, value...; Amount is a Currency field.</summary>
        private bool Upload(params string[] name_values)
        {
            Connect();
            var document = Path.Combine(_folder, "scan.pdf");
            File.WriteAllText(document, "%PDF-1.4");
            var fields = TestPluginHost.Fields(name_values);
            foreach (var i in Enumerable.Range(0, fields.Length).Where(i => fields[i].FieldName == "Amount"))
            {
                fields[i].SelectedType = "Currency";
            }
            return _host.Upload(_connection, document, "", fields);
        }

        [Fact]
        public void WithoutTheClientConnectAsksForIt()
        {
            Assert.False(Connect());
            Assert.Equal(new[] { NoClient }, _host.UserMessages);
        }

        [Fact]
        public void WithTheClientRegisteredTheComCreateFailsAndConnectReportsAndLogsIt()
        {
            Assert.False(Connect(client_registered: true));

            var message = Assert.Single(_host.UserMessages);
            Assert.StartsWith("Connect failed - ", message);
            Assert.Contains(_host.Log, line => line.EndsWith(" Exception: " + message.Substring("Connect failed - ".Length)));
            Assert.DoesNotContain(_host.Log, line => line.StartsWith("Connecting to server"));
        }

        [Fact]
        public void UploadReadsTheFieldsAndLineItemsThenAsksForACategory()
        {
            File.WriteAllText(Path.Combine(_folder, "lines.csv"), "Description,Qty\r\nPaper,2\r\n\r\nInk,1\r\n");

            Assert.False(Upload("Amount", "12.50", "Lines:1:Item", "Description", "Lines:2:Item", "Qty", "Line Items Index Path", "lines.csv"));

            Assert.Equal(new[] { NoClient, "Category is required to create new document" }, _host.UserMessages);
            // The relative CSV path is the document's folder's; the first configured row names the CSV column
            // of every line, the header line and the blank line give no row.
            Assert.Contains($"Line items file path = '{Path.Combine(_folder, "lines.csv")}'", _host.Log);
            Assert.Contains("Reading field 'Amount'; Type='Currency'; Value='12.50'", _host.Log);
            Assert.Equal(new[] { "Paper", "Ink" }, _host.Log.Where(l => l.StartsWith("Reading field 'Item'")).Select(l => l.Split('\'')[5]));
        }

        [Fact]
        public void ATableFieldNameOutOfPatternStopsTheUpload()
        {
            Assert.False(Upload("Category", "Invoices", "Lines:x:Item", "Paper"));

            Assert.Equal("Table column field name 'Lines:x:Item' is formatted incorrectly, it should be {TableCaption}:{RowNumber}:{ColumnName}", _host.UserMessages.Last());
        }

        [Fact]
        public void InCsvModeTheSkipLineColumnLeavesLinesOut()
        {
            File.WriteAllText(Path.Combine(_folder, "lines.csv"), "Description,Omit\r\nPaper,true\r\nInk,false\r\n");

            Assert.False(Upload("Lines:1:Item", "Description", "Lines:1:Skip Line", "Omit", "Line Items Index Path", "lines.csv"));

            Assert.Equal(new[] { "Ink" }, _host.Log.Where(l => l.StartsWith("Reading field 'Item'")).Select(l => l.Split('\'')[5]));
        }

        [Fact]
        public void UnconnectedImportBrowseAndOutputAskTheHostToConnect()
        {
            Connect();
            var parameters = new UserConfigurableParameter[0];
            string path = null, value = null;
            string[] values = null, hidden = null;

            Assert.Equal(2, _connection.ImportHandler.ImportDocument(_folder, ref parameters, ref path));
            Assert.Equal(2, _connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden));
            Assert.Equal(2, _connection.KFIHandler.EditCustomParameter("Category", ref parameters, ref value));
            Assert.Equal(2, _connection.OutputHandler.OutputDocument(Path.Combine(_folder, "scan.pdf"), ref parameters, ""));
        }

        [Fact]
        public void RecentDocumentPropertiesGiveTheLastDocumentIdAndDescriptionItsName()
        {
            Connect();
            var value = "";

            Assert.Equal(1, _connection.RecentDocumentProperty((int)RecentDocProperty.Id, ref value));
            Assert.Equal("0", value);
            Assert.Equal(1, _connection.RecentDocumentProperty((int)IOutput.DynamicProperties.IOutput_DP_DATA_LOCATION, ref value));
            Assert.Equal("Document ID", value);
            Assert.Equal(0, _connection.RecentDocumentProperty(5, ref value));
        }
    }
}
