/*
 * Each test copies the Email Link Extractor's build output into a new temporary folder, catalogues
 * it, creates its adapter and operation context, and gets the ExtractPDF action as a job or
 * routing output that writes to an output folder. A generated .eml is then given to the action.
 * The action has to find the invoice link, fetch the matching address from the local sites that
 * InvoiceLinkSites serves, and save the PDF there. Each test instance gets its own sites, context
 * and folders, so nothing carries over between tests.
 */
namespace PriraTor.Tests.EmailLinkExtractor
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>Runs alone: its stand-in takes the process's web proxy and certificate check.</summary>
    [CollectionDefinition(nameof(InvoiceLinkCollection), DisableParallelization = true)]
    public sealed class InvoiceLinkCollection
    {
    }

    /// <summary>
    /// The Email Link Extractor's output action as the runtime (053) runs it in process on .eml files made here, against the
    /// invoice sites of the stand-in. No licence is installed, so the tests begin behind the licence check, with the adapter
    /// the factory makes for the manager.
    /// </summary>
    [Collection(nameof(InvoiceLinkCollection))]
    public sealed class EmailLinkExtractorTests : IDisposable
    {
        /// <summary>
        /// This address serves an HTML page, which the constructor puts in place, not a PDF. The
        /// fourth email links here, and its expected PDF address is the href inside that page, so
        /// the action has to fetch the page and follow its anchor.
        /// </summary>
        private const string INVOICE_SIMPLE_PAGE = "https://doc.getinvoicesimple.com/v/k2m4p6/INV0099";
        /// <summary>
        /// Latin-1 maps each character to exactly one byte, so the bytes served are known exactly
        /// and can be compared byte for byte with the downloaded file.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        /// <summary>
        /// Only the hosts listed here are named in the served certificate, so a link to any other
        /// HTTPS host fails the certificate check.
        /// </summary>
        private readonly InvoiceLinkSites _sites = new InvoiceLinkSites("in.xero.com", "nz.paydirect.myob.com", "paydirect.myob.com", "doc.getinvoicesimple.com",
            "pdf.invoicesimple.com", "alexapi.mailforalex.com", "squareup.com");
        /// <summary>
        /// Shared by setup and by the action call. Tests read its UserErrorMessages, which start
        /// empty because each test instance has its own context.
        /// </summary>
        private readonly ActionContext _context = new ActionContext(new ListLogger());
        private readonly string _output;
        /// <summary>
        /// Only Output assigns these, so they are still null if a test fails before that point, and
        /// Dispose allows for this.
        /// </summary>
        private IConnectorAdapter _connector;
        private IOperationContext _operation;

        public EmailLinkExtractorTests()
        {
            // Kept inside the sites folder, so deleting that folder on Dispose also removes
            // whatever the action wrote.
            _output = Directory.CreateDirectory(Path.Combine(_sites.Folder, "Output")).FullName;
            _sites.Put(INVOICE_SIMPLE_PAGE, Encoding.UTF8.GetBytes("<html><body><a href=\"https://pdf.invoicesimple.com/Q7w8E9r0.pdf\">Download PDF</a></body></html>"));
        }

        /// <summary>One email per link pattern (content type, subject, body) and the address of the PDF it leads to.</summary>
        public static TheoryData<string, string, string, string> Emails => new()
        {
            { "html", "Invoice INV-0042 from Acme Pty Ltd", "<a href=\"https://in.xero.com/Ab3dEf6hIj9kLm2nOp5qRs8tUv1wXy4zAb7cDe0f\">View your invoice</a>",
                "https://in.xero.com/Ab3dEf6hIj9kLm2nOp5qRs8tUv1wXy4zAb7cDe0f/Invoice/DownloadPdf" },
            { "html", "Invoice 00000123 from Kiwi Supplies", "<a href=\"https://nz.paydirect.myob.com/pay/7f3a9c1e?source=email\">Pay now</a>",
                "https://nz.paydirect.myob.com/download/invoice/7f3a9c1e/00000123.pdf" },
            { "plain", "Your bill from Bright Electrical", "Invoice B-2024-17 is due on 30 April.\nPay online: https://paydirect.myob.com/pay/c4d5e6f7?source=email\n",
                "https://paydirect.myob.com/download/invoice/c4d5e6f7/B-2024-17.pdf" },
            { "html", "Invoice INV0099", $"<a href=\"{INVOICE_SIMPLE_PAGE}\">View invoice</a>", "https://pdf.invoicesimple.com/Q7w8E9r0.pdf" },
            { "html", "Statement", "<a href=\"https://alexapi.mailforalex.com/bin/col1234.asp?id=A1b2C3d4E5f6G7h8I9j0K1l\">Open</a>",
                "https://alexapi.mailforalex.com/api/Document/Legacy?id=A1b2C3d4E5f6G7h8I9j0K1l.pdf" },
            { "plain", "Invoice #18 from Corner Cafe", "Download: https:%2F%2Fsquareup.com%2Finvoices%2Fattachments%2Fdownload%2Fpdf%2Finvoice%3Ftoken%3DeyJhbGciOi.eyJpbnYiOjF9.c2lnbmF0dXJl\n",
                "https://squareup.com/invoices/attachments/download/pdf/invoice?token=eyJhbGciOi.eyJpbnYiOjF9.c2lnbmF0dXJl" },
        };

        /// <summary>Loads the connector from the catalogue and creates its ExtractPDF action of that kind, with the output folder set.</summary>
        private T Output<T>(out SettingCollection connection_settings, out SettingCollection output_settings) where T : class, IActionProvider
        {
            // The sites folder is new for each instance, so this folder starts empty. File.Copy
            // does not overwrite, so calling Output twice in one test would throw.
            var folder = Directory.CreateDirectory(Path.Combine(_sites.Folder, "Connectors", "EmailLinkExtractor")).FullName;
            // Installed as a user installs it: the connector's build output alone.
            foreach (var file in Directory.GetFiles(Path.Combine(IntegrationServices.IntegrationServer.RepositoryRoot, "projects", "EmailLinkExtractor", "bin", "Debug", "netstandard2.0")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(Path.Combine(_sites.Folder, "Integrations.json"), false, logger);
            catalogue.RefreshConnectorAssemblies(Path.Combine(_sites.Folder, "Connectors"));
            // Single needs exactly one connector assembly, which holds because only this
            // connector's files were copied into the scanned folder.
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new ConnectorFactory(services, services, null, null, logger).Create(assembly_info, assembly_info.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            connection_settings = new SettingCollection();
            _operation.ConnectionSettings(_context, connection_settings);
            // Both output kinds use the same action id; the type argument chooses which interface
            // the provider is asked for.
            var action = _operation.GetActionProviderById<T>("ExtractPDF");
            output_settings = new SettingCollection();
            action.SettingDefinitions(_context, output_settings);
            output_settings["FolderPath"].Value = _output;
            return action;
        }

        /// <summary>
        /// Always writes invoice.eml in the sites folder and replaces any earlier email; the tests
        /// expect both the output name invoice.pdf and the error message to follow this file name.
        /// </summary>
        private string Email(string type, string subject, string body)
        {
            string path = Path.Combine(_sites.Folder, "invoice.eml");
            // CRLF line endings and an empty line before the body make a minimal single-part
            // message whose Content-Type is text/html or text/plain, depending on the type
            // argument.
            File.WriteAllText(path, $"From: Accounts <accounts@supplier.example>\r\nTo: scanner@example.com\r\nSubject: {subject}\r\nMIME-Version: 1.0\r\n" +
                $"Content-Type: text/{type}; charset=utf-8\r\n\r\n{body}\r\n");
            return path;
        }

        /// <summary>
        /// Each row checks a different rewrite from link to PDF address. The first appends a
        /// download path to the link. The second and third build a download path from the link's id
        /// and an invoice number, taken from the subject in one and the body in the other. The
        /// fifth moves the id into a document query ending in .pdf. The sixth sends its link
        /// percent-encoded and expects the decoded address.
        /// </summary>
        [Theory]
        [MemberData(nameof(Emails))]
        public void JobOutput_DownloadsTheLinkedPdfIntoTheFolder(string type, string subject, string body, string pdf_address)
        {
            // The PDF exists only at the expected address, so a wrongly computed address cannot
            // produce matching bytes.
            _sites.Put(pdf_address, Pdf);
            var action = Output<IJobOutputDocument>(out var connection, out var output);

            var result = action.OutputDocument(_context, connection, output, Email(type, subject, body), null, null);

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_output, "invoice.pdf")));
        }

        [Fact]
        public void RoutingOutput_DownloadsTheSamePdf()
        {
            // TheoryData lists its rows as object arrays; the first row gives type, subject, body
            // and PDF address, in that order.
            var email = Emails.First().Cast<string>().ToArray();
            _sites.Put(email[3], Pdf);
            var action = Output<IRoutingOutputDocument>(out var connection, out var output);

            Assert.Equal(ActionResult.Success, action.OutputDocument(_context, connection, output, Email(email[0], email[1], email[2]), null, null));
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_output, "invoice.pdf")));
        }

        [Fact]
        public void MyobLinkWithoutInvoiceNumber_StopsWithItsMessage()
        {
            var action = Output<IJobOutputDocument>(out var connection, out var output);

            var result = action.OutputDocument(_context, connection, output, Email("html", "Your bill", "<a href=\"https://nz.paydirect.myob.com/pay/7f3a9c1e?source=email\">Pay now</a>"), null, null);

            // Neither the subject nor the body carries an invoice number, so the pay link alone
            // gives no download address; the action must return Error with exactly one user error,
            // and it writes nothing.
            Assert.Equal((ActionResult.Error, "Couldn't find Invoice Number"), (result, _context.UserErrorMessages.Single()));
            Assert.Empty(Directory.GetFiles(_output));
        }

        [Fact]
        public void EmailFromNoKnownSender_FailsWithAMessage()
        {
            var action = Output<IJobOutputDocument>(out var connection, out var output);

            var result = action.OutputDocument(_context, connection, output, Email("plain", "Hello", "See you on Monday.\n"), null, null);

            // The message names the email by its file name, which Email always makes invoice.eml.
            Assert.Equal((ActionResult.Error, "No invoice PDF link was found in email 'invoice.eml'"), (result, _context.UserErrorMessages.Single()));
        }

        /// <summary>
        /// The operation is disposed before its connector and the sites go last. Disposing the
        /// sites restores the process's proxy and certificate check and deletes the folder that
        /// holds the connector files and the output.
        /// </summary>
        public void Dispose()
        {
            _operation?.Dispose();
            (_connector as IDisposable)?.Dispose();
            _sites.Dispose();
        }
    }
}
