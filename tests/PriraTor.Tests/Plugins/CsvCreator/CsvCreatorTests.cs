/*
 * Runs the CSV Creator plugin's upload job through a HostedPlugin. Upload connects with no
 * parameters, writes scan.pdf into a documents folder and passes the fields and upload parameters;
 * the tests then read back the CSV lines. Field names like Header[n]:Column[m] and
 * Line[n]:Column[m] place values by position. A plain name, or a third part after the column,
 * gives the header name. Each value is written in double quotes.
 */
namespace PriraTor.Tests.Plugins.CsvCreator
{
    using System;
    using System.IO;
    using PriraTor.Interfaces;
    using Xunit;

    /// <summary>The CSV Creator plugin's upload job, run through the runtime and the PluginHost.</summary>
    public sealed class CsvCreatorTests : IDisposable
    {
        /// <summary>
        /// Parameter value that switches a check-box setting on.
        /// </summary>
        private const string Checked = "CheckBox:Checked";

        private readonly HostedPlugin _host = new("CsvCreatorPlugin");
        private readonly string _folder;

        public CsvCreatorTests()
        {
            _folder = _host.NewFolder("documents");
        }

        public void Dispose() => _host.Dispose();

        /// <summary>The upload job: connect (no parameters), upload a document made here.</summary>
        private bool Upload(UploadTargetField[] fields, params string[] parameters)
        {
            Assert.True(_host.Connect());
            var document = Path.Combine(_folder, "scan.pdf");
            // The document is rewritten on every upload, so repeated uploads in one test share its
            // path and therefore its default CSV name.
            File.WriteAllText(document, "%PDF-1.4");
            return _host.Upload(document, "", fields, parameters);
        }

        /// <summary>
        /// Lines of a file under the documents folder, with line endings stripped.
        /// </summary>
        private string[] Lines(string name) => File.ReadAllLines(Path.Combine(_folder, name));

        [Fact]
        public void HeaderAndLineFieldsMakeAQuotedCsv()
        {
            var output = Path.Combine(_folder, "out");
            // The fields arrive out of column order, but the CSV follows the Column numbers. A
            // quote inside a value is doubled, so INV-"1" is written as "INV-""1""".
            Assert.True(Upload(HostedPlugin.Fields("Header[1]:Column[2]", "Amount", "Line[1]:Column[2]", "12.50",
                    "Header[1]:Column[1]", "Invoice", "Line[1]:Column[1]", "INV-\"1\""),
                "CreateHeader", Checked, "OutputFolder", output, "OutputBaseFilename", "invoices", "OutputFileExtension", "csv", "OutputTextEncoding", "UTF8"));

            Assert.Equal(new[] { "\"Invoice\",\"Amount\"", "\"INV-\"\"1\"\"\",\"12.50\"" }, Lines("out/invoices.csv"));
        }

        [Fact]
        public void OtherFieldNamesMakeOneLineNamedByTheFieldsInTheDocumentsFolder()
        {
            // Blank folder, base name and extension: the document's folder and base name, and csv.
            Assert.True(Upload(HostedPlugin.Fields("Customer", "Acme", "Line[1]:Column[1]:Total", "5"), "CreateHeader", Checked));

            // Customer has no position, and Total comes from the third part of its field name;
            // both become header names.
            Assert.Equal(new[] { "\"Customer\",\"Total\"", "\"Acme\",\"5\"" }, Lines("scan.csv"));
        }

        [Fact]
        public void PlaceholdersInTheOutputPathAreReplacedByTheApplication()
        {
            _host.Placeholders["batch"] = "B7";
            // The extension is given with its dot, yet the file name has only one dot.
            Assert.True(Upload(HostedPlugin.Fields("Customer", "Acme"), "OutputBaseFilename", "{batch}-index", "OutputFileExtension", ".txt"));

            Assert.Equal(new[] { "\"Acme\"" }, Lines("B7-index.txt"));
        }

        [Fact]
        public void AppendAddsToTheExistingCsvAndOtherwiseItIsReplaced()
        {
            // An existing one-line CSV for the append to extend.
            File.WriteAllText(Path.Combine(_folder, "scan.csv"), "\"old\"\r\n");

            Assert.True(Upload(HostedPlugin.Fields("Customer", "Acme"), "AppendToExistingCsv", Checked, "CreateHeader", Checked));
            Assert.Equal(new[] { "\"old\"", "\"Acme\"" }, Lines("scan.csv"));

            // Without AppendToExistingCsv the second upload rewrites the whole file, header
            // included.
            Assert.True(Upload(HostedPlugin.Fields("Customer", "Zenith"), "CreateHeader", Checked));
            Assert.Equal(new[] { "\"Customer\"", "\"Zenith\"" }, Lines("scan.csv"));
        }

        [Fact]
        public void CopyDocumentPutsItBesideTheCsvUnderTheCsvsName()
        {
            Assert.True(Upload(HostedPlugin.Fields("Customer", "Acme"), "CopyDocument", Checked, "OutputFolder", Path.Combine(_folder, "out"), "OutputBaseFilename", "acme"));

            // The copy takes the CSV's base name and keeps the document's .pdf extension.
            Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(_folder, "out", "acme.pdf")));
            Assert.True(File.Exists(Path.Combine(_folder, "out", "acme.csv")));
        }

        [Fact]
        public void WithoutFieldsNothingIsWrittenAndTheUserIsTold()
        {
            // An empty field array fails the upload, and no CSV is written.
            Assert.False(Upload(new UploadTargetField[0]));

            Assert.Equal(new[] { "CSV Creator requires one or more upload fields to be defined." }, _host.UserErrorMessages);
            Assert.False(File.Exists(Path.Combine(_folder, "scan.csv")));
        }
    }
}
