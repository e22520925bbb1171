/*
 * Calls the Box connector's KFI browses the way a host does, against a local Box server. Browse
 * loads and registers the connector, signs in to put a serialised token in the AuthorisationToken
 * connection setting, then creates the named browse and fills its settings. Show runs the browse
 * dialog and returns the values it kept. A ListUser registered as IFormTools answers the list form
 * by recording what it was offered and choosing the named entries. The tests cover picking
 * templates and field options, the sign-in setting's browse, renewing a refused access token, and
 * failing when there is no token and nobody can sign in.
 */
namespace PriraTor.Tests.Framework.Box
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Box.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Tests.Framework.Aconex;
    using Xunit;

    /// <summary>
    /// The Box connector's KFI browses, which show the host's list form (the ConnectorHost has none), called as a host
    /// calls them against the stand-in, signed in with the token the OAuth Sign-In setting keeps; the user picks from
    /// the list.
    /// </summary>
    public sealed class BoxKfiBrowseTests : IDisposable
    {
        /// <summary>
        /// One server for each test instance, disposed with it.
        /// </summary>
        private readonly BoxStandIn _box = new BoxStandIn();

        /// <summary>The connector loaded and signed in, and the browse registered as id with its settings given these values.</summary>
        private IAsyncKfiBrowse Browse(string id, ListUser user, out ActionContext context, out SettingCollection connection, out SettingCollection settings, params (string Id, string Value)[] values)
        {
            var connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            // The context's only service is the ListUser as IFormTools, so any list form the
            // browse shows is answered by that user.
            context = new ActionContext(NullLogger.Instance, new ServiceCollection().AddSingleton<IFormTools>(user).BuildServiceProvider());
            connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["ClientId"].Value = "app";
            // Each Browse call signs in afresh, so the two browses in one test hold separate
            // tokens.
            connection["AuthorisationToken"].Value = TokenSerializer.Serialize(_box.SignIn());
            var browse = registrar.Items.Single(x => x.Id == id).CreateInstance<IAsyncKfiBrowse>();
            settings = new SettingCollection();
            browse.SettingDefinitions(context, settings);
            // Values are set by id on the browse's own settings, not on the connection.
            foreach (var (setting, value) in values)
                settings[setting].Value = value;
            return browse;
        }

        private static List<string> Show(IAsyncKfiBrowse browse, ActionContext context, SettingCollection connection, SettingCollection settings, out ActionResult result)
        {
            var display_values = new List<string>();
            // Result blocks until the browse ends; the browse fills display_values with what it
            // keeps.
            result = browse.ShowBrowseDialogAsync(context, connection, settings, display_values, new List<string>(), CancellationToken.None).Result;
            return display_values;
        }

        [Fact]
        public void MetadataType_OffersTheTemplatesByName_AndGivesTheChosensKey()
        {
            var user = new ListUser("Invoice");
            var browse = Browse("BrowseMetadataType", user, out var context, out var connection, out var settings);

            var values = Show(browse, context, connection, settings, out var result);

            Assert.Equal(ActionResult.Success, result);
            // The user is offered the template's display name "Invoice", but the value kept below
            // is its key "invoice".
            Assert.Equal(new[] { "Invoice" }, user.Offered);
            Assert.Equal(new[] { "invoice" }, values);
        }

        [Fact]
        public void SignIn_WhereTheRequestAllowsNoUserDialog_OpensNoWindowAndKeepsTheToken()
        {
            Browse("BrowseMetadataType", new ListUser(), out var context, out var connection, out _);
            // The event is raised for the AuthorisationToken setting, the one that holds the
            // sign-in.
            var sign_in = new SettingBrowsingEventArgs(context, connection, connection, connection["AuthorisationToken"]);

            connection.OnSettingBrowsing(sign_in);

            // Cancel set and no user error means the browse was turned down without showing
            // anything.
            Assert.True(sign_in.Cancel);
            Assert.Empty(context.UserErrorMessages);
        }

        [Fact]
        public void MetadataSelect_GivesTheChosenOptionKeysOfTheField()
        {
            // Each browse has its own context, connection and settings, so neither reads the
            // other's values.
            var single = Browse("BrowseMetadataSingleSelect", new ListUser("Unpaid"), out var context, out var connection, out var settings, ("MetadataType", "invoice"), ("AttributeName", "status"));
            var multi = Browse("BrowseMetadataMultiSelect", new ListUser("a", "c"), out var multi_context, out var multi_connection, out var multi_settings, ("MetadataType", "invoice"), ("AttributeName", "tags"));

            // The single select keeps the one option chosen, and the multi select keeps both "a"
            // and "c".
            Assert.Equal(new[] { "Unpaid" }, Show(single, context, connection, settings, out var single_result));
            Assert.Equal(new[] { "a", "c" }, Show(multi, multi_context, multi_connection, multi_settings, out var multi_result));
            Assert.Equal((ActionResult.Success, ActionResult.Success), (single_result, multi_result));
        }

        [Fact]
        public void MetadataSelect_AttributeSetting_OffersOnlyTheFieldsOfItsType()
        {
            var user = new ListUser("Status");
            Browse("BrowseMetadataSingleSelect", user, out var context, out var connection, out var settings, ("MetadataType", "invoice"));

            // With MetadataType set to "invoice", browsing AttributeName offers only that
            // template's fields and stores the chosen field's key.
            Assert.True(settings.Browse(context, connection, "AttributeName"));

            Assert.Equal(new[] { "Status" }, user.Offered);
            Assert.Equal("status", settings["AttributeName"].Value);
        }

        [Fact]
        public void ARefusedToken_IsRenewedWithTheRefreshToken_AndKeptInTheSetting()
        {
            var browse = Browse("BrowseMetadataType", new ListUser("Invoice"), out var context, out var connection, out var settings);
            var token = TokenSerializer.Deserialize(connection["AuthorisationToken"].Value);
            // Only the access token is changed, so the refresh token stays valid for the renewal.
            token.AccessToken = "revoked";
            connection["AuthorisationToken"].Value = TokenSerializer.Serialize(token);

            var values = Show(browse, context, connection, settings, out var result);

            Assert.Equal((ActionResult.Success, "invoice"), (result, values.Single()));
            // The renewed token is written back into the connection setting, replacing "revoked".
            Assert.NotEqual("revoked", TokenSerializer.Deserialize(connection["AuthorisationToken"].Value).AccessToken);
        }

        [Fact]
        public void WithoutAToken_WhereNoOneCanSignIn_TheBrowseFails()
        {
            var browse = Browse("BrowseMetadataType", new ListUser("Invoice"), out var context, out var connection, out var settings);
            // An empty token together with RunningAsService leaves no token to use and no way to
            // sign in.
            connection["AuthorisationToken"].Value = "";
            context.RunningAsService = true;

            Show(browse, context, connection, settings, out var result);

            Assert.Equal(ActionResult.Failed, result);
            // Exactly one user error is recorded, and it starts with "Unable to connect to Box:".
            Assert.StartsWith("Unable to connect to Box:", context.UserErrorMessages.Single());
        }

        public void Dispose()
        {
            // Stops the server started for this test.
            _box.Dispose();
        }
    }
}
