/*
 * Runs the plugin's connect and upload jobs end to end. Each test gets a fresh HostedPlugin and a
 * server started on a private copy of the sample data, then drives the plugin through the host's
 * Connect and Upload. Outcomes are checked by reading the XML records the server writes under the
 * copied folder's store subfolder. Upload always connects first, so a failed connect stops a test
 * at that assertion rather than inside the upload. Messages the plugin reports accumulate in the
 * host's UserErrorMessages over a whole test, so tests expecting several compare the full list in
 * order.
 */
namespace PriraTor.Tests.Plugins.LivelinkECM
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The LivelinkECM plugin's connect and upload jobs run through the runtime and the PluginHost, with each connector
    /// DLL (111: V10.0, 112: V10.5), against the CWS stand-in (stubs/CwsServer) on a copy of its sample data.
    /// </summary>
    public sealed class LivelinkECMTests : IDisposable
    {
        /// <summary>
        /// Built before the constructor body runs, so the plugin is already loaded and its
        /// temporary root exists when NewFolder is called below.
        /// </summary>
        private readonly HostedPlugin _host = new("PriraTor.Plugins.LivelinkECM");
        private readonly string _folder;
        private readonly StandInServer _server;

        public LivelinkECMTests()
        {
            // Copies the sample data and the PDF into this test's own folder, so the server never
            // writes to the checked-out files, and the host removes the copies when it deletes its
            // root.
            _folder = _host.NewFolder("cws");
            foreach (var file in new[] { "sample-data.json", "contract.pdf" })
                File.Copy(Path.Combine(HostedPlugin.Checkout, "stubs", "CwsServer", file), Path.Combine(_folder, file));
            // The server gets the copy's path; the store folder that Stored and StoredId read is
            // the server's output beside that copy.
            _server = new StandInServer("CwsServer", Path.Combine(_folder, "sample-data.json"));
        }

        /// <summary>
        /// The server is stopped before the host deletes the root folder that holds the data the
        /// server works on.
        /// </summary>
        public void Dispose()
        {
            _server.Dispose();
            _host.Dispose();
        }

        /// <summary>
        /// The id, value pairs are matched by HostedPlugin.Values to the plugin's connection
        /// parameters by id, and any parameter not named keeps its default; for example "Password",
        /// "wrong" sets only the Password parameter.
        /// </summary>
        private bool Connect(string version, string password = "scan") =>
            _host.Connect("Host", _server.Url, "Username", "scanner", "Password", password, "AuthenticationMode", "Credentials", "ServerVersion", version);

        /// <summary>
        /// The upload job: connect with the version, upload a new scan.pdf filed by the fields given as name, value...
        /// (::Amount an Integer attribute), with the upload parameters given by id.
        /// </summary>
        private bool Upload(string version, string[] name_values, params string[] parameters)
        {
            Assert.True(Connect(version));
            // Each call rewrites scan.pdf with a new Guid, so two uploads in one test send
            // different bytes and a stored file can be matched to the upload that made it.
            var pdf = Path.Combine(_folder, "scan.pdf");
            File.WriteAllText(pdf, "%PDF-1.4 " + Guid.NewGuid());
            var fields = HostedPlugin.Fields(name_values).Select(f =>
            {
                // Only names ending in ::Amount are sent as Integer; every other field goes as
                // String.
                f.SelectedType = f.FieldName.EndsWith("::Amount") ? "Integer" : "String";
                return f;
            }).ToArray();
            return _host.Upload(pdf, "", fields, parameters);
        }

        /// <summary>The stand-in's record of a node (store/id.xml).</summary>
        private XElement Stored(int id) => XElement.Load(Path.Combine(_folder, "store", id + ".xml"));

        /// <summary>
        /// Single throws unless exactly one stored record has the name, so a test relies on each
        /// name it looks up being held by one record only.
        /// </summary>
        private int StoredId(string name) => (int)Directory.GetFiles(Path.Combine(_folder, "store"), "*.xml")
            .Select(XElement.Load).Single(n => (string)n.Attribute("name") == name).Attribute("id");

        /// <summary>
        /// Reads only the first category element and needs exactly one attribute of that name in
        /// it; the value comes back as text, so the Integer Amount compares as "42".
        /// </summary>
        private static string Value(XElement node, string attribute) =>
            node.Element("category").Elements("attribute").Single(a => (string)a.Attribute("name") == attribute).Element("value").Value;

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void ConnectSignsInWithTheVersionsConnector(string version)
        {
            Assert.True(Connect(version));
            Assert.Empty(_host.UserErrorMessages);
        }

        [Fact]
        public void ConnectRefuses97AndReportsTheServersMessageForAWrongPassword()
        {
            // Each failed attempt adds one message, so the list ends up holding exactly these two,
            // with the version refusal first.
            Assert.False(Connect("V9.7.1"));
            Assert.False(Connect("V10.0", password: "wrong"));

            Assert.Equal(new[] { "Livelink 9.7.X is no longer supported.", "Unable to connect to Content Server - ConnectionV10_Class: Invalid username/password specified." },
                _host.UserErrorMessages);
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void UploadStoresThePdfWithItsCategoryThenAsANewVersion(string version)
        {
            // Name, value pairs; the names with the 5000::1:: prefix carry category attributes,
            // and Upload types the Amount one as Integer.
            string[] fields = { "Document/Folder", "2100||-2000", "Title", "INV-42", "Description", "Invoice 42", "5000::1::Invoice Number", "INV-42", "5000::1::Amount", "42" };

            Assert.True(Upload(version, fields, "UpdateExistingDocuments", "Disabled"));
            var id = StoredId("INV-42");
            // Compares the uploaded bytes with version 1's stored file before the second Upload
            // overwrites scan.pdf.
            Assert.Equal(File.ReadAllBytes(Path.Combine(_folder, "scan.pdf")), File.ReadAllBytes(Path.Combine(_folder, "store", id.ToString(), "1", "scan.pdf")));
            // The same title uploaded with updating enabled is stored against the same id, which
            // is why the record read below lists versions 1 and 2.
            Assert.True(Upload(version, fields, "UpdateExistingDocuments", "Enabled"));

            var stored = Stored(id);
            // The Description field ends up as the node's comment, and the part of the folder
            // value before || as its parentId.
            Assert.Equal(("2100", "Invoice 42"), ((string)stored.Attribute("parentId"), (string)stored.Attribute("comment")));
            Assert.Equal(new[] { "1", "2" }, stored.Elements("version").Select(v => (string)v.Attribute("number")));
            Assert.Equal(("INV-42", "42"), (Value(stored, "Invoice Number"), Value(stored, "Amount")));
        }

        [Fact]
        public void UploadAgainWithoutUpdatingExistingDocumentsIsRefused()
        {
            string[] fields = { "Document/Folder", "2100||-2000", "Title", "INV-43" };

            // The same Title sent twice with updating disabled: only the second upload is refused,
            // and it adds the only message.
            Assert.True(Upload("V10.0", fields, "UpdateExistingDocuments", "Disabled"));
            Assert.False(Upload("V10.0", fields, "UpdateExistingDocuments", "Disabled"));

            Assert.Equal(new[] { "Unable to create the document - ConnectionV10_Class: An item with the name 'INV-43' already exists." }, _host.UserErrorMessages);
        }

        [Fact]
        public void UploadCreatesMissingSubFoldersWithTheirCategories()
        {
            // With CreateMissingFolders at Yes, the SubFolder1 and SubFolder2 values name folders
            // created under the destination, and the [SubFolder2] prefix puts that category
            // attribute on the second new folder instead of the document.
            Assert.True(Upload("V10.5", new[] { "Document/Folder", "2100||-2000", "SubFolder1", "2026", "SubFolder2", "March", "[SubFolder2]5000::1::Invoice Number", "BATCH-3" },
                "CreateMissingFolders", "Yes"));

            // Checks the whole chain: the second folder's parent is the first, it holds the
            // attribute, and the PDF stored under its file name has the second folder as parent.
            var march = Stored(StoredId("March"));
            Assert.Equal(StoredId("2026"), (int)march.Attribute("parentId"));
            Assert.Equal("BATCH-3", Value(march, "Invoice Number"));
            Assert.Equal((int)march.Attribute("id"), (int)Stored(StoredId("scan.pdf")).Attribute("parentId"));
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void UploadClassifiesMarksSecuresAndStartsTheWorkflow(string version)
        {
            // No upload parameters are given, so every one stays at its default; the
            // classification, marking, security and workflow values all travel as ordinary String
            // fields.
            Assert.True(Upload(version, new[] { "Document/Folder", "2100||-2000", "Title", "INV-44", "Classification", "7002", "RMSubject", "Stationery",
                "MarkOfficial", "Yes", "SecurityLevel", "1", "SupplementalMarkings", "FIN", "WorkflowMap", "2102||-2000" }));

            var stored = Stored(StoredId("INV-44"));
            Assert.Equal("7002", (string)stored.Element("classification").Attribute("id"));
            Assert.Equal("Stationery", (string)stored.Element("Records").Element("Subject"));
            Assert.Equal(("true", "1", "FIN"), ((string)stored.Attribute("official"), (string)stored.Attribute("securityLevel"), (string)stored.Element("suppMark")));
            Assert.Equal("2102", (string)stored.Element("workflow").Attribute("map"));
        }

        [Fact]
        public void UploadStopsAtAnUnknownFieldName()
        {
            // A single unrecognised name fails the whole upload with one message that names it.
            Assert.False(Upload("V10.0", new[] { "Document/Folder", "2100||-2000", "Colour", "red" }));
            Assert.Equal(new[] { "Unknown field detected - Colour" }, _host.UserErrorMessages);
        }
    }
}
