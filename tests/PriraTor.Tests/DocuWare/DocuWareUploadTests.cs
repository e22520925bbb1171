/*
 * Drives the DocuWare connector's upload action end to end. Upload copies the connector's build
 * output into a fresh Connectors folder and lets a CatalogueFile find it. It then builds the
 * Connector and its operation context and fills the connection settings with the server's URL and
 * the scanner account. The tests call UploadDocumentAsync or GetCustomUploadFieldsAsync with the
 * host objects from HostObjects.cs and check both the ActionResult and the documents file the
 * server writes. Upload must run before Store, because it sets _context and _connection, which
 * Store reads.
 */
namespace PriraTor.Tests.DocuWare
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Integrations.Connectors.Service.Extensions;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The DocuWare connector's upload action as 031 runs it against the stand-in: the runtime's catalogue reads DocuWare.dll
    /// from a connectors folder and loads the service connector in process. No licence is installed, so the tests begin
    /// behind the licence check, with the Connector the manager would keep.
    /// </summary>
    public sealed class DocuWareUploadTests : IDisposable
    {
        /// <summary>
        /// These are the bytes every test uploads and later compares with the stored file; Latin1
        /// encodes each character below 256 as one byte, so the non-ASCII characters stay single
        /// bytes.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        /// <summary>
        /// Index 0 picks the cabinet, a built-in field in FieldSet, and the rest are custom; the
        /// upload test expects "1,250.5" to be stored as Decimal 1250.5 and "2024-03-01" as
        /// 2024-03-01T00:00:00.
        /// </summary>
        private static readonly Field[] InvoiceFields =
        {
            new Field("File Cabinet", "Invoices"), new Field("INVOICE_DATE", "2024-03-01", "Date"), new Field("AMOUNT", "1,250.5", "Number"), new Field("SUPPLIER", "Acme Pty Ltd")
        };

        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// server and data folder.
        /// </summary>
        private readonly DocuWareStandIn _standIn = new DocuWareStandIn();
        /// <summary>
        /// This is a separate temp root for the Connectors folder, the catalogue file and the
        /// uploaded PDF, and Dispose deletes it recursively.
        /// </summary>
        private readonly string _root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "docuware-host-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// These fields are set by Upload and read by Store and the assertions, and stay null until
        /// Upload runs, which is why Dispose uses null-conditional calls.
        /// </summary>
        private Connector _connector;
        private IOperationContext _operation;
        private Context _context;
        private Settings _connection;

        /// <summary>Loads the connector from the catalogue, points its connection at the stand-in as user scanner and creates the upload action.</summary>
        private IUpload Upload(string password = "scan")
        {
            // Pins the culture so the connector parses "1,250.5" under invariant rules; the
            // decimal-comma test changes the culture only after calling Upload.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // RefreshConnectorAssemblies scans the Connectors folder, and the Single call below
            // requires exactly one connector assembly to be found there.
            var folder = Directory.CreateDirectory(Path.Combine(_root, "Connectors", "DocuWare")).FullName;
            // Installed as a user installs it: the connector's build output alone.
            foreach (var file in Directory.GetFiles(Path.Combine(IntegrationServices.IntegrationServer.RepositoryRoot, "projects", "DocuWare", "bin", "Debug", "netstandard2.0")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(Path.Combine(_root, "Integrations.json"), false, logger);
            catalogue.RefreshConnectorAssemblies(Path.Combine(_root, "Connectors"));
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            // Single throws if the assembly offers zero service connectors or several.
            _connector = new Connector(assembly_info, assembly_info.ServiceConnectors.Single(), services.License, services, logger);
            _operation = _connector.GetOperationContext();
            _context = new Context(_connector.GetLogger(), _connector.ServiceProvider);
            _connection = new Settings();
            // The connector adds its definitions to the empty Settings here; before this call the
            // ServerUrl, UserName and Password indexers return null and the assignments below
            // would throw.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ServerUrl"].Value = _standIn.Url;
            _connection["UserName"].Value = "scanner";
            _connection["Password"].Value = password;
            // The action is looked up by id, and the tests then call it with the same _context and
            // _connection.
            return _operation.GetActionProviderById<IUpload>("UploadDocument");
        }

        /// <summary>Uploads the test PDF with these fields; the references the action added are in references.</summary>
        private Task<ActionResult> Store(IUpload upload, out IDocumentReferenceCollection references, params Field[] fields)
        {
            // The file is rewritten on each call, so two Store calls in one test upload identical
            // bytes.
            string pdf = Path.Combine(_root, "invoice.pdf");
            File.WriteAllBytes(pdf, Pdf);
            // Store is not async because async methods cannot have out parameters, so references
            // is assigned before the Task is returned; the action adds DOCID to this empty
            // collection on success.
            references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            return upload.UploadDocumentAsync(_context, _connection, null, new Settings(), new FieldSet(fields), pdf, null, references, CancellationToken.None);
        }

        [Fact]
        public async Task CustomFields_ListTheCabinetsFieldsTypedDateNumberOrText()
        {
            var custom_fields = new CustomFields();
            // Only the cabinet is passed, so the connector lists the Invoices columns.
            var result = await Upload().GetCustomUploadFieldsAsync(_context, _connection, null, new Settings(), new FieldSet(InvoiceFields[0]), custom_fields, CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            // The expected types follow the cabinet's columns: DateTime becomes Date, Int32
            // becomes Number, String becomes Text and Memo gets an empty type.
            Assert.Equal(new[] { ("INVOICE_DATE", "Date"), ("AMOUNT", "Number"), ("SUPPLIER", "Text"), ("NOTES", "") }, custom_fields.Cast<FieldDefinition>().Select(x => (x.Name, x.Type)));
        }

        [Fact]
        public async Task Upload_StoresTheFileWithItsThreeValues_AndReferencesTheNewDocument()
        {
            var result = await Store(Upload(), out var references, InvoiceFields);

            // Single asserts that exactly one document was stored; its Id attribute must equal the
            // DOCID reference.
            var document = _standIn.Documents.Single();
            Assert.Equal(StatusCodes.Success, result.Status);
            Assert.Equal((string)document.Attribute("Id"), references["DOCID"].InternalValue);
            Assert.Equal(Pdf, _standIn.Content(document));
            // Each stored Field element has a single child whose element name is the DocuWare
            // type; NOTES was not sent, so only three fields appear.
            Assert.Equal(new[] { "INVOICE_DATE DateTime 2024-03-01T00:00:00", "AMOUNT Decimal 1250.5", "SUPPLIER String Acme Pty Ltd" },
                document.Descendants("Field").Select(x => $"{x.Attribute("FieldName").Value} {x.Elements().Single().Name} {x.Value}"));
        }

        [Fact]
        public async Task NewVersion_OfTheUploadedDocument_SendsOnlyTheFile()
        {
            // Both Store calls go through the same upload action and connection.
            var upload = Upload();
            await Store(upload, out var first, InvoiceFields);
            // Adding Parent Document with the first DOCID makes the second upload a new version of
            // that document.
            var result = await Store(upload, out var second, InvoiceFields.Append(new Field("Parent Document", first["DOCID"].InternalValue)).ToArray());

            var version = _standIn.Documents.Last();
            Assert.Equal(StatusCodes.Success, result.Status);
            // The version gets its own Id, points back to the first document through Parent and is
            // numbered 2.
            Assert.Equal((second["DOCID"].InternalValue, first["DOCID"].InternalValue, "2"), ((string)version.Attribute("Id"), (string)version.Attribute("Parent"), (string)version.Attribute("Version")));
            Assert.Equal(Pdf, _standIn.Content(version));
            // No Fields element means only the file was sent for the version.
            Assert.Empty(version.Elements("Fields"));
        }

        [Fact]
        public async Task WrongPassword_IsIncorrectCredentialsWithTheServersMessage()
        {
            var result = await Store(Upload("wrong"), out _, InvoiceFields);

            Assert.Equal((StatusCodes.IncorrectCredentials, "Logon failed: the user name or password is incorrect."), (result.Status, result.Errors.Single()));
            // CheckUserAuth on the same settings must report the same status without uploading.
            Assert.Equal(StatusCodes.IncorrectCredentials, _operation.CheckUserAuth(_context, _connection, null).Status);
        }

        [Fact]
        public async Task ForbiddenCabinet_IsInvalidLicenseWithTheServersMessage()
        {
            // User scanner may not use Payroll, so the server's refusal is reported as
            // InvalidLicense and nothing is stored.
            var result = await Store(Upload(), out _, new Field("File Cabinet", "Payroll"), new Field("EMPLOYEE", "J Citizen"));

            Assert.Equal((StatusCodes.InvalidLicense, "User 'scanner' may not use file cabinet 'Payroll'."), (result.Status, result.Errors.Single()));
            Assert.Empty(_standIn.Documents);
        }

        [Fact]
        public async Task InvalidDate_StopsTheUploadWithTheDateFormatHint()
        {
            // The bad date sits between the cabinet and SUPPLIER, and it must stop the upload
            // before any document is written.
            var result = await Store(Upload(), out _, InvoiceFields[0], new Field("INVOICE_DATE", "abc", "Date"), InvoiceFields[3]);

            Assert.Equal((StatusCodes.Error, "Upload document failed: Field 'INVOICE_DATE' value of 'abc' is invalid.\nThe date/time value should be in the format 'MM/dd/yyyy'"),
                (result.Status, result.Errors.Single()));
            Assert.Empty(_standIn.Documents);
        }

        [Fact]
        public async Task Upload_UnderACultureWithADecimalComma_StoresTheNumberTypedInIt()
        {
            // Upload resets the culture to invariant, so it runs first and de-DE is set
            // afterwards; "2,5" is then read with a decimal comma and stored as 2.5.
            var upload = Upload();
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            try
            {
                var result = await Store(upload, out _, InvoiceFields[0], new Field("AMOUNT", "2,5", "Number"));

                Assert.Equal(StatusCodes.Success, result.Status);
                Assert.Equal("AMOUNT Decimal 2.5", _standIn.Documents.Single().Descendants("Field").Select(x => $"{x.Attribute("FieldName").Value} {x.Elements().Single().Name} {x.Value}").Single());
            }
            finally
            {
                // Restores the invariant culture for the rest of the thread, including when an
                // assertion throws.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            }
        }

        /// <summary>
        /// Disposes the operation before the connector, then the server, and removes the temp root
        /// last.
        /// </summary>
        public void Dispose()
        {
            _operation?.Dispose();
            _connector?.Dispose();
            _standIn.Dispose();
            Directory.Delete(_root, true);
        }
    }
}
