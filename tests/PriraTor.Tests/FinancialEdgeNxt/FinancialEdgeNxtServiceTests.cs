/*
 * Runs the service connector's lookup and purchase-invoice upload inside an IntegrationServer and
 * checks the outcome in the server fixture's JSON store and content folder. Run is the shared
 * path: it takes a fresh token, wraps it as an OAuth 2 client authorisation, and has
 * BehindLicenceCheck find the action by id. That call hands back the operation, action and
 * context, and the connection settings are filled there before the test's delegate runs.
 * UploadInvoice builds on Run by filling the connector's built-in upload fields, ignoring the
 * Payment set and describing the attachment. An optional access token replaces the issued one so a
 * test can send a token the server never issued.
 */
namespace PriraTor.Tests.FinancialEdgeNxt
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Connectors.Upload;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;
    using DocumentReference = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.DocumentReference;

    /// <summary>
    /// The service connector of "Financial Edge NXT.dll" (Id "Eltelix.FinancialEdge.Nxt") in the integration services
    /// (031), against the SKY API stand-in, with the access token the stand-in issued as the client's authorisation. No
    /// licence is installed, so the connector is handed in as the Connector the manager would keep, and the actions run as
    /// the controllers run them after their licence check.
    /// </summary>
    [Collection("Financial Edge NXT stand-in")]
    public sealed class FinancialEdgeNxtServiceTests : IDisposable
    {
        /// <summary>
        /// Exact bytes that are compared later with the stored attachment content. Latin1 keeps
        /// each character a single byte.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly FinancialEdgeNxtStandIn _sky;
        private readonly IntegrationServer _server = new IntegrationServer(new ApplicationLicenseProvider(), true);
        private readonly Connector _connector;

        public FinancialEdgeNxtServiceTests(FinancialEdgeNxtStandIn sky)
        {
            // The fixture is kept to fetch tokens and to read the server's store after each
            // action.
            _sky = sky;
            // Alone: the SDK, Newtonsoft.Json and Microsoft.Extensions are the runtime's (the net45 Newtonsoft.Json beside it in
            // the build demands code access permissions .NET 10 does not have).
            _connector = _server.HandIn(Path.Combine(FinancialEdgeNxtStandIn.Checkout(), "projects", "Financial Edge NXT", "bin", "Debug", "net48", "Financial Edge NXT.dll"));
        }

        /// <summary>Runs the action of that id behind the licence check, with the app's connection and the stand-in's token.</summary>
        private Task<T> Run<TAction, T>(string action_id, Func<TAction, ServiceContext, ConnectorSettings, ClientAuthorisation, Task<T>> run, string access_token = null)
            where TAction : class, IActionProvider
        {
            // A token is requested even when access_token overrides it, because its ExpiresAt
            // still supplies the authorisation's expiry.
            var token = _sky.Token();
            var authorisation = new ClientAuthorisation
            {
                Type = InteractiveAuthorisationTypes.OAuth2, OAuth = new OAuth2ClientAuthorisation { AccessToken = access_token ?? token.AccessToken, ExpiresAt = token.ExpiresAt.UtcDateTime }
            };
            // The connection is built inside the callback because only there is an operation
            // available to load the connector's setting definitions.
            return IntegrationServer.BehindLicenceCheck<TAction, T>(_connector, action_id, (operation, action, context) =>
            {
                var connection = new ConnectorSettings(new ListLogger());
                operation.ConnectionSettings(context, connection);
                connection["ClientId"].Value = "app";
                connection["ClientSecret"].Value = "secret";
                connection["RedirectUri"].Value = "http://localhost:5000/";
                connection["AuthorisationType"].Value = "Authorization Code";
                // The delegate's task is returned as it is, so the caller awaits the action's own
                // result.
                return run(action, context, connection, authorisation);
            });
        }

        [Fact]
        public async Task VendorLookup_GivesTheHeldVendorsNameCustomerNumberAndId()
        {
            var result = await Run<ILookup, PriraTor.Connectors.Sdk.Service.Actions.Lookup.LookupValuesResult>("Vendor", (lookup, context, connection, authorisation) =>
            {
                var settings = new ConnectorSettings(new ListLogger());
                // The lookup's settings get the connector's definitions and are not changed before
                // the lookup runs.
                lookup.SettingDefinitions(context, settings);
                return lookup.LookupValuesAsync(context, connection, authorisation, settings, CancellationToken.None);
            });

            Assert.Equal(StatusCodes.OK, result.Status);
            // Single requires exactly one vendor. Its name joins the vendor name with the customer
            // number, and its value is the vendor id.
            Assert.Equal(("Acme Supplies - C-77", "31"), result.Values.Select(v => (v.Name, v.Value)).Single());
        }

        /// <summary>Uploads invoice.pdf as invoice INV-42 of the vendor (as the client sends it, "id | name"), attached as a physical file.</summary>
        private Task<(ActionResult Result, PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection References)> UploadInvoice(string vendor, string access_token = null)
        {
            // Every call writes the same path in the server root, so the stored attachment's file
            // name is invoice.pdf each time.
            var pdf = Path.Combine(_server.Root, "invoice.pdf");
            File.WriteAllBytes(pdf, Pdf);
            return Run<IUpload, (ActionResult, PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection)>("PurchaseInvoice", async (upload, context, connection, authorisation) =>
            {
                var settings = new ConnectorSettings(new ListLogger());
                upload.SettingDefinitions(context, settings);
                var builtin = new FieldSetDefinition("Root", false);
                // The connector defines the built-in fields, and FromDefinition turns them into a
                // field set whose fields and sub-sets the code below sets by name.
                await upload.GetBuiltinUploadFieldsAsync(context, connection, authorisation, settings, builtin, CancellationToken.None);
                var fields = FieldSet.FromDefinition(builtin.AsReadOnly());
                // Every value goes in as a string. The stored invoice shows the amount parsed as a
                // number (99.50 becomes 99.5).
                foreach (var (name, value) in new[] { ("Vendor Id", vendor), ("Invoice Number", "INV-42"), ("Amount", "99.50"), ("Description", "Paper"),
                    ("Invoice Date", "2024-03-01"), ("Post Date", "2024-03-02"), ("Due Date", "2024-03-31"), ("Approval Status", "Pending"), ("Post Status", "NotYetPosted") })
                    ((TargetField)fields.Fields[name]).Value = value;
                ((FieldSet)fields.FieldSets["Payment"]).IsIgnored = true;
                // The attachment set gives the attachment's type, name and media type. The file
                // itself is the pdf path passed to the upload.
                var attachment = fields.FieldSets["Attachment"];
                ((TargetField)attachment.Fields["Type"]).Value = "Physical";
                ((TargetField)attachment.Fields["Name"]).Value = "Scan";
                ((TargetField)attachment.Fields["Media Type"]).Value = "Invoice";
                // An empty collection for the connector to add RECORDID to, which is returned
                // alongside the result.
                var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
                // The result and the references travel back together as one tuple through Run.
                return (await upload.UploadDocumentAsync(context, connection, authorisation, settings, fields, pdf, null, references, CancellationToken.None), references);
            }, access_token);
        }

        [Fact]
        public async Task PurchaseInvoiceUpload_CreatesTheInvoice_AndAttachesThePdf()
        {
            // The vendor is passed in the "id | name" form the client sends.
            var (result, references) = await UploadInvoice("31 | Acme Supplies");

            Assert.Equal(StatusCodes.OK, result.Status);
            // Store re-reads store.json on each access, so this sees the server's state after the
            // upload.
            var invoice = _sky.Store["invoices"].AsArray().Single(i => (int)i["vendor_id"] == 31);
            Assert.Equal((31, "INV-42", 99.5, "Paper", "Acme Supplies"),
                ((int)invoice["vendor_id"], (string)invoice["invoice_number"], (double)invoice["amount"], (string)invoice["description"], (string)invoice["vendor_name"]));
            // The attachment is found by a parent_id equal to the new invoice's id, which shows it
            // was attached to that invoice.
            var held = _sky.Store["attachments"].AsArray().Single(a => (int)a["parent_id"] == (int)invoice["invoice_id"]);
            Assert.Equal(((int)invoice["invoice_id"], "Physical", "Scan", "invoice.pdf", "application/pdf"),
                ((int)held["parent_id"], (string)held["type"], (string)held["name"], (string)held["file_name"], (string)held["content_type"]));
            // The content file is named by attachment id and must hold exactly the uploaded bytes.
            Assert.Equal(Pdf, _sky.Content((int)held["attachment_id"]));
            // RECORDID carries the new invoice's id as a string.
            Assert.Equal(invoice["invoice_id"].ToString(), references["RECORDID"].InternalValue);
        }

        [Fact]
        public async Task PurchaseInvoiceUpload_ForAVendorTheApiDoesNotHold_FailsWithIndexDataError_AndHoldsNothing()
        {
            // Counting attachments before the upload lets the test show that none were added.
            var attachments = _sky.Store["attachments"].AsArray().Count;

            var (result, _) = await UploadInvoice("99 | Nobody");

            // Vendor 99 is not in the server's sample, so the upload reports IndexDataError with
            // exactly one error message.
            Assert.Equal((StatusCodes.IndexDataError, "UploadDocumentAsync Ex: Returned when the request is not in the correct format."), (result.Status, result.Errors.Single()));
            // No invoice was created for that vendor either.
            Assert.DoesNotContain(_sky.Store["invoices"].AsArray(), invoice => (int)invoice["vendor_id"] == 99);
            Assert.Equal(attachments, _sky.Store["attachments"].AsArray().Count);
        }

        [Fact]
        public async Task PurchaseInvoiceUpload_WithATokenTheApiRefuses_EndsWithSessionExpired_AndHoldsNothing()
        {
            var invoices = _sky.Store["invoices"].AsArray().Count;

            // The unissued token keeps the issued token's expiry, so only the token itself differs
            // from a working call.
            var (result, _) = await UploadInvoice("31 | Acme Supplies", "not-issued");

            // A refused token ends as SessionExpired, and the invoice count stays as it was.
            Assert.Equal(StatusCodes.SessionExpired, result.Status);
            Assert.Equal(invoices, _sky.Store["invoices"].AsArray().Count);
        }

        public void Dispose()
        {
            // Only the integration server is disposed here, because the fixture with the server
            // and its store outlives this test class.
            _server.Dispose();
        }
    }
}
