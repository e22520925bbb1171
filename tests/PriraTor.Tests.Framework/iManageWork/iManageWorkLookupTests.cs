namespace PriraTor.Tests.Framework.iManageWork
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.iManageWork.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;

    /// <summary>
    /// The iManage Work lookup query (a KFI browse field that opens no window: it searches the stand-in and fills the
    /// field from its return format), called as a host calls it.
    /// </summary>
    public sealed class iManageWorkLookupTests : IDisposable
    {
        private readonly iManageWorkStandIn _imanage = new iManageWorkStandIn();

        /// <summary>Runs the lookup query; its result and the field's values.</summary>
        private (ActionResult Result, List<string> Values) Lookup(string query, string return_format)
        {
            var connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var context = new ActionContext(NullLogger.Instance);
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            foreach (var (id, value) in _imanage.Connection)
                connection[id].Value = value;
            var lookup = registrar.Items.Single(x => x.Id == "LookupQuery").CreateInstance<IKfiBrowse>();
            var settings = new SettingCollection();
            lookup.SettingDefinitions(context, settings);
            settings["LookupQuery"].Value = query;
            settings["ReturnFormat"].Value = return_format;
            var values = new List<string>();
            // No window opens here: the found object's values fill values, and the hidden-values
            // list is discarded.
            var result = lookup.ShowBrowseDialog(context, connection, settings, values, new List<string>());
            return (result, values);
        }

        [Fact]
        public void ADocumentByName_GivesItsNumberAuthorAndClass()
        {
            // The braced paths of the return format, including nested ones such as
            // Author.FullName, are expected to be filled from the one matching document, giving a
            // single line.
            var (result, values) = Lookup("Document/Name/Equals/Supply agreement", "{Number}: {Author.FullName}, {Class.Description}");

            Assert.Equal((ActionResult.Success, "20: Jane Smith, Document"), (result, values.Single()));
        }

        [Fact]
        public void AnUnknownObjectType_Fails()
        {
            // Matter is not an object type the lookup knows, so it is expected to fail with no
            // values.
            var (result, values) = Lookup("Matter/Name/Equals/X", "{Name}");

            Assert.Equal(ActionResult.Failed, result);
            Assert.Empty(values);
        }

        public void Dispose()
        {
            _imanage.Dispose();
        }
    }
}
