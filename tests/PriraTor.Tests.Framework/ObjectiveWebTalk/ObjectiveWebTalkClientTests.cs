namespace PriraTor.Tests.Framework.ObjectiveWebTalk
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.ObjectiveWebTalk.Client;
    using PriraTor.Connectors.ObjectiveWebTalk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Import;
    using PriraTor.Tests.Framework.Aconex;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The WebTalk client connector (075) called as a host calls it: created, its actions registered, loaded, its connection
    /// settings filled, the action made through the registrar and called with an ActionContext, against the WebTalk stand-in.
    /// Bulk import is a job import of many documents (IJobImportDocuments), which the ConnectorHost does not carry out of process.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class ObjectiveWebTalkClientTests : IDisposable
    {
        private readonly ObjectiveWebTalkStandIn _webtalk = new ObjectiveWebTalkStandIn();

        public void Dispose() => _webtalk.Dispose();

        /// <summary>The bulk import as a host makes it, with these import settings; the connection signs in as user_name.</summary>
        private (BulkImportDocuments Import, ActionContext Context, SettingCollection Connection, SettingCollection Settings) BulkImport(string user_name, params string[] values)
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            var services = new ServiceCollection();
            connector.Load(new BasicContext(NullLogger.Instance), services);
            var context = new ActionContext(NullLogger.Instance, new Services(services)) { ProgressItems = new Progress() };
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["ServerUrl"].Value = _webtalk.Url;
            connection["AuthenticationType"].Value = "Basic";
            connection["Username"].Value = user_name;
            connection["Password"].Value = "scan";
            // No host calls the multi-document imports through an SDK interface: the job is the registered provider's own method.
            var import = (BulkImportDocuments)actions.Items.First(i => i.InterfaceType == typeof(IJobImportDocuments)).CreateInstance<IJobImportDocuments>();
            var settings = new SettingCollection();
            import.SettingDefinitions(context, settings);
            for (int i = 0; i < values.Length; i += 2)
                settings[values[i]].Value = values[i + 1];
            return (import, context, connection, settings);
        }

        [Fact]
        public void BulkImport_ImportsEachMatchWithItsMetadata_AndWritesTheOnSuccessFieldsBack()
        {
            var job = BulkImport("scanner", "MetadataQuery", "fA5 \"is exactly\" New", "SearchVariables", "[]", "UpdateCatalogueField", "cA1:fA5:Imported");
            var target = TestPaths.NewFolder();

            var result = job.Import.ImportDocumentsAsync(job.Context, job.Connection, job.Settings, null, null, target).Result;

            Assert.True(result.Result == ActionProviderResult.Accept, result.ErrorMessage);
            var pdf = Directory.GetFiles(target, "*.pdf").Single();
            Assert.Equal(File.ReadAllBytes(Path.Combine(_webtalk.Folder, "content", "A100")), File.ReadAllBytes(pdf));
            Assert.Contains("Acme invoice 100", XElement.Load(Path.ChangeExtension(pdf, ".xml")).ToString());
            Assert.Equal(("Imported", "Done"), (_webtalk.Field("A100", "fA5"), _webtalk.Field("A101", "fA5")));
        }

        [Fact]
        public void BulkImport_BasicWithoutUserNameUnattended_FailsWithoutPrompting()
        {
            var job = BulkImport("", "MetadataQuery", "fA5 \"is exactly\" New", "SearchVariables", "[]");

            var result = job.Import.ImportDocumentsAsync(job.Context, job.Connection, job.Settings, null, null, TestPaths.NewFolder()).Result;

            Assert.Equal((ActionProviderResult.Error, "Cannot prompt for credentials in the current context"), (result.Result, result.ErrorMessage));
        }
    }
}
