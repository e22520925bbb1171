/*
 * Exercises the DocuShare connector's browse, search, upload-field, upload, amend, download,
 * menu-lookup and sign-in paths against a DocuShareStandIn server. Action<T> builds the Connector,
 * operation context and Context once per test instance, since xUnit creates a new instance for
 * each test. After that, every call gets fresh connection settings and action settings, so one
 * test can switch password or server between calls. The Upload and Amend helpers write the content
 * into the temporary root and build the field set by position from Builtin. Assertions inspect the
 * server's stored XML objects through _standIn. Dispose releases the operation, connector and
 * server, then deletes the root.
 */
namespace PriraTor.Tests.DocuShare
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using BitMiracle.LibTiff.Classic;
    using Microsoft.Extensions.Logging.Abstractions;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using PdfSharp.Pdf.IO;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Integrations.Connectors.Service.Extensions;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.Tests.DocuWare;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The DocuShare connector's service actions as the runtime runs them for 031 against the stand-in: the catalogue
    /// reads DocuShare.dll (the .NET Framework build) from a connectors folder and loads the service connector in
    /// process, with the services 031 gives it (its document tools merge with the runtime's DocumentCombiner). No licence
    /// is installed, so the tests begin behind the licence check, with the Connector the manager would keep.
    /// </summary>
    public sealed class DocuShareJobsTests : IDisposable
    {
        /// <summary>
        /// Latin1 maps each character to one byte, so these exact bytes are both the uploaded
        /// content and the value later compared against stored or downloaded content.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        /// <summary>
        /// Position matters: Upload pairs builtin[i] with Builtin[i], so { @"\Invoices",
        /// "Document", "Invoice 41" } sets the folder/file path, object type and title and leaves
        /// the other six blank.
        /// </summary>
        private static readonly string[] Builtin = { "DocuShare Folder/File", "Object Type", "Title", "Author", "Comment", "Description", "Keywords", "Summary", "Collection Type" };

        private readonly DocuShareStandIn _standIn = new DocuShareStandIn();
        /// <summary>
        /// A GUID makes the folder unique per instance. It holds the connectors folder,
        /// Integrations.json and every uploaded file, and Dispose deletes it recursively.
        /// </summary>
        private readonly string _root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "docushare-host-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// These stay null until the first Action call. Later calls in the same test reuse them, so
        /// every action in a test runs on one operation context.
        /// </summary>
        private Connector _connector;
        private IOperationContext _operation;
        private Context _context;
        private Settings _connection;

        /// <summary>
        /// Loads the connector from the catalogue (once), points its connection at the stand-in as user scanner and
        /// creates the action with that id and its settings.
        /// </summary>
        private T Action<T>(string id, out Settings settings, string password = "scan") where T : class, IActionProvider
        {
            // The invariant culture keeps culture-dependent formatting and parsing the same on
            // every machine that runs the tests.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            if (_connector == null)
            {
                var folder = Directory.CreateDirectory(Path.Combine(_root, "Connectors", "DocuShare")).FullName;
                // Only this one assembly is placed in the connectors folder, which is why the
                // catalogue's ConnectorAssemblies and ServiceConnectors are each read with
                // Single() below.
                File.Copy(Path.Combine(_standIn.Checkout, "projects", "DocuShare", "bin", "Debug", "net48", "DocuShare.dll"), Path.Combine(folder, "DocuShare.dll"));
                var logger = new ListLogger();
                var catalogue = new CatalogueFile(Path.Combine(_root, "Integrations.json"), false, logger);
                catalogue.RefreshConnectorAssemblies(Path.Combine(_root, "Connectors"));
                var assembly_info = catalogue.ConnectorAssemblies.Single();
                var services = new TestServices(IntegrationFolders.NoModules());
                _connector = new Connector(assembly_info, assembly_info.ServiceConnectors.Single(), services.License,
                    new ConnectorServiceCollectionFactory(NullLoggerFactory.Instance, new IntegrationUtils().DocumentCombinerFactory), logger);
                _operation = _connector.GetOperationContext();
                _context = new Context(_connector.GetLogger(), _connector.ServiceProvider);
            }

            // A new Settings object on every call lets a later call (for example with password
            // "wrong") replace the connection without affecting the connector.
            _connection = new Settings();
            // ConnectionSettings fills in the definitions, so the "Server", "Username" and
            // "Password" entries assigned below exist only after this call.
            _operation.ConnectionSettings(_context, _connection);
            _connection["Server"].Value = _standIn.Url;
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = password;
            var action = _operation.GetActionProviderById<T>(id);
            settings = new Settings();
            // This fills in the action's own definitions, which is why tests can set entries such
            // as settings["ObjectType"] on the returned settings.
            action.SettingDefinitions(_context, settings);
            return action;
        }

        /// <summary>Uploads the test PDF with the built-in field values given (in the order of Builtin; the rest blank) and the custom fields.</summary>
        private Task<ActionResult> Upload(string[] builtin, params Field[] custom) => Upload("invoice-41.pdf", Pdf, builtin, custom);

        /// <summary>Uploads that content as a file of that name.</summary>
        private Task<ActionResult> Upload(string name, byte[] content, string[] builtin, params Field[] custom)
        {
            // Each upload calls Action again and so resets _connection to the DocuShareStandIn
            // URL. Tests that redirect the server therefore use the upload action they created
            // before redirecting.
            var upload = Action<IUpload>("UploadDocument", out var settings);
            string pdf = Path.Combine(_root, name);
            // Repeated uploads with the same name overwrite this file. Amend relies on that,
            // because its second upload reuses the name with the new content.
            File.WriteAllBytes(pdf, content);
            // Missing positions are padded with "", so the field set always carries all nine
            // built-in fields in Builtin's order.
            var fields = new FieldSet(Builtin.Select((name, i) => new Field(name, i < builtin.Length ? builtin[i] : "")).ToArray(), custom);
            return upload.UploadDocumentAsync(_context, _connection, null, settings, fields, pdf, null, null, CancellationToken.None);
        }

        [Fact]
        public async Task Browse_TheServerListsTheCollections_AndACollectionItsDocuments()
        {
            var browse = Action<IBrowse>("DocumentAndCollection", out var settings);
            var root = await browse.GetNodeAsync(_context, _connection, null, settings, null, CancellationToken.None);
            var collections = await browse.GetChildrenAsync(_context, _connection, null, settings, root.Node.Id, CancellationToken.None);
            var documents = await browse.GetChildrenAsync(_context, _connection, null, settings, "Collection-2", CancellationToken.None);

            // The root node's id is "Server", and that id is also what WrongPassword passes as a
            // parent to list the collections.
            Assert.Equal(("Server", true), (root.Node.Id, root.Node.IsContainer));
            // Collection-2 comes before Collection-1 here. The order follows the names Contracts
            // and Invoices, not the handle numbers.
            Assert.Equal(new[] { ("Collection-2", "Contracts", false), ("Collection-1", "Invoices", false) }, collections.Children.Select(x => (x.Id, x.Name, x.CanSelect)));
            Assert.Equal(new[] { ("File-3", "Supply Contract", true) }, documents.Children.Select(x => (x.Id, x.Name, x.CanSelect)));
        }

        [Fact]
        public async Task Search_ByTitle_FindsTheStoredDocument()
        {
            var search = Action<ISearch>("DocumentAndCollection", out var settings);
            // The filter value is lowercase "contract", yet it must match "Supply Contract", so
            // the match is expected to ignore case.
            var query = new SearchQuery("Document", LogicalOperators.And, new[] { new SearchFilter("displayname", FilterOperators.Contains, "contract") });

            var result = await search.SearchNodesAsync(_context, _connection, null, settings, query, null, CancellationToken.None);

            Assert.Equal(StatusCodes.OK, result.Status);
            Assert.Equal(("File-3", "Supply Contract", "Collection-2"), result.Nodes.Select(x => (x.Id, x.Name, x.Properties["ParentHandle"])).Single());
        }

        [Fact]
        public async Task Search_OnAServerWithACustomCollectionClass_FindsTheCollectionAndTheDocument()
        {
            var search = Action<ISearch>("DocumentAndCollection", out var settings);
            // A second stand-in on the sample with a custom class based on Collection added.
            string store = Path.Combine(_standIn.Data, "docushare.xml");
            // Inserting the class just before </schemata> adds it to the stored schema. A second
            // StandInServer on the same data then serves the edited schema.
            File.WriteAllText(store, File.ReadAllText(store).Replace("</schemata>", "<class name=\"Project\" custom=\"true\" base=\"Collection\" /></schemata>"));
            using var server = new StandInServer("DocuShareServer", _standIn.Data);
            // This is set after Action has already pointed the connection at _standIn.Url, so this
            // test talks only to the new server.
            _connection["Server"].Value = server.Url;
            var query = new SearchQuery("Collection", LogicalOperators.And, new[] { new SearchFilter("displayname", FilterOperators.Contains, "contract") });

            var result = await search.SearchNodesAsync(_context, _connection, null, settings, query, null, CancellationToken.None);

            Assert.Equal(StatusCodes.OK, result.Status);
            Assert.Equal(("Collection-2", "Contracts"), result.Nodes.Select(x => (x.Id, x.Name)).Single());
            // The same filters are reused with the "Document" type, so one server answers both a
            // collection search and a document search.
            query = new SearchQuery("Document", LogicalOperators.And, query.Filters);
            result = await search.SearchNodesAsync(_context, _connection, null, settings, query, null, CancellationToken.None);
            Assert.Equal(("File-3", "Supply Contract"), result.Nodes.Select(x => (x.Id, x.Name)).Single());
        }

        [Fact]
        public async Task CustomUploadFields_AreTheFileClassesOwnProperties_WithTheirTypes()
        {
            var upload = Action<IUpload>("UploadDocument", out var settings);
            var custom_fields = new CustomFields();

            // The "Object Type" field picks the class whose properties are listed. The other
            // built-in fields are left out.
            var result = await upload.GetCustomUploadFieldsAsync(_context, _connection, null, settings, new FieldSet(new[] { new Field("Object Type", "Document") }, new Field[0]), custom_fields, CancellationToken.None);

            Assert.Equal(StatusCodes.OK, result.Status);
            // Region is a menu property and InvoiceNumber a string. Only these two properties of
            // the Document class are expected, none of the built-in ones.
            Assert.Equal(new[] { ("Region", "Menu"), ("InvoiceNumber", "String") }, custom_fields.Cast<FieldDefinition>().Select(x => (x.Name, x.Type)));
        }

        [Fact]
        public async Task CustomUploadFields_OfACustomClass_AreThatClassesOwnProperties()
        {
            var upload = Action<IUpload>("UploadDocument", out var settings);
            // A second stand-in on the sample with a custom document class added after File and Collection.
            string store = Path.Combine(_standIn.Data, "docushare.xml");
            // The new Invoice class is based on File and declares only Supplier.
            File.WriteAllText(store, File.ReadAllText(store).Replace("</schemata>", "<class name=\"Invoice\" custom=\"true\" base=\"File\"><property name=\"Supplier\" type=\"string\" /></class></schemata>"));
            using var server = new StandInServer("DocuShareServer", _standIn.Data);
            _connection["Server"].Value = server.Url;
            var custom_fields = new CustomFields();

            var result = await upload.GetCustomUploadFieldsAsync(_context, _connection, null, settings, new FieldSet(new[] { new Field("Object Type", "Invoice") }, new Field[0]), custom_fields, CancellationToken.None);

            Assert.Equal(StatusCodes.OK, result.Status);
            // Only Supplier is expected, so properties of the base class such as Region must not
            // appear.
            Assert.Equal(new[] { ("Supplier", "String") }, custom_fields.Cast<FieldDefinition>().Select(x => (x.Name, x.Type)));
        }

        [Fact]
        public async Task Upload_StoresThePdfInTheCollection_WithTitleAuthorAndMenuItemNumber()
        {
            // The menu value "2. South" must be stored as its item number, "2" (asserted below),
            // not as the label text.
            var result = await Upload(new[] { @"\Invoices", "Document", "Invoice 41", "A Supplier" }, new Field("Region", "2. South", "Menu"));

            var stored = _standIn.Object("Invoice 41");
            Assert.Equal(StatusCodes.OK, result.Status);
            Assert.Equal(("Collection-1", "Document", "invoice-41.pdf", "application/pdf"),
                ((string)stored.Attribute("parent"), (string)stored.Attribute("entitytype"), (string)stored.Attribute("filename"), (string)stored.Attribute("contenttype")));
            Assert.Equal(("A Supplier", "2"), (DocuShareStandIn.Property(stored, "author"), DocuShareStandIn.Property(stored, "Region")));
            Assert.Equal(Pdf, _standIn.Content(stored));
        }

        [Fact]
        public async Task Upload_IntoAPathBelowARootCollection_CreatesTheMissingCollection()
        {
            // \Invoices exists but 2024 does not. The upload must create 2024 under Collection-1
            // and store the document inside it, as the next assertion checks through the parent
            // handles.
            var result = await Upload(new[] { @"\Invoices\2024", "Document", "Invoice 41" });

            var created = _standIn.Object("2024");
            Assert.Equal(StatusCodes.OK, result.Status);
            Assert.Equal(("Collection-1", (string)created.Attribute("handle")), ((string)created.Attribute("parent"), (string)_standIn.Object("Invoice 41").Attribute("parent")));
        }

        [Fact]
        public async Task Upload_WithoutTheRootCollection_OrAPath_IsRefused()
        {
            // The root collection Payroll does not exist, so the upload is refused rather than the
            // collection being created.
            var missing = await Upload(new[] { @"\Payroll\2024", "Document", "Invoice 41" });
            // Without a leading backslash the value is not treated as a path and is rejected as
            // bad syntax.
            var no_path = await Upload(new[] { "Invoices", "Document", "Invoice 41" });

            Assert.Equal((StatusCodes.Error, "Root collection in upload path doesn't exist!"), (missing.Status, missing.Errors.Single()));
            Assert.Equal((StatusCodes.Error, "Invalid DocuShare Folder/File argument syntax"), (no_path.Status, no_path.Errors.Single()));
        }

        /// <summary>A PDF whose pages are as wide (in points) as given.</summary>
        internal static byte[] PdfPages(params int[] widths)
        {
            // Each page's width acts as a label, so PdfWidths can read back the order of pages
            // after a merge.
            using var document = new PdfDocument();
            foreach (var width in widths)
                document.AddPage().Width = XUnit.FromPoint(width);
            using var stream = new MemoryStream();
            document.Save(stream);
            return stream.ToArray();
        }

        /// <summary>
        /// Import mode is enough to read page sizes. The cast truncates the point width to an int
        /// for comparison.
        /// </summary>
        internal static int[] PdfWidths(byte[] pdf) =>
            PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>().Select(x => (int)x.Width.Point).ToArray();

        /// <summary>Uploads the existing document (titled after the modifier), then the file given with the modifier onto its number; what is stored then.</summary>
        private async Task<(ActionResult Result, byte[] Stored)> Amend(string name, byte[] existing, string modifier, byte[] added)
        {
            // The modifier doubles as the title suffix, so two Amend calls in one test ("af" and
            // "pf") store separate objects that _standIn.Object can find by title.
            var title = "Invoice " + modifier;
            await Upload(name, existing, new[] { @"\Invoices", "Document", title });
            // A handle such as File-5 splits on '-' to give "5", the number the amend syntax
            // refers to.
            var number = ((string)_standIn.Object(title).Attribute("handle")).Split('-')[1];
            // For title "Invoice af" and handle File-5, the path value becomes "Invoice af -af 5",
            // asking the connector to apply the modifier to object 5.
            var result = await Upload(name, added, new[] { $"{title} -{modifier} {number}", "Document", title });
            // The object is looked up again by title, so the returned bytes are what is stored
            // after the second upload, whether or not it succeeded.
            return (result, _standIn.Content(_standIn.Object(title)));
        }

        [Fact]
        public async Task AppendAndPrepend_ToAStoredTwoPagePdf_PutTheNewPagesAfterAndBeforeIt()
        {
            var appended = await Amend("invoice-41.pdf", PdfPages(201, 202), "af", PdfPages(203));
            var prepended = await Amend("invoice-41.pdf", PdfPages(201, 202), "pf", PdfPages(200));

            Assert.Equal(StatusCodes.OK, appended.Result.Status);
            // The existing pages 201 and 202 keep their order and the added 203 comes last. In the
            // prepend case 200 comes first.
            Assert.Equal(new[] { 201, 202, 203 }, PdfWidths(appended.Stored));
            Assert.Equal(new[] { 200, 201, 202 }, PdfWidths(prepended.Stored));
        }

        [Fact]
        public async Task Append_ToAStoredTwoPageTiff_AddsThePageAfterIt_ItsPixelsKept()
        {
            var (result, stored) = await Amend("invoice-41.tif", TiffPages(21, 22), "af", TiffPages(23));

            // Tiff.Open here reads from a path, so the stored bytes are written to a file first.
            File.WriteAllBytes(Path.Combine(_root, "stored.tif"), stored);
            using var tiff = Tiff.Open(Path.Combine(_root, "stored.tif"), "r");
            var pages = new System.Collections.Generic.List<(int, byte)>();
            // The do/while reads the first directory before ReadDirectory advances, and it stops
            // when ReadDirectory reports no further page.
            do
            {
                var line = new byte[tiff.ScanlineSize()];
                tiff.ReadScanline(line, 0);
                // TiffPages fills every pixel with the page width, so a pair such as (23, 23)
                // shows both the page's position and that its pixels survived the merge.
                pages.Add((tiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt(), line[0]));
            }
            while (tiff.ReadDirectory());
            Assert.Equal(StatusCodes.OK, result.Status);
            Assert.Equal(new[] { (21, (byte)21), (22, (byte)22), (23, (byte)23) }, pages);
        }

        [Fact]
        public async Task Replace_WithAMenuValue_StoresItsItemNumber()
        {
            await Upload(new[] { @"\Invoices", "Document", "Invoice 41" });
            var number = ((string)_standIn.Object("Invoice 41").Attribute("handle")).Split('-')[1];

            // "-rf" with the object's number replaces the existing document. The menu value "3.
            // West" must again be stored as item number "3".
            var result = await Upload(new[] { $"Invoice 41 -rf {number}", "Document", "Invoice 41" }, new Field("Region", "3. West", "Menu"));

            Assert.Equal(StatusCodes.OK, result.Status);
            Assert.Equal("3", DocuShareStandIn.Property(_standIn.Object("Invoice 41"), "Region"));
        }

        [Fact]
        public async Task Append_AWordDocument_IsRefusedAsTheConnectorSaysIt()
        {
            // The .docx name with PDF bytes makes the append fail. Amend still returns the stored
            // content, so the original can be checked as unchanged.
            var (result, stored) = await Amend("invoice-41.docx", Pdf, "af", Pdf);

            // The message names the title "Invoice af" that Amend gave the existing document.
            Assert.Equal((StatusCodes.Error, "Document Upload failed - Failed to append pages to file - Invoice af."), (result.Status, result.Errors.Single()));
            Assert.Equal(Pdf, stored);
        }

        /// <summary>An LZW grey TIFF whose pages are as wide as given, one row each, every pixel the page's width.</summary>
        private byte[] TiffPages(params int[] widths)
        {
            // The fixed file name is overwritten on each call. This is harmless because the bytes
            // are read back before returning.
            string file = Path.Combine(_root, "pages.tif");
            using (var tiff = Tiff.Open(file, "w"))
            {
                foreach (var width in widths)
                {
                    tiff.SetField(TiffTag.IMAGEWIDTH, width);
                    tiff.SetField(TiffTag.IMAGELENGTH, 1);
                    tiff.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                    tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                    tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
                    // Each page is a single one-row strip, matching the one scanline written
                    // below.
                    tiff.SetField(TiffTag.ROWSPERSTRIP, 1);
                    // Every pixel equals the width cast to a byte, so width 21 gives 21 pixels of
                    // value 21. Widths above 255 would wrap.
                    tiff.WriteScanline(Enumerable.Repeat((byte)width, width).ToArray(), 0);
                    // WriteDirectory closes the current page, so each width becomes its own page
                    // in the file.
                    tiff.WriteDirectory();
                }
            }
            return File.ReadAllBytes(file);
        }

        [Fact]
        public async Task Download_TheUploadedDocument_ReturnsItsBytes()
        {
            await Upload(new[] { @"\Invoices", "Document", "Invoice 41" });
            var download = Action<IDownload>("Document", out var settings);

            // The document's handle attribute serves as the node id the download action expects.
            var content = await download.GetContentStreamAsync(_context, _connection, null, settings, (string)_standIn.Object("Invoice 41").Attribute("handle"), CancellationToken.None);

            using var copy = new MemoryStream();
            content.ContentStream.CopyTo(copy);
            // The test disposes the returned content stream itself once it has been copied out.
            content.ContentStream.Dispose();
            Assert.Equal(StatusCodes.OK, content.Status);
            Assert.Equal(Pdf, copy.ToArray());
        }

        [Fact]
        public async Task Lookup_AMenuProperty_ListsItsItemsInMenuOrder()
        {
            var lookup = Action<ILookup>("PropertyMenuItem", out var settings);
            // "region" is lowercase while the property appears elsewhere as Region, so the lookup
            // is expected to match the property name regardless of case.
            settings["ObjectType"].Value = "File";
            settings["ObjectProperty"].Value = "region";

            var result = await lookup.LookupValuesAsync(_context, _connection, null, settings, CancellationToken.None);

            Assert.Equal(StatusCodes.OK, result.Status);
            // Each item's Value is its menu number as text, the same number uploads store for a
            // menu field.
            Assert.Equal(new[] { ("North", "1"), ("South", "2"), ("West", "3") }, result.Values.Select(x => (x.Name, x.Value)));
        }

        [Fact]
        public async Task Lookup_WithoutAnObjectType_IsObjectTypeIsRequired()
        {
            var lookup = Action<ILookup>("PropertyMenuItem", out var settings);
            // Only the property is set, so the action must report the missing ObjectType rather
            // than search.
            settings["ObjectProperty"].Value = "Region";

            var result = await lookup.LookupValuesAsync(_context, _connection, null, settings, CancellationToken.None);

            Assert.Equal((StatusCodes.Error, "Object Type is required"), (result.Status, result.Errors.Single()));
        }

        [Fact]
        public async Task WrongPassword_AfterASignedInCall_IsErrorLoggingOn()
        {
            var browse = Action<IBrowse>("DocumentAndCollection", out var settings);
            // This first call, with the correct password, succeeds on the shared operation context
            // before the connection is swapped.
            var signed_in = await browse.GetChildrenAsync(_context, _connection, null, settings, "Server", CancellationToken.None);
            // The operation context is reused, so this checks that an earlier successful sign-in
            // does not carry over to a connection with a wrong password.
            browse = Action<IBrowse>("DocumentAndCollection", out settings, password: "wrong");

            var result = await browse.GetChildrenAsync(_context, _connection, null, settings, "Server", CancellationToken.None);

            Assert.Equal(StatusCodes.OK, signed_in.Status);
            Assert.Equal((StatusCodes.Unauthorised, "Error logging on"), (result.Status, result.Errors.Single()));
            // CheckUserAuth on the same wrong-password connection must also return Unauthorised.
            Assert.Equal(StatusCodes.Unauthorised, _operation.CheckUserAuth(_context, _connection, null).Status);
        }

        public void Dispose()
        {
            // The operation is disposed before the connector that created it. The root is deleted
            // last, after the server no longer uses it.
            _operation?.Dispose();
            _connector?.Dispose();
            _standIn.Dispose();
            Directory.Delete(_root, true);
        }
    }
}
