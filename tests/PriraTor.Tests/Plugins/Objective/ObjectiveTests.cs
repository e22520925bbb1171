/*
 * Runs the plugin's connect, upload, field-listing and lookup jobs through a HostedPlugin against
 * a file-based object store, then checks results by reading the store's files directly. Each test
 * instance copies the sample repository into its own temporary folder and points the host at it
 * through OBJPB_STORE, with LD_LIBRARY_PATH set to the library's build output. Objects are files
 * under objects/ holding name=value lines, and uploaded content lands in content/ as
 * id_version.pdf. Dispose removes the host and then the whole copy.
 */
namespace PriraTor.Tests.Plugins.Objective
{
    using System;
    using System.IO;
    using System.Linq;
    using PriraTor.Interfaces;
    using Xunit;

    /// <summary>
    /// The Objective plugin's jobs that need no dialog, run through the runtime and the PluginHost on the objpb stand-in
    /// (stubs/objpb: the host finds libobjpb.so on LD_LIBRARY_PATH through the plugin's dllmap) over a copy of its
    /// sample repository.
    /// </summary>
    public sealed class ObjectiveTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, and no test
        /// sees another's writes; the "N" format gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string _store = Path.Combine(Path.GetTempPath(), "objpb-" + Guid.NewGuid().ToString("N"));
        private readonly HostedPlugin _host;

        public ObjectiveTests()
        {
            // The sample sits in the checkout, and only its copy is ever changed.
            var sample = Path.Combine(HostedPlugin.Checkout, "stubs", "objpb", "sample");
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Keeping each file's path relative to the sample preserves the objects/ and
                // content/ layout that Lines, Attr and Named read.
                var copy = Path.Combine(_store, Path.GetRelativePath(sample, file));
                // Creating a folder that already exists does nothing, so files sharing a folder
                // are fine.
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // The copy is finished before the host is created, so the store is complete whenever
            // the plugin first reads it.
            _host = new HostedPlugin("ObjectivePlugin", ("OBJPB_STORE", _store),
                ("LD_LIBRARY_PATH", Path.Combine(HostedPlugin.Checkout, "stubs", "objpb", "bin", "Debug", "netstandard2.0")));
        }

        public void Dispose()
        {
            _host.Dispose();
            // The recursive delete also removes the objects and content the tests wrote, not only
            // the copied sample.
            Directory.Delete(_store, true);
        }

        /// <summary>The connect job: the server and port as Alice.</summary>
        private bool Connect(string server = "objective.local", string password = "secret") =>
            _host.Connect("Server", server, "Port", "8080", "Login", "alice", "Password", password);

        /// <summary>The upload job: connect, then upload a PDF made here with the fields given as name, value...</summary>
        private bool Upload(string text, params string[] name_values)
        {
            // Asserting the connect here means a false result from Upload is the upload's own
            // failure.
            Assert.True(Connect());
            var pdf = Path.Combine(_host.NewFolder("documents-" + text), "scan.pdf");
            // The text is written into the file, so "invoice" gives content "%PDF-1.4 invoice",
            // which the tests read back from the store.
            File.WriteAllText(pdf, "%PDF-1.4 " + text);
            return _host.Upload(pdf, "", HostedPlugin.Fields(name_values));
        }

        /// <summary>The stand-in's attribute lines of an object.</summary>
        private string[] Lines(string id) => File.ReadAllLines(Path.Combine(_store, "objects", id));

        /// <summary>The stand-in's value of an attribute of an object, null when unset.</summary>
        private string Attr(string id, string name) =>
            Lines(id).Where(l => l.StartsWith(name + "=")).Select(l => l.Substring(name.Length + 1)).FirstOrDefault();

        /// <summary>The id of the stand-in's object of that name.</summary>
        private string Named(string name) =>
            Directory.GetFiles(Path.Combine(_store, "objects")).Select(Path.GetFileName).Single(id => Lines(id).Contains("name=" + name));

        [Fact]
        public void Connect_SignsInWithServerPortLoginAndPassword()
        {
            Assert.True(Connect());
            Assert.Empty(_host.UserErrorMessages);
        }

        [Fact]
        public void Connect_RefusesABlankServer_AndAWrongPasswordWithTheServersReason()
        {
            Assert.False(Connect(server: ""));
            Assert.False(Connect(password: "wrong"));

            // Both refusals are collected in order: the blank server is refused with the plugin's
            // own message, and the wrong password with the server's error -103.
            Assert.Equal(new[] { "Server name is required to connect to Objective ECM", "Error -103: Invalid user name or password for 'alice'" }, _host.UserErrorMessages);
        }

        [Fact]
        public void Upload_FilesThePdfWithItsCatalogueValuesAndKeywords()
        {
            // Values are given in name, value pairs; a catalogue field is named as section||field,
            // and the id after -obj$ID is what the store records (fA3 as parent, kA2 as keyword).
            Assert.True(Upload("invoice", "Parent Folder", "Invoices 2024 -obj$ID fA3", "Name", "Invoice 1001", "Document Type", "Report",
                "Invoice Details||Invoice Number", "INV-1001", "Amount", "250", "Keywords", "Finance/Invoices -obj$ID kA2"));

            var id = Named("Invoice 1001");
            // Attr strips the attribute name and "=", so "cat.cA1.Amount=250" gives "250";
            // catalogue values land under the cat.cA1 prefix.
            Assert.Equal(new[] { "fA3", "dotdA100", "INV-1001", "250", "kA2" },
                new[] { "id_parent", "id_type_definition", "cat.cA1.Invoice Number", "cat.cA1.Amount", "keywords" }.Select(a => Attr(id, a)));
            // A new document's first content is stored as its id followed by "_1.pdf".
            Assert.Equal("%PDF-1.4 invoice", File.ReadAllText(Path.Combine(_store, "content", id + "_1.pdf")));
        }

