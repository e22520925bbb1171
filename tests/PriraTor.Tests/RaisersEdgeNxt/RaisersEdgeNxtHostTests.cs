/*
 * Runs the connector's lookup, upload and test-connection actions in the ConnectorHost against the
 * API served by the shared SkyApiStandIn fixture. The constructor copies the connector's build
 * output into a host folder, registers it through a catalogue file, and creates it with a local
 * settings store so that the connector and the test share the application's settings. SignIn
 * writes a token from _sky into those settings, and each action then runs with the connection
 * settings set in the constructor. Tests check results in the JSON arrays of _sky.Store. Because
 * the fixture comes through the xUnit collection, its store is shared across this collection's
 * tests.
 */
namespace PriraTor.Tests.RaisersEdgeNxt
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Threading;
    using System.Threading.Tasks;
    using GalmeVik.StartupAndExit;
    using Microsoft.Extensions.Logging.Abstractions;
    using Newtonsoft.Json;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Raiser's Edge NXT connector ("Raisers Edge NXT.dll", .NET Framework) as the desktop runs it: in the
    /// ConnectorHost, through the runtime's connector, against the SKY API stand-in. The connector signs in with the
    /// runtime's OAuth 2 handler, whose token the application keeps (its local settings) and the stand-in issued. No
    /// licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    [Collection("SKY API stand-in")]
    public sealed class RaisersEdgeNxtHostTests : IDisposable
    {
        /// <summary>
        /// The name appears both in the build path and as the connector's folder under the
        /// integrations folder.
        /// </summary>
        private const string ASSEMBLY = "Raisers Edge NXT";
        /// <summary>
        /// Latin1 maps each character to one byte, and test GiftAttachment compares exactly these
        /// bytes with the content the API stored.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        /// <summary>
        /// This is a collection fixture, so data written by one test can remain for the next.
        /// </summary>
        private readonly SkyApiStandIn _sky;
        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{ASSEMBLY}/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        /// <summary>
        /// These are the application's settings for this connector's id; SignIn writes the token
        /// into them.
        /// </summary>
        private readonly ILocalSettingsStore _application;
        /// <summary>
        /// Collects the user error messages, including those the host sends back, which the tests
        /// assert on.
        /// </summary>
        private readonly HostCallContext _context = new HostCallContext();
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();

        /// <summary>The connector in the ConnectorHost (its own libraries beside it), with the connection settings of app "app".</summary>
        public RaisersEdgeNxtHostTests(SkyApiStandIn sky)
        {
            _sky = sky;
            var built = Path.Combine(SkyApiStandIn.Checkout(), "projects", ASSEMBLY, "bin", "Debug", "net48");
            // The copy overwrites, so the connector sits beside its own libraries even if a file
            // is already there.
            foreach (var file in Directory.GetFiles(built, "*.dll"))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            // Single throws unless the catalogue finds exactly one connector assembly in the
            // folder.
            var assembly = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            // The same factory is handed to ConnectorFactory, so the store that _application
            // writes is the one the connector reads; both use the client connector's Id.
            var settings = new LocalSettingsStoreFactory(_folders.NewFolder("application"));
            _application = settings.Create(assembly.ClientConnectors.Single().Id);
            _connector = new ConnectorFactory(services, services, null, settings, logger).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            // This fills _connection with the connection's setting definitions, which the next
            // lines then set by id.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ClientId"].Value = "app";
            _connection["ClientSecret"].Value = "secret";
            _connection["RedirectUri"].Value = "http://localhost:5000/";
            // The grant chosen here must match the grant part of the token key in SignIn.
            _connection["AuthorisationType"].Value = "Authorization Code";
        }

        /// <summary>The application holds a token the stand-in issued, for the connector's token endpoint, client and grant.</summary>
        private void SignIn()
        {
            // The key joins the token endpoint, the client id "app" and the grant with "|", ending
            // in an empty part; changing ClientId or the grant in the constructor needs the same
            // change here.
            _application.Set("OAuth2Token:https://oauth2.sky.eltelix.com/token|app|AuthorizationCode|", JsonConvert.SerializeObject(_sky.Token()));
        }

        /// <summary>
        /// Every field is typed String, and dates and amounts are passed as text.
        /// </summary>
        private static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };

        /// <summary>
        /// Mixed items are split by type: TargetFields become Fields, FieldSets become FieldSets,
        /// and anything else is dropped.
        /// </summary>
        private static FieldSet Set(string name, bool ignored, params object[] items) => new FieldSet
        {
            Name = name, IsIgnored = ignored, Fields = items.OfType<TargetField>().ToList(), FieldSets = items.OfType<FieldSet>().ToList()
        };

        /// <summary>A row the user added from the template.</summary>
        private static FieldSet Row(string template, string name, params TargetField[] fields) => new FieldSet
        {
            Name = name, TemplateName = template, Fields = fields.ToList(), FieldSets = new List<FieldSet>()
        };

        /// <summary>The desktop's definition of the fields: their sets, those the user added naming their template.</summary>
        private static FieldSetDefinition Definition(FieldSet set) => new FieldSetDefinition
        {
            Name = set.Name, TemplateName = set.TemplateName, FieldSets = set.FieldSets.Select(Definition).ToList()
        };

        /// <summary>Uploads the PDF through the action with these fields; the document references it gives.</summary>
        private (ActionResult Result, IDocumentReferenceCollection References) Upload(string action_id, FieldSet fields)
        {
            // Every upload writes the same bytes to scan.pdf, the file name that test
            // GiftAttachment expects to be stored.
            var pdf = Path.Combine(_folders.Root, "scan.pdf");
            File.WriteAllBytes(pdf, Pdf);
            // The reference collection starts empty; the action adds to it, and tests read ids
            // back by name.
            var references = DocumentReferenceMapper.Map(Array.Empty<DocumentReference>());
            // The definition is derived from the same field set, so each set's TemplateName
            // reaches the connector; .Result blocks until the action finishes.
            var result = _operation.GetActionProviderById<IAsyncUploadDocument>(action_id)
                .UploadDocumentAsync(_context, _connection, new SettingCollection(), FieldSetMapper.Map(fields, FieldSetDefinitionMapper.Map(Definition(fields))), pdf, null, references, null, CancellationToken.None).Result;
            return (result, references);
        }

        /// <summary>A gift of 25.50 from constituent 280 to the fund, into batch B-42 (found by its number, else made).</summary>
        private ActionResult UploadBatchGift(string fund_id)
        {
            // The sets marked ignored are passed with IsIgnored true, and only Batch and Gift
            // Splits carry values besides the root fields.
            return Upload("GiftBatch", Set("Root", false, Field("Constituent ID", "280"), Field("Date", "2024-03-01"), Field("Amount", "25.50"), Field("Type", "Donation"),
                Set("Batch", false, Field("Batch Number", "B-42"), Field("Batch Description", "Scanned gifts")),
                Set("Gift Splits", false, Set("Gift Split 1", false, Field("Amount", "25.50"), Field("Fund", fund_id))),
                Set("Custom Fields", true), Set("Receipts", true), Set("Recuring Gift Schedule", true), Set("Payments", true), Set("Attachment", true), Set("Acknowledgements", true))).Result;
        }

        [Fact]
        public void TitlesLookup_ListsTheTitlesTheApiHolds()
        {
            SignIn();
            var display = new List<string>();

            // IAsyncKfiBrowse declares no GetFieldValuesAsync: the runtime's client offers it, as the provider offers GetFieldValues.
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>("TitlesLookup");
            // The Task is reached by reflection; if the method were missing, GetMethod would
            // return null and Invoke would throw.
            var result = ((Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync").Invoke(browse, new object[] { _context, _connection, new SettingCollection(), display, new List<string>(), CancellationToken.None })).Result;

            Assert.Equal(ActionResult.Success, result);
            // The display list holds exactly the fixture's titles, in the same order.
            Assert.Equal(SkyApiStandIn.Titles, display);
        }

        [Fact]
        public void LookupValue_FindsAConstituentsAddressById()
        {
            SignIn();
            var display = new List<string>();
            var browse = _operation.GetActionProviderById<IAsyncKfiBrowse>("LookupValue");
            var settings = new SettingCollection();
            browse.SettingDefinitions(_context, settings);
            // The query reads as constituent 280, then its address 501, and the display format
            // takes that address's City.
            settings["LookupQuery"].Value = "Constituent/Id/Equals/280/Addresses/Id/Equals/501";
            settings["DisplayValueFormat"].Value = "{City}";

            var result = ((Task<ActionResult>)browse.GetType().GetMethod("GetFieldValuesAsync").Invoke(browse, new object[] { _context, _connection, settings, display, new List<string>(), CancellationToken.None })).Result;

            // On failure, the assertion message shows the user errors collected in the context.
            Assert.True(result == ActionResult.Success, string.Join(" ", _context.UserErrorMessages));
            // The display list starts with an empty entry before the found value.
            Assert.Equal(new[] { "", "Springfield" }, display);
        }

        [Fact]
        public void GiftAttachment_UploadsTheDocumentAndAttachesItToTheGift()
        {
            SignIn();

            // Tags are given separated by "||" with spaces, and the attachment stores them as the
            // trimmed list Scan, 2024.
            var (result, references) = Upload("GiftAttachment", Set("Root", false, Field("Gift Record Id", "123"), Field("Type", "Physical"), Field("Name", "Receipt"), Field("Tags", "Scan || 2024")));

            Assert.Equal(ActionResult.Success, result);
            var attachment = _sky.Store["attachments"].AsArray().Single();
            Assert.Equal(("123", "Physical", "Receipt", "scan.pdf", "Scan,2024"),
                ((string)attachment["parent_id"], (string)attachment["type"], (string)attachment["name"], (string)attachment["file_name"], string.Join(",", attachment["tags"].AsArray().Select(t => (string)t))));
            Assert.Equal(Pdf, _sky.Content((string)attachment["file_id"]));
            // The new attachment's id comes back as AttachmentRecordId, and the given gift id
            // comes back as GiftRecordId.
            Assert.Equal(((string)attachment["id"], "123"), (references["AttachmentRecordId"].InternalValue, references["GiftRecordId"].InternalValue));
        }

        [Fact]
        public void GiftAttachment_WithoutAGiftRecordId_FailsAndAttachesNothing()
        {
            SignIn();

            var (result, _) = Upload("GiftAttachment", Set("Root", false, Field("Gift Record Id", ""), Field("Type", "Physical")));

            Assert.Equal(ActionResult.Error, result);
            Assert.Equal("A valid Gift Record ID is required to upload an attachment", _context.UserErrorMessages.Single());
            // An empty Gift Record Id stops the action before any attachment is stored.
            Assert.Empty(_sky.Store["attachments"].AsArray());
        }

        [Fact]
        public void GiftBatch_MakesTheBatchAndAddsTheGift_AndANextGiftJoinsTheSameBatch()
        {
            SignIn();

            Assert.Equal(ActionResult.Success, UploadBatchGift("7"));
            // The second upload finds batch B-42 by its number and adds to it rather than making
            // another batch.
            Assert.Equal(ActionResult.Success, UploadBatchGift("7"));

            // Filtering by number keeps the check valid when other tests in the collection have
            // added batches.
            var batch = _sky.Store["batches"].AsArray().Single(b => (string)b["batch_number"] == "B-42");
            var gifts = batch["gifts"].AsArray();
            Assert.Equal("Scanned gifts", (string)batch["batch_description"]);
            Assert.Equal(2, gifts.Count);
            // The amount "25.50" is stored as the number 25.5.
            Assert.All(gifts, gift => Assert.Equal(("280", 25.5, "7", "Donation"),
                ((string)gift["constituent_id"], (double)gift["amount"]["value"], (string)gift["gift_splits"][0]["fund_id"], (string)gift["type"])));
        }

        [Fact]
        public void GiftBatch_WithTheBatchNumberLeftEmpty_CreatesTheGiftOnItsOwnAndMakesNoBatch()
        {
            SignIn();
            // Store["batches"] may be absent, so ?. and ?? 0 count it as zero.
            var batches = _sky.Store["batches"]?.AsArray().Count ?? 0;

            var (result, references) = Upload("GiftBatch", Set("Root", false, Field("Constituent ID", "280"), Field("Date", "2024-03-02"), Field("Amount", "12.00"), Field("Type", "Donation"),
                Set("Batch", false, Field("Batch Number", ""), Field("Batch Description", "Scanned gifts")),
                Set("Gift Splits", false, Set("Gift Split 1", false, Field("Amount", "12.00"), Field("Fund", "7"))),
                Set("Custom Fields", true), Set("Receipts", true), Set("Recuring Gift Schedule", true), Set("Payments", true), Set("Attachment", true), Set("Acknowledgements", true)));

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(batches, _sky.Store["batches"]?.AsArray().Count ?? 0);
            // The gift is stored outside any batch, and the GiftRecordId reference names it.
            Assert.Contains(_sky.Store["gifts"].AsArray(), gift => (string)gift["id"] == references["GiftRecordId"].InternalValue);
        }

        [Fact]
        public void UpdateGift_PostsTheUsersCustomFieldRowsToTheGift()
        {
            SignIn();

            // Each Row names the template "Custom Field", marking it as a row the user added; one
            // custom field is posted per row.
            var (result, _) = Upload("UpdateGift", Set("Root", false, Field("Gift Record Id", "123"),
                Set("Custom Fields", false, Row("Custom Field", "Custom Field 1", Field("Category", "Source"), Field("Value", "Mail")),
                    Row("Custom Field", "Custom Field 2", Field("Category", "Campaign"), Field("Value", "Spring")))));

            // This action reports Completed rather than Success on a good run.
            Assert.Equal(ActionResult.Completed, result);
            Assert.Equal(new[] { "123:Source=Mail", "123:Campaign=Spring" },
                _sky.Store["giftcustomfields"].AsArray().Select(f => $"{f["parent_id"]}:{f["category"]}={f["value"]}"));
        }

        [Fact]
        public void Constituent_CreatesTheConstituentWithTheUsersPhoneRows()
        {
            SignIn();

            var (result, references) = Upload("Constituent", Set("Root", false, Field("Object Action", "Create"), Field("First Name", "Bea"), Field("Last Name", "Ray"),
                Set("Preferred Address", true), Set("Primary Addressee", true), Set("Primary Salutation", true), Set("Attachment", true),
                Set("Phones", false, Row("Phone", "Phone 1", Field("Object Action", "Create"), Field("Number", "555-0101"), Field("Type", "Home")),
                    Row("Phone", "Phone 2", Field("Object Action", "Create"), Field("Number", "555-0102"), Field("Type", "Mobile")))));

            Assert.Equal(ActionResult.Success, result);
            // The RecordId reference holds the new constituent's id, which links it to its phones.
            var id = references["RecordId"].InternalValue;
            var constituent = _sky.Store["constituents"].AsArray().Single(c => (string)c["id"] == id);
            Assert.Equal(("Bea", "Ray"), ((string)constituent["first"], (string)constituent["last"]));
            Assert.Equal(new[] { "Home:555-0101", "Mobile:555-0102" },
                _sky.Store["phones"].AsArray().Where(p => (string)p["constituent_id"] == id).Select(p => $"{p["type"]}:{p["number"]}"));
        }

        [Fact]
        public void GiftBatch_ForAFundTheApiDoesNotHold_IsRefusedWithTheBatchError()
        {
            SignIn();

            // An unknown fund ends the upload as UserAborted with exactly one user error.
            Assert.Equal(ActionResult.UserAborted, UploadBatchGift("99"));

            Assert.Equal("Failed add gift to batch. Error=Fund '99' was not found", _context.UserErrorMessages.Single());
            // No gift in any batch carries fund 99, so the refused gift was not added anywhere.
            Assert.DoesNotContain(_sky.Store["batches"].AsArray().SelectMany(b => b["gifts"].AsArray()), gift => (string)gift["gift_splits"][0]["fund_id"] == "99");
        }

        [Fact]
        public void TestConnection_ReadsTheGiftSubtypes()
        {
            SignIn();

            // A signed-in test returns success with an empty message.
            Assert.Equal((true, ""), _operation.TestConnection(_context, _connection, CancellationToken.None).Result);
        }

        [Fact]
        public void TestConnection_WithoutATokenFromTheApplication_FailsWithoutASignIn()
        {
            // With no SignIn there is no token in the application's settings, and the test fails
            // with a message rather than starting a sign-in.
            var (success, message) = _operation.TestConnection(_context, _connection, CancellationToken.None).Result;

            Assert.False(success);
            Assert.Equal("An interactive OAuth 2 sign-in is not possible here; sign in first where a user can", message);
        }

        public void Dispose()
        {
            // The operation context is disposed before the connector is unloaded, and the folders
            // are removed last.
            _operation.Dispose();
            _connector.Unload();
            _folders.Dispose();
        }

        /// <summary>The caller's context: the user error messages the host sends back join its own.</summary>
        private sealed class HostCallContext : ActionContext, IAppendUserErrorMessages
        {
            public HostCallContext() : base(NullLogger.Instance)
            {
            }

            /// <summary>
            /// Each message the host returns is logged as this context's own user error, in order,
            /// so UserErrorMessages lists host and local errors together.
            /// </summary>
            public void AppendAll(IReadOnlyList<string> messages)
            {
                foreach (var message in messages)
                    LogUserErrorMessage(message);
            }
        }
    }
}
