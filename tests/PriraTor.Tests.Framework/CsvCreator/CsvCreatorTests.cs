namespace PriraTor.Tests.Framework.CsvCreator
{
    using System.IO;
    using PriraTor.Interfaces;
    using Xunit;

    public class CsvCreatorTests
    {
        private const string Checked = "CheckBox:Checked";

        private readonly string _folder = TestPaths.NewFolder();
        private readonly TestPluginHost _host = new TestPluginHost();

        /// <summary>The upload job as the host runs it: initialise, connect (no parameters), upload a document made here.</summary>
        private bool Upload(UploadTargetField[] fields, params string[] parameters)
        {
            var connection = new CsvCreatorPlugin.Connection();
            Assert.True(_host.Start(connection));
            var document = Path.Combine(_folder, "scan.pdf");
            File.WriteAllText(document, "%PDF-1.4");
            return _host.Upload(connection, document, "", fields, parameters);
        }

        private string[] Lines(string name) => File.ReadAllLines(Path.Combine(_folder, name));

        [Fact]
        public void HeaderAndLineFieldsMakeAQuotedCsv()
        {
            var output = Path.Combine(_folder, "out");
            Assert.True(Upload(TestPluginHost.Fields("Header[1]:Column[2]", "Amount", "Line[1]:Column[2]", "12.50",
                    "Header[1]:Column[1]", "Invoice", "Line[1]:Column[1]", "INV-\"1\""),
                "CreateHeader", Checked, "OutputFolder", output, "OutputBaseFilename", "invoices", "OutputFileExtension", "csv", "OutputTextEncoding", "UTF8"));

            Assert.Equal(new[] { "\"Invoice\",\"Amount\"", "\"INV-\"\"1\"\"\",\"12.50\"" }, Lines("out/invoices.csv"));
        }

        [Fact]
        public void OtherFieldNamesMakeOneLineNamedByTheFieldsInTheDocumentsFolder()
        {
            // Blank folder, base name and extension: the document's folder and base name, and csv.
            Assert.True(Upload(TestPluginHost.Fields("Customer", "Acme", "Line[1]:Column[1]:Total", "5"), "CreateHeader", Checked));

            Assert.Equal(new[] { "\"Customer\",\"Total\"", "\"Acme\",\"5\"" }, Lines("scan.csv"));
        }

        [Fact]
        public void PlaceholdersInTheOutputPathAreReplacedByTheHost()
        {
            _host.Placeholders["batch"] = "B7";
            Assert.True(Upload(TestPluginHost.Fields("Customer", "Acme"), "OutputBaseFilename", "{batch}-index", "OutputFileExtension", ".txt"));

            Assert.Equal(new[] { "\"Acme\"" }, Lines("B7-index.txt"));
        }

        [Fact]
        public void AppendAddsToTheExistingCsvAndOtherwiseItIsReplaced()
        {
            File.WriteAllText(Path.Combine(_folder, "scan.csv"), "\"old\"\r\n");

            Assert.True(Upload(TestPluginHost.Fields("Customer", "Acme"), "AppendToExistingCsv", Checked, "CreateHeader", Checked));
            Assert.Equal(new[] { "\"old\"", "\"Acme\"" }, Lines("scan.csv"));

            Assert.True(Upload(TestPluginHost.Fields("Customer", "Zenith"), "CreateHeader", Checked));
            Assert.Equal(new[] { "\"Customer\"", "\"Zenith\"" }, Lines("scan.csv"));
        }

        [Fact]
        public void CopyDocumentPutsItBesideTheCsvUnderTheCsvsName()
        {
            Assert.True(Upload(TestPluginHost.Fields("Customer", "Acme"), "CopyDocument", Checked, "OutputFolder", Path.Combine(_folder, "out"), "OutputBaseFilename", "acme"));

            Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(_folder, "out", "acme.pdf")));
            Assert.True(File.Exists(Path.Combine(_folder, "out", "acme.csv")));
        }

        [Fact]
        public void WithoutFieldsNothingIsWrittenAndTheUserIsTold()
        {
            Assert.False(Upload(new UploadTargetField[0]));

            Assert.Equal(new[] { "CSV Creator requires one or more upload fields to be defined." }, _host.UserMessages);
            Assert.False(File.Exists(Path.Combine(_folder, "scan.csv")));
        }
    }
}