        [Fact]
        public void Upload_ToAParentDocumentAddsAVersion()
        {
            // A Parent Document value makes the upload add a version to existing object A5 rather
            // than create a new object.
            Assert.True(Upload("second", "Parent Document", "Existing Report -obj$ID A5"));

            Assert.Equal("2", Attr("A5", "id_version_current"));
            Assert.Equal("%PDF-1.4 second", File.ReadAllText(Path.Combine(_store, "content", "A5_2.pdf")));
        }

        [Fact]
        public void Upload_ToAParentDocumentWithAWorkflowThatCannotStart_Fails()
        {
            // A workflow the store lacks makes the whole upload return false.
            Assert.False(Upload("second", "Parent Document", "Existing Report -obj$ID A5", "Run Workflow", "wA9"));

            Assert.Contains("Run workflow wA9 failed. Error = Error -801: Workflow 'wA9' not found", _host.UserErrorMessages);
        }

        [Fact]
        public void Upload_LinksTheNewDocumentToTheLinkToDocument()
        {
            // A bare id works as the Parent Folder, without the name and -obj$ID form.
            Assert.True(Upload("letter", "Parent Folder", "fA3", "Name", "Letter", "Document Type", "Report", "Link To", "Existing Report -obj$ID A5"));

            Assert.Equal("A5:1", Attr(Named("Letter"), "links"));
        }

        [Fact]
        public void Upload_AFieldTheCatalogueLacksFailsTheUpload_AndTheNewDocumentIsDeleted()
        {
            // Counting objects first shows that the document created and then deleted on failure
            // leaves the count unchanged.
            var before = Directory.GetFiles(Path.Combine(_store, "objects")).Length;

            Assert.False(Upload("colour", "Parent Folder", "fA3", "Name", "Colour", "Document Type", "Report", "Invoice Details||Colour", "Red"));

            Assert.Contains("Update catalogue field 'Colour' failed - Error -302: Catalogue 'cA1' has no field 'Colour'", _host.UserErrorMessages);
            Assert.Equal(before, Directory.GetFiles(Path.Combine(_store, "objects")).Length);
        }

        [Fact]
        public void Upload_AKeywordFieldWhosePathHoldsAKeywordThatDoesNotExistFailsTheUpload()
        {
            var objects = Path.Combine(_store, "objects");
            File.WriteAllText(Path.Combine(objects, "tA15"), "name=Subject\nid_type=dotdA64\n");
            // Appending tA15 to cA1's field list gives the catalogue a Subject field; this relies
            // on the sample's cA1 holding exactly "tA1,tA2,tA3".
            File.WriteAllText(Path.Combine(objects, "cA1"), File.ReadAllText(Path.Combine(objects, "cA1")).Replace("tA1,tA2,tA3", "tA1,tA2,tA3,tA15"));

            // The value is a keyword path, and kA9 exists in no object, so validation names it.
            Assert.False(Upload("memo", "Parent Folder", "fA3", "Name", "Memo", "Document Type", "Report", "Invoice Details||Subject", "kA1/kA9"));

            Assert.Contains("Subject field validation failed: Unable to find keyword with id kA9", _host.UserErrorMessages);
        }

        [Fact]
        public void GetCustomUploadFields_GivesTheFieldsOfTheDocumentTypesCatalogues()
        {
            Assert.True(Connect());
            var upload = _host.Plugin.UploadInterface;
            var fields = HostedPlugin.Fields("Document Type", "Report");
            var parameters = upload.UploadParameters;
            UploadTargetField[] custom = null;

            // GetCustomUploadFields fills custom with the Report type's catalogue fields, each
            // named section||field and listed with its type.
            Assert.Equal(1, upload.GetCustomUploadFields(ref fields, ref parameters, ref custom));
            Assert.Equal(new[] { "Invoice Details||Invoice Number String", "Invoice Details||Amount Number", "Invoice Details||Region String" },
                custom.Select(f => f.FieldName + " " + f.SelectedType));
        }

        [Fact]
        public void Kfi_LookupValue_SearchesAndFillsTheReturnFormat()
        {
            Assert.True(Connect());
            // One empty slot is passed by ref, and Browse replaces the array with its results.
            var values = new[] { "" };
            string[] hidden = null;

            // The query names type, field and value, and the return format fills {TITLE} and the
            // catalogue field {cA1:Amount} from the matching object.
            Assert.Equal(1, _host.Browse(ref values, ref hidden, "Browse Mode", "Lookup Value", "Lookup Query", "Report/Invoice Number/INV-0005",
                "Return Format", "{TITLE} ({cA1:Amount})"));
            Assert.Equal(new[] { "Existing Report (120)" }, values);
        }
    }
}
