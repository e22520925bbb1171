/*
 * Each test gets a fresh host and a fresh library folder copied from the sample, because xUnit
 * creates a new instance of the class per test. StandInServer then serves that copy. The helpers
 * drive the plugin: Connect fills in default credentials, Upload connects and then sends a small
 * PDF written for the test, DocumentTypes browses types as a list, and Document reads one entry
 * back from library.xml. Assertions check library.xml, the stored file bytes, the host's Log and
 * its UserErrorMessages, which collects the user-facing errors in the order they were raised.
 */
namespace PriraTor.Tests.Plugins.DorsaRix
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using PriraTor.Interfaces;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The DorsaRix plugin's connect, upload and list jobs run through the runtime and the PluginHost, with the connector
    /// stand-in beside the plugin and the server stand-in (stubs/DorsaRixServer) on a copy of its sample library.
    /// </summary>
    public sealed class DorsaRixTests : IDisposable
    {
        // The host runs without MONO_IOMAP, as the launcher starts it: Mono's Path then does not split '\' server paths.
        private readonly HostedPlugin _host = new("PriraTor.Plugins.DorsaRix", ("MONO_IOMAP", null));
        /// <summary>
        /// Root of the copied library; library.xml and the stored version files are read from here.
        /// </summary>
        private readonly string _library;
        /// <summary>
        /// Built over _library, so uploads write into the per-test copy and leave the sample folder
        /// as it was.
        /// </summary>
        private readonly StandInServer _server;

        public DorsaRixTests()
        {
            _library = _host.NewFolder("library");
            var sample = Path.Combine(HostedPlugin.Checkout, "stubs", "DorsaRixServer", "sample");
            // Copies every file under the sample recursively, keeping each file's path relative to
            // the sample root.
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(_library, Path.GetRelativePath(sample, file));
                // File.Copy does not create missing directories, so each file's parent folder is
                // made first.
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // Created only after the copy is complete, so the server works on the whole library.
            _server = new StandInServer("DorsaRixServer", _library);
        }

        public void Dispose()
        {
            // Disposal runs in reverse of creation: the server built in the constructor goes
            // first, then the host from the field initializer.
            _server.Dispose();
            _host.Dispose();
        }

        /// <summary>The connect job with the host, user and password.</summary>
        private bool Connect(string host = null, string user = "scanner", string password = "scan") =>
            _host.Connect("host", host ?? _server.Url + "/dorsarix/", "AuthenticationType", "Credentials", "username", user, "password", password);

        /// <summary>The upload job: connect, upload a PDF made here with the fields given as name, value...</summary>
        private bool Upload(params string[] name_values)
        {
            // Asserting here makes a failed connect fail the test at this point instead of
            // surfacing as an upload that returned false.
            Assert.True(Connect());
            var scan = Path.Combine(_host.NewFolder("scans"), "scan.pdf");
            // This exact text is what the tests later read back from the stored version file to
            // prove the content arrived.
            File.WriteAllText(scan, "%PDF-1.4 april");
            // Fields pair up as name, value; for example "Document Name", "April" gives the name
            // that is stored as April.pdf.
            return _host.Upload(scan, "", HostedPlugin.Fields(name_values));
        }

        /// <summary>The KFI browse of document types as a list (no dialog); -1 when it fails.</summary>
        private int DocumentTypes(out string[] values)
        {
            values = new[] { "" };
            var hidden = new[] { "" };
            return _host.Browse(ref values, ref hidden, "browse type", "Document Type", "DisplayAsList", "CheckBox:Checked");
        }

        /// <summary>
        /// Reloads library.xml on every call so it reflects what the server wrote; Single throws,
        /// failing the test, when a folder or document name matches none or several entries.
        /// </summary>
        private XElement Document(string folder, string name) =>
            XDocument.Load(Path.Combine(_library, "library.xml")).Descendants("folder").Single(f => (string)f.Attribute("Name") == folder)
                .Elements("document").Single(d => (string)d.Attribute("Name") == name);

        [Fact]
        public void ConnectLoadsTheConnectorBesideThePluginAndReusesItForTheSameHostAndUser()
        {
            // The DocumentTypes call between the two connects proves the first connection works
            // before the second connect is checked for reuse.
            Assert.True(Connect());
            Assert.Equal(1, DocumentTypes(out _));
            Assert.True(Connect());

            // The second Connect has the same host and user, so the log must show the existing
            // connection being reused.
            Assert.Contains("Reusing existing connection", _host.Log);
            Assert.Empty(_host.UserErrorMessages);
        }

        [Fact]
        public void ConnectRefusesAHostThatIsNoUrlAndABlankUserWithoutDialogs_AndAWrongPasswordFailsTheFirstCall()
        {
            Assert.False(Connect("not a url"));
            Assert.False(Connect(user: ""));
            // A wrong password still connects; the login is refused only on the first server call,
            // which is why DocumentTypes then returns -1.
            Assert.True(Connect(password: "wrong"));
            Assert.Equal(-1, DocumentTypes(out _));

            // The messages appear in call order, one for each failing step above.
            Assert.Equal(new[] { "Host is not a valid URI: not a url", "Username is required", "Get document types failed - Login failed for user 'scanner'" },
                _host.UserErrorMessages);
        }

        [Fact]
        public void UploadStoresTheFileWithItsNameTypeAndPropertyValues()
        {
            // The document type is given as name::id, so "Invoice::12" stores DocumentTypeID 12.
            // The folder path \Sales\Invoices lands in the folder named Invoices.
            Assert.True(Upload("Folder", @"\Sales\Invoices", "Document Name", "April", "Document Type", "Invoice::12",
                "Amount::Invoice Props::0", "12.50", "Supplier::Invoice Props::0", "A01"));

            var document = Document("Invoices", "April.pdf");
            Assert.Equal("12", (string)document.Attribute("DocumentTypeID"));
            // Property fields come back in the order Amount, then Supplier, with each name taken
            // from the first part of its field name.
            Assert.Equal(new[] { "Amount=12.50", "Supplier=A01" }, document.Element("propertyset").Elements("field").Select(f => f.Attribute("Name").Value + "=" + f.Value));
            // The version's File attribute is a path relative to the library root.
            Assert.Equal("%PDF-1.4 april", File.ReadAllText(Path.Combine(_library, (string)document.Element("version").Attribute("File"))));
        }

        [Fact]
        public void UploadOnAParentDocumentAddsItsNextVersion()
        {
            // Naming an existing document as the parent makes the upload a new version, so the
            // newest version element holds this test's bytes.
            Assert.True(Upload("Parent Document", @"\Sales\Invoices\March.pdf", "Amount::Invoice Props::0", "7"));

            var version = Document("Invoices", "March.pdf").Elements("version").Last();
            Assert.Equal("%PDF-1.4 april", File.ReadAllText(Path.Combine(_library, (string)version.Attribute("File"))));
        }

        [Fact]
        public void UploadWithoutARequiredPropertyLeavesTheContentWithoutMetadata()
        {
            // Amount is required in Invoice Props, so the upload returns false even though the
            // content was already stored.
            Assert.False(Upload("Folder", @"\Sales\Invoices", "Document Name", "March", "Supplier::Invoice Props::0", "A01"));

            // The content went up first, beside the March.pdf already there, under a free name.
            Assert.Null(Document("Invoices", "March (2).pdf").Element("propertyset"));
            Assert.Equal(new[] { "Field Amount of property set Invoice Props is required" }, _host.UserErrorMessages);
        }

        [Fact]
        public void UploadWithADocumentTypeTypedWithoutItsIdFailsBeforeSendingTheContent()
        {
            // "Invoice" has no ::id part, so the upload is rejected and no April.pdf entry is ever
            // created.
            Assert.False(Upload("Folder", @"\Sales\Invoices", "Document Name", "April", "Document Type", "Invoice"));

            Assert.Empty(XDocument.Load(Path.Combine(_library, "library.xml")).Descendants("document").Where(d => (string)d.Attribute("Name") == "April.pdf"));
            Assert.Equal(new[] { "Document type value of Invoice is invalid!" }, _host.UserErrorMessages);
        }

        [Fact]
        public void UploadUnderAFreeNameAssociatesTheDocumentUnderThatName()
        {
            // Because March.pdf already exists, the new document is stored as March (2).pdf, and
            // the association must follow that name.
            Assert.True(Upload("Folder", @"\Sales\Invoices", "Document Name", "March", "Amount::Invoice Props::0", "3",
                "Document Associations", @"\Sales\Invoices\March.pdf || 1"));

            Assert.Equal(@"\Sales\Invoices\March.pdf", (string)Document("Invoices", "March (2).pdf").Element("association")?.Attribute("Path"));
            Assert.Null(Document("Invoices", "March.pdf").Element("association"));
        }

        [Fact]
        public void CustomUploadFieldsAreThePropertiesOfTheSet()
        {
            Assert.True(Connect());
            var fields = HostedPlugin.Fields("Property Set", "Invoice Props");
            var parameters = _host.Plugin.UploadInterface.UploadParameters;
            UploadTargetField[] custom = null;

            // Asking with only a property set returns one custom field per property. The Amount
            // field reads "Amount::Invoice Props::0 NUMBER True": field name, type and mandatory
            // flag.
            Assert.Equal(1, _host.Plugin.UploadInterface.GetCustomUploadFields(ref fields, ref parameters, ref custom));

            Assert.Equal(new[] { "Amount::Invoice Props::0 NUMBER True", "Supplier::Invoice Props::0 CHAR False" },
                custom.Select(f => $"{f.FieldName} {f.SelectedType} {f.UserMandatoryDefault}"));
        }

        [Fact]
        public void DocumentTypesAsAListGiveEveryTypeByNameAndId()
        {
            Assert.True(Connect());

            Assert.Equal(1, DocumentTypes(out var values));
            Assert.Equal(new[] { "Invoice::12", "Letter::13" }, values);
        }

        [Fact]
        public void NotConnectedBrowsingAndChoosingTheOutputPathAskForAConnection()
        {
            // No Connect is made here, so both calls return 2 instead of acting.
            var parameters = _host.Plugin.OutputInterface.OutputParameters;
            var path = "";

            Assert.Equal(2, DocumentTypes(out _));
            Assert.Equal(2, _host.Plugin.OutputInterface.EditCustomParameter("default path", ref parameters, ref path));
        }
    }
}
