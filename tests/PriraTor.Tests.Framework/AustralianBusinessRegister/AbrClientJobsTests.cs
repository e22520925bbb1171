/*
 * Drives the client-side connector's browse and validation actions the way a host would. Each test
 * builds a fresh Connector, registers and loads it, and fills the connection's AuthenticationGuid
 * and the action's settings. It then calls the action against the AbrStandIn collection fixture.
 * The assertions cover the detail and name lookups, validation of known and unknown numbers, and
 * the messages a user sees for a blank or unrecognised GUID.
 */
namespace PriraTor.Tests.Framework.AustralianBusinessRegister
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.AustralianBusinessRegister.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;

    /// <summary>The client half of the connector (009), its actions called as the ConnectorHost calls them, against the stand-in.</summary>
    [Collection(AbrStandIn.Name)]
    public sealed class AbrClientJobsTests
    {
        /// <summary>
        /// The shared AbrStandIn arrives from the collection but is not kept. The tests reach it
        /// only through its constants and the process-wide proxy it installs.
        /// </summary>
        public AbrClientJobsTests(AbrStandIn stand_in)
        {
        }

        /// <summary>The connector registered and loaded, its connection and action settings defined and filled (id, value pairs).</summary>
        private static TAction Action<TAction>(string action_id, string guid, out ActionContext context, out ISettings connection, out ISettings settings, params string[] values) where TAction : IActionProvider
        {
            var connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            Assert.Equal(ActionResult.Success, connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection()));
            context = new ActionContext(NullLogger.Instance);
            // A field of the job being indexed, for a search number written as a placeholder.
            context.SetPlaceholder("Abn", AbrStandIn.Company);
            connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            // Values are written only after SettingDefinitions has run on each collection, so they
            // land in the definitions just made.
            connection["AuthenticationGuid"].Value = guid;
            // Single makes the helper throw if no action, or more than one, is registered under
            // action_id.
            var action = registrar.Items.Single(d => d.Id == action_id).CreateInstance<TAction>();
            settings = new SettingCollection();
            action.SettingDefinitions(context, settings);
            // values is read as id, value pairs; for example "SearchForNumber", "<<Abn>>" sets
            // SearchForNumber to the placeholder text.
            for (var i = 0; i < values.Length; i += 2)
                settings[values[i]].Value = values[i + 1];
            return action;
        }

        private static ActionResult Browse(string action_id, string guid, out List<string> display, out List<string> hidden, out ActionContext context, params string[] values)
        {
            var action = Action<IKfiBrowse>(action_id, guid, out context, out var connection, out var settings, values);
            // The display list starts with the one entry "current" so a test can see whether the
            // action replaced it. A successful lookup leaves only its results, and a failed one
            // leaves "current" in place.
            display = new List<string> { "current" };
            hidden = new List<string>();
            return action.ShowBrowseDialog(context, connection, settings, display, hidden);
        }

        [Fact]
        public void AbnDetailsLookup_ReturnsOneDisplayAndOneOutputValueFromTheFormats()
        {
            // The search number is the placeholder <<Abn>>, which the context resolves to
            // AbrStandIn.Company. The hidden format picks the first ABN identifier, giving the
            // 11-digit 60120605389.
            var result = Browse("AbnDetailsLookup", AbrStandIn.Guid, out var display, out var hidden, out _,
                "SearchForNumber", "<<Abn>>", "HiddenValueFormat", "{ABN[0].identifierValue}");

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { "120605389" }, display);
            Assert.Equal(new[] { "60120605389" }, hidden);
        }

        [Fact]
        public void AbnNamesLookup_ReturnsAnOrganisationsNamesAndASoleTradersNameByTheIndividualFormat()
        {
            // There are three cases: all names with duplicates removed, the main name alone by
            // default, and a sole trader's names with duplicates kept. In the last case the legal
            // name comes out as family name, comma, given name.
            Browse("AbnNamesLookup", AbrStandIn.Guid, out var all, out _, out _, "SearchForNumber", AbrStandIn.Company, "ReturnAllNames", "true", "RemoveDuplicates", "true");
            Browse("AbnNamesLookup", AbrStandIn.Guid, out var main, out _, out _, "SearchForNumber", AbrStandIn.Company);
            Browse("AbnNamesLookup", AbrStandIn.Guid, out var sole_trader, out _, out _, "SearchForNumber", AbrStandIn.SoleTrader, "ReturnAllNames", "true");

            // Duplicates ignore case: the business name SAMPLE TRADERS repeats the trading name.
            Assert.Equal(new[] { "SAMPLE HOLDINGS PTY LTD", "Sample Traders", "Sample Online Store" }, all);
            Assert.Equal(new[] { "SAMPLE HOLDINGS PTY LTD" }, main);
            Assert.Equal(new[] { "Jane's Bakery", "JANE'S BAKERY", "Citizen, Jane" }, sole_trader);
        }

        [Fact]
        public void ValidateAbnExists_PassesStoredAbnsAndFailsAnUnknownOneWithTheRegistersDescription()
        {
            var action = Action<IValidation>("AbnValidation", AbrStandIn.Guid, out var context, out var connection, out var settings);
            var errors = new List<string>();

            // The empty string among the values does not fail the check. The errors list is shared
            // by both calls and ends with one message, so only the unknown number added anything.
            Assert.Equal(ActionResult.Success, action.ValidateValues(context, connection, settings, new[] { AbrStandIn.Company, "", AbrStandIn.SoleTrader }, errors, out var stored_valid));
            Assert.Equal(ActionResult.Success, action.ValidateValues(context, connection, settings, new[] { AbrStandIn.Company, AbrStandIn.Unknown }, errors, out var unknown_valid));

            Assert.True(stored_valid);
            Assert.False(unknown_valid);
            Assert.Equal(new[] { "No record found for ABN 12345678901" }, errors);
        }

        [Fact]
        public void BlankOrWrongGuid_FailsTheBrowseWithTheReasonForTheUser()
        {
            Assert.Equal(ActionResult.Failure, Browse("AbnDetailsLookup", "", out var display, out _, out var blank, "SearchForNumber", AbrStandIn.Company));
            // The wrong GUID's message quotes the number in the spaced form it was given in, after
            // the search text.
            Assert.Equal(ActionResult.Failure, Browse("AbnNamesLookup", "0d0c0b0a-0000-0000-0000-000000000000", out _, out _, out var wrong, "SearchForNumber", AbrStandIn.Company));

            Assert.Equal(new[] { "A valid Authentication GUID is required" }, blank.UserErrorMessages);
            Assert.Equal(new[] { "current" }, display);
            Assert.Equal(new[] { "Search for ABN '60 120 605 389' failed - The authentication GUID is not recognised as a registered party" }, wrong.UserErrorMessages);
        }
    }
}
