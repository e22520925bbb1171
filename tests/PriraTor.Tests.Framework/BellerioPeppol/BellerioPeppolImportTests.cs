/*
 * Drives the Bellerio PEPPOL connector's bulk imports the way a host calls them, against a local
 * PEPPOL server process. Each test fills the server's store with two documents, loads the
 * connector, points its connection settings at the server and finds the provider registered under
 * the requested id and interface. The provider's ImportDocumentsAsync is then invoked by
 * reflection into a fresh target folder. Sign-in goes through the OAuth 2 handler factory with an
 * in-memory token manager and a BrowserUser that returns the authorisation redirect unfollowed.
 * The tests then check the files written, the XML mapping and the download counts the server
 * recorded.
 */
namespace PriraTor.Tests.Framework.BellerioPeppol
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using Newtonsoft.Json.Linq;
    using PriraTor.Connectors.Bellerio.PEPPOL.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Import;
    using PriraTor.Integrations.Authentication.OAuth2;
    using Xunit;

    /// <summary>
    /// The Bellerio PEPPOL bulk imports (purchase invoices and credit notes, job and routing import), called as a host
    /// calls them, against the stand-in. The runtime builds no client for bulk imports (only single import, output, KFI
    /// browse and upload run in the ConnectorHost), so the providers are called directly, signed in through the
    /// runtime's OAuth 2 handler by a user who approves at the stand-in's login page.
    /// </summary>
    public sealed class BellerioPeppolImportTests : IDisposable
    {
        /// <summary>
        /// Served at files/doc-1.pdf; the first document's PDF must arrive byte for byte.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        /// <summary>
        /// Differs from Pdf, so the assertions can tell a downloaded PDF from a copy of the
        /// placeholder.
        /// </summary>
        private static readonly byte[] Placeholder = Encoding.ASCII.GetBytes("%PDF-1.4 placeholder\n%%EOF\n");

        private readonly PeppolStandIn _peppol = new PeppolStandIn();
        /// <summary>
        /// xUnit creates a new instance for each test, so every test writes into its own empty
        /// folder, deleted in Dispose.
        /// </summary>
        private readonly string _target = TestPaths.NewFolder();
        private readonly string _placeholder;
        private readonly ActionContext _context;

        public BellerioPeppolImportTests()
        {
            _placeholder = Path.Combine(TestPaths.NewFolder(), "placeholder.pdf");
            File.WriteAllBytes(_placeholder, Placeholder);
            // The service provider holds only the OAuth 2 handler factory; its token manager is
            // new for each test instance, so no token carries over from one test to the next.
            _context = new ActionContext(NullLogger.Instance, new ServiceCollection()
                .AddSingleton<IOAuth2AuthenticationHandlerFactory>(new OAuth2AuthenticationHandlerFactory(new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()), new InMemoryOAuth2TokenManager(), new BrowserUser()))
                .BuildServiceProvider());
        }

        /// <summary>Two new documents of that kind: the first with a PDF (files/doc-1.pdf), the second without.</summary>
        private void PutDocuments(string kind)
        {
            _peppol.PutFile("doc-1.pdf", Pdf);
            // The amounts carry more decimals than the XML keeps: 11.36364 is written as
            // "11.3636", 1.13636 as "1.1364" and 12.5 as "12.50".
            JObject Document(string id, string invoice_id, string pdf) => JObject.FromObject(new
            {
                id, invoiceId = invoice_id, invoiceNumber = "N" + id, supplierName = "Acme Pty Ltd", supplierAbn = "51824753556", issueDate = "2024-03-01",
                amount = 12.5m, subTotal = 11.36364m, tax = 1.13636m, taxType = 1, pdfData = pdf,
                items = new[] { new { itemId = "1", description = "Widget", quantity = 2, unitPrice = 6.25m, amount = 12.5m, taxAmount = 1.14m, taxPer = 10 } }
            });
            // Setting Store rewrites all of store.json. d1 points pdfData at the file put above,
            // and d2 has none, so it must be filled from the placeholder.
            _peppol.Store = new JObject { [kind] = new JArray(Document("d1", "INV-1", "files/doc-1.pdf"), Document("d2", "INV-2", null)) };
        }

        /// <summary>Runs the import action (registered under that interface) into the target folder, as a host does.</summary>
        private ImportedDocumentsResult Import<TAction>(string action_id, string download_limit = "0", string placeholder = null) where TAction : IActionProvider
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var connection = new SettingCollection();
            // The connection settings come from the connector's own definitions, which is why
            // ServiceUrl and ClientId can be set by name next.
            connector.SettingDefinitions(_context, connection);
            connection["ServiceUrl"].Value = _peppol.Url;
            connection["ClientId"].Value = "app";
            // The tests ask for the same id under both IJobImportDocuments and
            // IRoutingImportDocuments, so the interface filter is what leaves Single one
            // descriptor.
            var provider = actions.Items.Single(a => a.Id == action_id && a.InterfaceType == typeof(TAction)).CreateInstance<TAction>();
            var settings = new SettingCollection();
            provider.SettingDefinitions(_context, settings);
            // "0" imports both documents in the tests, while "1" stops after the first.
            settings["DownloadLimit"].Value = download_limit;
            // Null takes the placeholder file made in the constructor, but an empty string is
            // passed through as it is, which is how the last test leaves the path unset.
            settings["PlaceholderDocumentPath"].Value = placeholder ?? _placeholder;
            // The import interfaces declare no method: a host calls the ImportDocumentsAsync the provider has.
            return ((Task<ImportedDocumentsResult>)provider.GetType().GetMethod("ImportDocumentsAsync").Invoke(provider,
                new object[] { _context, connection, settings, new List<string>(), new List<string>(), _target, CancellationToken.None })).Result;
        }

        private void AssertImported(string type)
        {
            // Files are named after invoiceId, not id, and sorted because Directory.GetFiles gives
            // no set order.
            Assert.Equal(new[] { "INV-1.pdf", "INV-1.xml", "INV-2.pdf", "INV-2.xml" }, Directory.GetFiles(_target).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(_target, "INV-1.pdf")));
            Assert.Equal(Placeholder, File.ReadAllBytes(Path.Combine(_target, "INV-2.pdf")));
            var xml = XElement.Load(Path.Combine(_target, "INV-1.xml"));
            var item = xml.Element("Items").Element("Item");
            // One tuple compares all mapped values at once, so a failure shows every one of them.
            // PdfData keeps the server's relative path.
            Assert.Equal((type, "INV-1", "Acme Pty Ltd", "2024-03-01", "12.50", "11.3636", "1.1364", "1", "files/doc-1.pdf"),
                ((string)xml.Element("Type"), (string)xml.Element("InvoiceId"), (string)xml.Element("SupplierName"), (string)xml.Element("IssueDate"), (string)xml.Element("Amount"),
                 (string)xml.Element("SubTotal"), (string)xml.Element("Tax"), (string)xml.Element("DownloadCount"), (string)xml.Element("PdfData")));
            // Quantity 2 is written as "2.00", and taxPer 10 becomes the TaxRate "10".
            Assert.Equal(("Widget", "2.00", "6.25", "10"), ((string)item.Element("Description"), (string)item.Element("Quantity"), (string)item.Element("UnitPrice"), (string)item.Element("TaxRate")));
        }

        [Fact]
        public void CreditNotes_JobImport_DownloadsThePdfOrCopiesThePlaceholder_AndWritesTheMappedXml()
        {
            PutDocuments("purchaseCreditNotes");

            var result = Import<IJobImportDocuments>("BulkImportPurchaseCreditNotes");

            Assert.Equal((ActionProviderResult.Accept, null), (result.Result, result.ErrorMessage));
            AssertImported("PurchaseCreditNote");
            // Both credit notes reach a downloadCount of 1, including the one without a PDF.
            Assert.All(_peppol.Store["purchaseCreditNotes"], note => Assert.Equal(1, (int)note["downloadCount"]));
        }

        [Fact]
        public void CreditNotes_RoutingImport_WithDownloadLimit1_TakesOnlyTheFirst()
        {
            PutDocuments("purchaseCreditNotes");

            // The routing import is looked up under the same id as the job import.
            var result = Import<IRoutingImportDocuments>("BulkImportPurchaseCreditNotes", download_limit: "1");

            Assert.Equal(ActionProviderResult.Accept, result.Result);
            Assert.Equal(new[] { "INV-1.pdf", "INV-1.xml" }, Directory.GetFiles(_target).Select(Path.GetFileName).OrderBy(f => f));
            // A document with no downloadCount field gives a null token, which casts to null and
            // reads as 0, so the second note was never taken.
            Assert.Equal(new[] { 1, 0 }, _peppol.Store["purchaseCreditNotes"].Select(note => (int?)note["downloadCount"] ?? 0));
        }

        [Fact]
        public void Invoices_JobImport_DownloadsThePdfOrCopiesThePlaceholder_AndWritesTheMappedXml()
        {
            PutDocuments("purchaseInvoices");

            var result = Import<IJobImportDocuments>("BulkImportInvoices");

            Assert.Equal((ActionProviderResult.Accept, null), (result.Result, result.ErrorMessage));
            AssertImported("PurchaseInvoice");
        }

        [Fact]
        public void Import_WithoutAPlaceholderDocumentPath_FailsBeforeAskingForDocuments()
        {
            PutDocuments("purchaseInvoices");

            // An empty path is passed unchanged, unlike null.
            var result = Import<IJobImportDocuments>("BulkImportInvoices", placeholder: "");

            Assert.Equal((ActionProviderResult.Error, "Placeholder document path is required"), (result.Result, result.ErrorMessage));
            Assert.Empty(Directory.GetFiles(_target));
            // store.json has no "log" key, so the server kept no log entry.
            Assert.Null(_peppol.Store["log"]);
        }

        /// <summary>
        /// Kills the server and removes its data, the target folder and the placeholder's folder.
        /// </summary>
        public void Dispose()
        {
            _peppol.Dispose();
            Directory.Delete(_target, true);
            Directory.Delete(Path.GetDirectoryName(_placeholder), true);
        }

        /// <summary>The user at the sign-in page: the stand-in approves at once, and the page's redirect is the answer.</summary>
        private sealed class BrowserUser : IOAuth2SignInHandler
        {
            /// <summary>
            /// Redirects are not followed, so the server's approval comes back as a redirect
            /// response, and its Location header is the URI the handler expects back.
            /// </summary>
            public async Task<Uri> SignInAsync(Uri authorization_uri, string redirect_uri, CancellationToken cancellation_token)
            {
                using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
                using (var answer = await http.GetAsync(authorization_uri, cancellation_token))
                {
                    // Location is null when the response carries no such header.
                    return answer.Headers.Location;
                }
            }
        }
    }
}
