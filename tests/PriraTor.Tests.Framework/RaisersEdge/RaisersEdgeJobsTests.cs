/*
 * Exercises the connector's browses, lookups and uploads in process against a database kept as an
 * XML file. The constructor writes database1.xml with funds, an appeal, a constituent and a
 * template batch. It then points RE7_DATA at that file's folder and loads the connector signed in
 * as Supervisor on database 1. Browses go through FieldValues, which calls GetFieldValues by
 * reflection. Uploads go through Upload, which writes a small scan file and wraps the fields in a
 * root field set. Tests then reload the XML file to see what was saved, or read UserErrorMessages
 * on the shared context.
 */
namespace PriraTor.Tests.Framework.RaisersEdge
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.RaisersEdge.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Raiser's Edge 7 connector's browses, lookups and uploads, called directly as the ConnectorHost calls them,
    /// against the RE7 API stand-in (stubs/Eltelix.PIA.RE7), whose database 1 is the file each test writes into the
    /// folder RE7_DATA names. No API serial number is valid, so each test unlocks the stand-in itself.
    /// </summary>
    public sealed class RaisersEdgeJobsTests : IDisposable
    {
        private readonly string _data = TestPaths.NewFolder();
        private readonly string _database;
        private readonly IConnector _connector = new Connector();
        private readonly ActionDescriptorRegistrar _registrar = new ActionDescriptorRegistrar();
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance);
        private readonly SettingCollection _connection = new SettingCollection();

        /// <summary>
        /// A database of three funds (one inactive), an appeal with two of them, constituent C-280 and gift batch
        /// TEMPLATE with the fields Amount and Date; the connector loaded, signed in as Supervisor.
        /// </summary>
        public RaisersEdgeJobsTests()
        {
            // The static flag is set before any API use; xUnit runs the constructor once for each
            // test, so each test sets it again.
            BBREAPI7.REAPI.Unlocked = true;
            _database = Path.Combine(_data, "database1.xml");
            // Fund 3 alone carries inactive="true"; the appeal nests its own Fund elements (ids 11
            // and 12) for GEN and SCH, which the appeal-fund lookup searches.
            new XElement("database", new XAttribute("FundUseShortDesc", "0"), new XAttribute("AppealUseShortDesc", "-1"), new XAttribute("CampaignUseShortDesc", "-1"),
                new XElement("user", new XAttribute("id", 1), new XAttribute("name", "Supervisor"), new XAttribute("password", "admin")),
                Fund(2, "GEN", "General Fund"), Fund(3, "BLD", "Building Fund", true), Fund(4, "SCH", "Scholarships"),
                new XElement("Appeal", new XAttribute("id", 10), new XAttribute("f1", "SPRING24"), new XAttribute("f5", "Spring mailing"),
                    new XElement("Funds", Fund(11, "GEN", "General Fund"), Fund(12, "SCH", "Scholarships"))),
                new XElement("Record", new XAttribute("id", 280), new XAttribute("f4", "C-280"), new XAttribute("f8", "Jane"), new XAttribute("f16", "Citizen"), new XAttribute("f14", "-1")),
                new XElement("Batch", new XAttribute("id", 30), new XAttribute("f2", "TEMPLATE"), new XAttribute("f5", "0"),
                    new XElement("BatchFields", BatchField("Amount", 1), BatchField("Date", 2)))).Save(_database);
            // Set only after the file is saved, so the API finds this test's database when the
            // connector first opens it.
            Environment.SetEnvironmentVariable("RE7_DATA", _data);

            _connector.RegisterActions(new BasicContext(NullLogger.Instance), _registrar);
            _connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            _connector.SettingDefinitions(_context, _connection);
            _connection["Username"].Value = "Supervisor";
            _connection["Password"].Value = "admin";
            _connection["DatabaseNumber"].Value = "1";
        }

        /// <summary>
        /// For an active fund the ternary yields null, which XElement skips as content, so only
        /// inactive funds carry the attribute.
        /// </summary>
        private static XElement Fund(int id, string fund_id, string description, bool inactive = false) =>
            new XElement("Fund", new XAttribute("id", id), new XAttribute("f7", fund_id), new XAttribute("f5", description), inactive ? new XAttribute("inactive", "true") : null);

        // A visible gift field (meta object bbmoGIFT) of the batch.
        private static XElement BatchField(string name, int number) =>
            new XElement("BatchField", new XAttribute("f10", name), new XAttribute("f4", number), new XAttribute("f3", 1), new XAttribute("f6", 0));

        private T Action<T>(string id, out SettingCollection settings) where T : IActionProvider
        {
            // Single throws unless exactly one registered action has this id; its settings are
            // then filled from the action's own definitions so callers can set them by name.
            var action = _registrar.Items.Single(item => item.Id == id).CreateInstance<T>();
            settings = new SettingCollection();
            action.SettingDefinitions(_context, settings);
            return action;
        }

        /// <summary>The KFI browse's field values with these settings; the result, display and hidden values.</summary>
        private (ActionResult Result, List<string> Display, List<string> Hidden) FieldValues(string action_id, params (string Id, string Value)[] values)
        {
            var browse = Action<IKfiBrowse>(action_id, out var settings);
            // Each pair overwrites a defined setting by id; an id the action did not define fails
            // at the indexer.
            foreach (var (id, value) in values)
                settings[id].Value = value;
            var (display, hidden) = (new List<string>(), new List<string>());
            // The runtime's browse calls the provider's GetFieldValues, which IKfiBrowse does not declare.
            var result = (ActionResult)browse.GetType().GetMethod("GetFieldValues").Invoke(browse, new object[] { _context, _connection, settings, display, hidden });
            return (result, display, hidden);
        }

        private static TargetField Field(string name, string value) => new TargetField { Name = name, Value = value, SelectedType = "String" };

        /// <summary>Uploads a scan through that upload with these fields (and field sets), its settings as given.</summary>
        private ActionResult Upload(string action_id, Action<SettingCollection> set, TargetField[] fields, params FieldSet[] field_sets)
        {
            var upload = Action<IUploadDocument>(action_id, out var settings);
            set(settings);
            var scan = Path.Combine(_data, "scan.pdf");
            // A minimal PDF header and end marker; the tests check only what the upload saves to
            // the database, never the file's content.
            File.WriteAllText(scan, "%PDF-1.4\n%%EOF\n");
            // Top-level fields and any nested sets go under one root set, which is mapped as the
            // upload receives it from the host; there are no document references.
            var root = new FieldSet { Name = "Root", Fields = fields.ToList(), FieldSets = field_sets.ToList() };
            return upload.UploadDocument(_context, _connection, settings, FieldSetMapper.Map(root, null), scan, null, DocumentReferenceMapper.Map(new DocumentReference[0]), null);
        }

        /// <summary>Uploads a scan through the basic gift batch upload, with template batch TEMPLATE and these fields.</summary>
        private ActionResult UploadGift(params TargetField[] fields) =>
            Upload("GiftBatchBasic", settings => { settings["TemplateBatchNumber"].Value = "TEMPLATE"; settings["OutputDirectory"].Value = ""; }, fields);

        /// <summary>
        /// Reloads the file on every call so it sees what the last upload saved; Single throws if
        /// no record, or more than one, has that ID.
        /// </summary>
        private XElement Constituent(string id) => XElement.Load(_database).Elements("Record").Single(r => (string)r.Attribute("f4") == id);

        [Fact]
        public void FundList_ListsTheFundsTheDatabaseHolds_AndActiveOnlyDropsTheInactiveOne()
        {
            var all = FieldValues("BrowseFunds", ("DisplayAsList", "true"), ("Active Only", "false"));
            var active = FieldValues("BrowseFunds", ("DisplayAsList", "true"), ("Active Only", "true"));

            Assert.Equal(ActionResult.Success, all.Result);
            // An empty first entry comes ahead of the ids in both lists; with Active Only set,
            // only BLD, the fund marked inactive, drops out.
            Assert.Equal(new[] { "", "BLD", "GEN", "SCH" }, all.Display);
            Assert.Equal(new[] { "", "GEN", "SCH" }, active.Display);
        }

        [Fact]
        public void Lookup_AnAppealsFundSubQuery_GivesTheMatchingFundOfTheAppeal()
        {
            // The query first finds appeal SPRING24, then searches its nested funds (GEN and SCH)
            // for SCH; the formats then give "SCH - Scholarships" as the display value and "SCH"
            // as the hidden value.
            var (result, display, hidden) = FieldValues("LookupValues", ("LookupQuery", "Appeal/Id/Equals/SPRING24/Fund/Id/Equals/SCH"),
                ("DisplayValueFormat", "{Id} - {Description}"), ("HiddenValueFormat", "{Id}"));

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(("SCH - Scholarships", "SCH"), (display.Single(), hidden.Single()));
        }

        [Fact]
        public void Lookup_AConstituentById_GivesItsNameAndRecordId()
        {
            var (result, display, hidden) = FieldValues("LookupValues", ("LookupQuery", "Constituent/Id/Equals/C-280"),
                ("DisplayValueFormat", "{First Name} {Last Name}"), ("HiddenValueFormat", "{RecordId}"));

            // Pairing the result with the joined messages makes a failure show the connector's
            // message.
            Assert.Equal((ActionResult.Success, ""), (result, string.Join(" ", _context.UserErrorMessages)));
            // The display value joins the record's first and last names; the hidden value 280 is
            // the record's id attribute, not its constituent ID C-280.
            Assert.Equal(("Jane Citizen", "280"), (display.Single(), hidden.Single()));
        }

        [Fact]
        public void GiftBatch_MakesTheBatchFromTheTemplate_AndHoldsTheGift()
        {
            // B-1 names no existing batch, so the upload creates it from TEMPLATE; the Split1:
            // prefix puts the amount and fund on the gift's first split.
            var result = UploadGift(Field("Batch Number", "B-1"), Field("Constituent ID", "C-280"), Field("Amount", "25.50"), Field("Date", "2024-03-01"),
                Field("Split1:Amount", "25.50"), Field("Split1:Fund", "SCH"));

            Assert.Equal((ActionResult.Success, ""), (result, string.Join(" ", _context.UserErrorMessages)));
            var batch = XElement.Load(_database).Elements("Batch").Single(b => (string)b.Attribute("f2") == "B-1");
            // The new batch copies the template's fields in the template's order.
            Assert.Equal(new[] { "Amount", "Date" }, batch.Element("BatchFields").Elements().Select(f => (string)f.Attribute("f10")));
            var record = batch.Element("TempRecords").Elements().Single();
            var gift = record.Element("Gift");
            var split = gift.Element("Splits").Elements().Single();
            // The split's fund was given as SCH but is saved under its description, and the gift
            // points at record 280.
            Assert.Equal(("25.50", "2024-03-01", "280", "Scholarships", "25.50"),
                ((string)record.Attribute("f1"), (string)record.Attribute("f2"), (string)gift.Attribute("f8"), (string)split.Attribute("f3"), (string)split.Attribute("f5")));
        }

        [Fact]
        public void GiftBatch_AValueNamingNoFieldOfTheBatch_FailsAndAddsNoRecord()
        {
            // The batch's only fields are Amount and Date, so the value named Reference cannot be
            // placed.
            var result = UploadGift(Field("Batch Number", "TEMPLATE"), Field("Constituent ID", "C-280"), Field("Reference", "R-9"));

            Assert.Equal((ActionResult.Failure, "Add gift batch failed: Gift batch has no field 'Reference'"), (result, _context.UserErrorMessages.Single()));
            // The null-conditional lets the check pass both when TempRecords is missing and when
            // it is empty.
            Assert.Null(XElement.Load(_database).Elements("Batch").Single().Element("TempRecords")?.Elements().SingleOrDefault());
        }

        [Fact]
        public void BasicConstituent_ANewConstituent_IsSavedWithTheEmailOnItsPreferredAddress()
        {
            var result = Upload("ConstituentBasic", settings => { }, new[] { Field("Constituent ID", "C-301"), Field("Last Name", "Nguyen"), Field("Email", "an@example.com") });

            Assert.Equal((ActionResult.Success, ""), (result, string.Join(" ", _context.UserErrorMessages)));
            // Picks the address whose preferred field reads "-1" and requires exactly one phone
            // entry on it, holding the Email value.
            var phone = Constituent("C-301").Element("Addresses").Elements().Single(a => (string)a.Attribute("f" + (int)BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_PREFERRED) == "-1")
                .Element("Phones").Elements().Single();
            Assert.Equal("an@example.com", (string)phone.Attribute("f" + (int)BBREAPI7.ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_NUM));
        }

        [Fact]
        public void Constituent_CreatingOne_SavesItAsANewRecord()
        {
            var result = Upload("Constituent", settings => settings["OutputDirectory"].Value = "",
                new[] { Field("Object Action", "Create"), Field("Constituent ID", "C-302"), Field("Last Name", "Okafor") },
                new FieldSet { Name = "Preferred Address", IsIgnored = true });

            Assert.Equal((ActionResult.Success, ""), (result, string.Join(" ", _context.UserErrorMessages)));
            Assert.Equal("Okafor", (string)Constituent("C-302").Attribute("f" + (int)BBREAPI7.ERECORDSFields.RECORDS_fld_LAST_NAME));
        }

        [Fact]
        public void ADatabaseNumberThatIsNoNumber_FailsBeforeAnyLogin()
        {
            // "1a" does not parse as a number, so the browse fails with this message before
            // signing in.
            _connection["DatabaseNumber"].Value = "1a";

            var (result, _, _) = FieldValues("BrowseFunds", ("DisplayAsList", "true"));

            Assert.Equal((ActionResult.Failed, "A valid database number is required to connect to Raiser's Edge"), (result, _context.UserErrorMessages.Single()));
        }

        [Fact]
        public void AppealPackages_WithoutAParentAppeal_FailsWithTheMessage()
        {
            // The parent appeal is left empty, so the browse fails and fills no display values.
            var (result, display, _) = FieldValues("BrowseAppealPackages", ("DisplayAsList", "true"), ("ParentAppeal", ""));

            Assert.Equal(ActionResult.Failed, result);
            Assert.Equal("Parent Appeal is required for browsing packages", _context.UserErrorMessages.Single());
            Assert.Empty(display);
        }

        public void Dispose()
        {
            // Unloads the connector loaded in the constructor for this test.
            _connector.Unload(new BasicContext(NullLogger.Instance));
        }
    }
}
