/*
 * Drives the Xero.OAuth2 connector's upload and browse actions through ConnectorFactory against
 * the XeroStandIn fixture. xUnit shares that fixture across the collection, so every test writes
 * to one store behind one server URL. The constructor builds an adapter from the fixture's
 * catalogued assembly, defines the connection settings, and fills them with the client app, a
 * serialized token from SignIn, and the tenant written as name plus id. Tests build nested
 * FieldSet trees with F, Set and Line and send them through Upload. They then read the newest
 * record from store.json with Created and compare its JSON and its attachment bytes. Dispose
 * releases the operation and unloads the connector but leaves the fixture running.
 */
namespace PriraTor.Tests.Xero
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Xero connector's jobs as the desktop runs them: in the ConnectorHost (Xero.OAuth2.dll is a .NET Framework
    /// assembly), through the runtime's connector, against the stand-in, signed in with the token the OAuth Sign-In
    /// setting keeps and the AU tenant chosen. No licence is installed, so the tests begin behind the manager's check.
    /// </summary>
    [Collection("Xero stand-in")]
    public sealed class XeroClientHostTests : IDisposable
    {
        /// <summary>
        /// The contact the invoices and transactions are made for; Browse is expected to return
        /// this id first among its hidden values.
        /// </summary>
        private const string Acme = "00000001-0000-4000-8000-000000000001";
        /// <summary>
        /// Every upload writes these bytes, and each attachment assertion compares the stored file
        /// with them.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly XeroStandIn _xero;
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        /// <summary>
        /// One collection serves all calls in a test, so a test can overwrite a value, as the
        /// tenant test does, before it uploads.
        /// </summary>
        private readonly SettingCollection _connection = new SettingCollection();
        private readonly HostCallContext _context = new HostCallContext();

        public XeroClientHostTests(XeroStandIn xero)
        {
            _xero = xero;
            var services = new TestServices(IntegrationFolders.NoModules());
            // The fixture catalogues the assembly only once, so each test instance creates its own
            // adapter from the same catalogue entry.
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(xero.Assembly, xero.Assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            // Defining the settings first gives the ids that are assigned next.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ClientId"].Value = "app";
            _connection["ClientSecret"].Value = "secret";
            _connection["RedirectUri"].Value = "http://localhost:8765/callback";
            // Each test instance signs in again through the fixture's authorization-code flow, and
            // TokenSerializer turns the token into the setting's string value.
            _connection["AuthorisationToken"].Value = TokenSerializer.Serialize(xero.SignIn());
            // Written as the tenant name followed by the id in parentheses; the tenant test shows
            // that the name alone is refused.
            _connection["Tenant"].Value = $"Demo Company (AU) ({XeroStandIn.AuTenant})";
        }

        /// <summary>
        /// Every field goes as a String, whatever it holds; the connector has to parse numbers and
        /// dates itself.
        /// </summary>
        private static TargetField F(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };

        /// <summary>
        /// The subsets are copied into a list, so a call with no subsets gives an empty FieldSets,
        /// not null.
        /// </summary>
        private static FieldSet Set(string name, IEnumerable<TargetField> fields, params FieldSet[] field_sets) =>
            new FieldSet { Name = name, Fields = fields.ToList(), FieldSets = field_sets.ToList() };

        /// <summary>A line of the Line Item template: account, description, quantity, unit amount, tax type (the second added by the user).</summary>
        private static FieldSet Line(int number, string account, string description, string quantity, string unit_amount, string tax_type)
        {
            // Every line built here carries an ignored, empty Tracking Categories subset.
            var line = Set("Line Item " + number, new[] { F("Account Code", account), F("Description", description), F("Quantity", quantity), F("Unit Amount", unit_amount), F("Tax Rate", tax_type) },
                new FieldSet { Name = "Tracking Categories", IsIgnored = true });
            line.TemplateName = number > 1 ? "Line Item" : null;
            return line;
        }

        /// <summary>Runs the upload action of that id on a new PDF, scan-&lt;guid&gt;.pdf, with the fields mapped.</summary>
        private async Task<(ActionResult Result, string FileName)> Upload(string action_id, FieldSet fields)
        {
            var upload = _operation.GetActionProviderById<IAsyncUploadDocument>(action_id);
            var settings = new SettingCollection();
            upload.SettingDefinitions(_context, settings);
            var pdf = Path.Combine(_xero.Data, "scan-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(pdf, Pdf);
            // The desktop maps the fields onto the action's built-in fields; sets the user added keep their template.
            var definition = FieldSetDefinitionMapper.Map(new FieldSetDefinition());
            // Fills the definition with the action's built-in fields, and the same definition is
            // then given to FieldSetMapper.Map for the values.
            upload.GetBuiltinUploadFields(_context, _connection, settings, definition);
            // Empty references; these tests read their results from the store instead.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            var result = await upload.UploadDocumentAsync(_context, _connection, settings, FieldSetMapper.Map(fields, definition), pdf, null, references, null, CancellationToken.None);
            // The file name is returned so a test can find the attachment under the new record's
            // id.
            return (result, Path.GetFileName(pdf));
        }

        /// <summary>The Invoice action's fields: a bill from Acme dated 5 March 2024 with two lines, the PDF attached, payments as given.</summary>
        private static FieldSet InvoiceFields(string status, string attach_to_invoice, FieldSet payments) =>
            Set("Root", new[] { F("Invoice Type", "ACCPAY"), F("Status Code", status), F("Contact ID", "{" + Acme + "}"), F("Invoice Date", "2024-03-05"),
                    F("Invoice Number", "INV-" + Guid.NewGuid().ToString("N").Substring(0, 6)), F("Attach Document", "Yes"), F("Attach Document To Invoice", attach_to_invoice) },
                Set("Line Items", new TargetField[0], Line(1, "429", "Copy paper", "2", "10.50", "INPUT"), Line(2, "400", "Flyers", "1", "34.00", "INPUT")),
                payments);

        /// <summary>
        /// Re-reads store.json on each call and takes the last record of the collection as the one
        /// the upload just added.
        /// </summary>
        private JsonObject Created(string collection) => _xero.Records(collection).Last().AsObject();

        [Fact]
        public async Task Invoice_WithAContactADateTwoLinesAndAttachDocument_IsKeptWithItsLinesAndThePdf()
        {
            // Payments is marked ignored, so no payment is sent with this invoice.
            var (result, file_name) = await Upload("Invoice", InvoiceFields("SUBMITTED", "", new FieldSet { Name = "Payments", IsIgnored = true }));

            var invoice = Created("Invoices");
            var lines = invoice["LineItems"].AsArray();
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(("ACCPAY", "SUBMITTED", Acme), ((string)invoice["Type"], (string)invoice["Status"], (string)invoice["Contact"]["ContactID"]));
            // Only the date prefix is compared, so anything stored after the day does not matter.
            Assert.StartsWith("2024-03-05", (string)invoice["Date"]);
            // Strings such as "10.50" and "2" must come back as the numbers 10.5 and 2.0, in line
            // order.
            Assert.Equal(new[] { ("Copy paper", 2.0, 10.5, "429"), ("Flyers", 1.0, 34.0, "400") }, lines.Select(l => ((string)l["Description"], (double)l["Quantity"], (double)l["UnitAmount"], (string)l["AccountCode"])));
            Assert.Equal(Pdf, _xero.Attachment((string)invoice["InvoiceID"], file_name));
        }

        [Fact]
        public async Task Invoice_AttachDocumentToInvoice_OnlyAttachesThePdfToThatInvoice()
        {
            // An invoice is made directly through the API first, and the invoice count is taken
            // after it exists.
            var invoice_id = _xero.Invoice(new JsonObject { ["Type"] = "ACCPAY", ["Contact"] = new JsonObject { ["ContactID"] = Acme }, ["LineItems"] = new JsonArray(new JsonObject { ["Description"] = "Toner" }) });
            var invoices = _xero.Records("Invoices").Count;

            var (result, file_name) = await Upload("Invoice", InvoiceFields("SUBMITTED", invoice_id, new FieldSet { Name = "Payments", IsIgnored = true }));

            Assert.Equal(ActionResult.Success, result);
            // The count is unchanged: with Attach Document To Invoice set to that id, no invoice
            // is created and the PDF is attached to the existing one.
            Assert.Equal(invoices, _xero.Records("Invoices").Count);
            Assert.Equal(Pdf, _xero.Attachment(invoice_id, file_name));
        }

        [Fact]
        public async Task Invoice_WithAPayment_PaysTheNewInvoice()
        {
            // One payment set, Payment 1, of 55.00 from account 090.
            var payments = Set("Payments", new TargetField[0], Set("Payment 1", new[] { F("Account Code", "090"), F("Amount", "55.00"), F("Date", "2024-03-06"), F("Reference", "EFT 1234") }));

            var (result, _) = await Upload("Invoice", InvoiceFields("AUTHORISED", "", payments));

            var payment = Created("Payments");
            Assert.Equal(ActionResult.Success, result);
            // The payment must point at the invoice this upload created, which is the last one in
            // Invoices.
            Assert.Equal((string)Created("Invoices")["InvoiceID"], (string)payment["Invoice"]["InvoiceID"]);
            Assert.Equal(("090", 55.0, "EFT 1234"), ((string)payment["Account"]["Code"], (double)payment["Amount"], (string)payment["Reference"]));
        }

        [Fact]
        public async Task CreditNote_IsKeptWithThePdfAttached()
        {
            // Here Contact ID is given bare, without braces.
            var fields = Set("Root", new[] { F("Credit Note Type", "ACCPAYCREDIT"), F("Status Code", "DRAFT"), F("Contact ID", Acme), F("Date", "2024-03-07"), F("Attach Document", "Yes") },
                Set("Line Items", new TargetField[0], Line(1, "429", "Returned paper", "1", "10.50", "INPUT")));

            var (result, file_name) = await Upload("CreditNote", fields);

            var credit_note = Created("CreditNotes");
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(("ACCPAYCREDIT", "DRAFT", "Returned paper"), ((string)credit_note["Type"], (string)credit_note["Status"], (string)credit_note["LineItems"][0]["Description"]));
            Assert.Equal(Pdf, _xero.Attachment((string)credit_note["CreditNoteID"], file_name));
        }

        [Fact]
        public async Task BankTransaction_IsKeptWithThePdfAttached()
        {
            var fields = Set("Root", new[] { F("Transaction Type", "SPEND"), F("Contact ID", Acme), F("Bank Account", "090"), F("Date", "2024-03-08"), F("Reference", "Card 42"), F("Attach Document", "Yes") },
                Set("Line Items", new TargetField[0], Line(1, "429", "Stamps", "4", "1.20", "INPUT")));

            var (result, file_name) = await Upload("BankTransaction", fields);

            var transaction = Created("BankTransactions");
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(("SPEND", "090", "Stamps"), ((string)transaction["Type"], (string)transaction["BankAccount"]["Code"], (string)transaction["LineItems"][0]["Description"]));
            Assert.Equal(Pdf, _xero.Attachment((string)transaction["BankTransactionID"], file_name));
        }

        [Fact]
        public async Task BankTransaction_WithALineThatHasNoTrackingCategoriesSet_IsKept()
        {
            // Built without Line, so this line has no Tracking Categories subset at all, not even
            // an ignored one.
            var line = Set("Line Item 1", new[] { F("Account Code", "429"), F("Description", "Stamps"), F("Quantity", "4"), F("Unit Amount", "1.20"), F("Tax Rate", "INPUT") });
            var fields = Set("Root", new[] { F("Transaction Type", "SPEND"), F("Contact ID", Acme), F("Bank Account", "090"), F("Date", "2024-03-08"), F("Attach Document", "Yes") },
                Set("Line Items", new TargetField[0], line));

            var (result, _) = await Upload("BankTransaction", fields);

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal("Stamps", (string)Created("BankTransactions")["LineItems"][0]["Description"]);
        }

        [Fact]
        public async Task BasicInvoice_FromItsLineFields_IsKeptWithThePdfAttached()
        {
            // The basic action takes one line from flat "Line: ..." fields instead of a Line Items
            // set.
            var fields = Set("Root", new[] { F("Invoice Type", "ACCREC"), F("Status Code", "DRAFT"), F("Contact ID", Acme), F("Invoice Date", "2024-03-09"), F("Attach Document", "Yes"),
                F("Attach Document To Invoice", ""), F("Line: Account Code", "200"), F("Line: Description", "Consulting"), F("Line: Quantity", "3"), F("Line: Unit Amount", "120"), F("Line: Tax Rate", "OUTPUT") });

            var (result, file_name) = await Upload("InvoiceBasic", fields);

            var invoice = Created("Invoices");
            Assert.Equal(ActionResult.Success, result);
            // Single checks that exactly one line was stored.
            Assert.Equal(("ACCREC", "Consulting", "200"), ((string)invoice["Type"], (string)invoice["LineItems"].AsArray().Single()["Description"], (string)invoice["LineItems"][0]["AccountCode"]));
            Assert.Equal(Pdf, _xero.Attachment((string)invoice["InvoiceID"], file_name));
        }

        [Fact]
        public async Task BasicBankTransaction_FromItsLineFields_IsKeptWithThePdfAttached()
        {
            // A Line: Total is given instead of quantity and unit amount, and it is stored as
            // LineAmount 15.0.
            var fields = Set("Root", new[] { F("Transaction Type", "RECEIVE"), F("Contact ID", Acme), F("Bank Account", "090"), F("Date", "2024-03-10"), F("Attach Document", "Yes"),
                F("Line: Account Code", "200"), F("Line: Description", "Refund"), F("Line: Total", "15.00"), F("Line: Tax Rate", "OUTPUT") });

            var (result, file_name) = await Upload("BankTransactionBasic", fields);

            var transaction = Created("BankTransactions");
            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(("RECEIVE", "Refund", 15.0), ((string)transaction["Type"], (string)transaction["LineItems"].AsArray().Single()["Description"], (double)transaction["LineItems"][0]["LineAmount"]));
            Assert.Equal(Pdf, _xero.Attachment((string)transaction["BankTransactionID"], file_name));
        }

        [Fact]
        public async Task Upload_WithATenantThatIsNotANameAndId_FailsWithInvalidTenant()
        {
            // The name without the parenthesised id.
            _connection["Tenant"].Value = "Demo Company (AU)";

            var (result, _) = await Upload("Invoice", InvoiceFields("SUBMITTED", "", new FieldSet { Name = "Payments", IsIgnored = true }));

            // Expects Failure, not Error, with exactly one user message.
            Assert.Equal(ActionResult.Failure, result);
            Assert.Equal("Invalid Tenant Name and ID.", _context.UserErrorMessages.Single());
        }

        [Fact]
        public async Task Browse_ListsTheTenantsContacts_WithTheirIds()
        {
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>("Browse");
            var settings = new SettingCollection();
            browse.SettingDefinitions(_context, settings);
            // ContactID is chosen as the hidden value that goes beside each display name.
            settings["HiddenValue"].Value = "ContactID";
            var (display_values, hidden_values) = (new List<string>(), new List<string>());

            // The runtime's browse client offers GetFieldValuesAsync beside the IAsyncKfiBrowse members.
            var result = await (Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync")
                .Invoke(browse, new object[] { _context, _connection, settings, display_values, hidden_values, CancellationToken.None });

            Assert.Equal(ActionResult.Success, result);
            // The tenant's three contacts by name in this order; hidden_values runs parallel, so
            // Acme's id comes first.
            Assert.Equal(new[] { "Acme Office Supplies", "Bayside Club", "City Limousines" }, display_values);
            Assert.Equal(Acme, hidden_values[0]);
        }

        public void Dispose()
        {
            // The shared XeroStandIn is not disposed here; xUnit disposes the collection fixture
            // after the collection's tests.
            _operation.Dispose();
            _connector.Unload();
        }

        /// <summary>The caller's context: the user error messages the host sends back join the caller's own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            /// <summary>
            /// Uses NullLogger; tests read only the user error messages.
            /// </summary>
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            public void AppendAll(IReadOnlyList<string> messages)
            {
                // Host messages are logged as this context's own, after any it already holds.
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
