/*
 * Tests the client connectors of the catalogue. A shared helper refreshes a catalogue from a
 * temporary folder and asks the connector factory for an adapter for its one client connector. It
 * can optionally override the recorded target framework first. The tests run the adapter's copy
 * action in process, check that the manager drops the unlicensed connector, and check that a .NET
 * Framework target yields an unloaded isolated adapter.
 */
namespace PriraTor.Tests.Integrations
{
    using System.IO;
    using System.Linq;
    using System.Runtime.Loader;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using Xunit;

    /// <summary>
    /// The client connectors of the catalogue. The manager keeps only licensed connectors; no licence is installed
    /// here, so the loading tests begin behind that check, with the adapter the factory makes for the manager.
    /// </summary>
    public class ClientConnectorsTests
    {
        /// <summary>
        /// The record's with expression copies the assembly entry under a different target
        /// framework, which changes the adapter the factory creates.
        /// </summary>
        static IConnectorAdapter CreateAdapter(IntegrationFolders folders, ListLogger logger, string target_framework = null)
        {
            var catalogue = new CatalogueFile(folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(folders.ConnectorsFolder);
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            if (target_framework != null)
                assembly_info = assembly_info with { TargetFramework = target_framework };
            var services = new TestServices(IntegrationFolders.NoModules());
            return new ConnectorFactory(services, services, null, null, logger).Create(assembly_info, assembly_info.ClientConnectors.Single());
        }

        [Fact]
        public void CatalogueConnector_IsLoadedInProcessAndRunsItsAction()
        {
            using var folders = new IntegrationFolders();
            var connector = CreateAdapter(folders, new ListLogger());
            var document = Path.Combine(folders.Root, "document.pdf");
            File.WriteAllText(document, "pages");
            var target = Directory.CreateDirectory(Path.Combine(folders.Root, "Target")).FullName;

            // The adapter loads on demand; EnsureLoaded must come before the operation context is
            // requested.
            Assert.True(connector.EnsureLoaded());
            using var operation = connector.GetOperationContext();
            var connection_settings = new SettingCollection();
            // The connector adds its own connection settings; only then does the Folder setting
            // exist to be set.
            operation.ConnectionSettings(NullContext.Instance, connection_settings);
            connection_settings["Folder"].Value = target;
            var action = operation.GetActionProviderById<IJobOutputDocument>("CopyToFolder");
            // The copy action copies the document into the configured folder under the same file
            // name.
            var result = action.OutputDocument(NullContext.Instance, connection_settings, new SettingCollection(), document, null, null);

            Assert.True(connector.SupportsOutputDocument);
            // The action's type comes from an assembly in a ConnectorLoadContext, so the connector
            // is isolated from the default load context.
            Assert.IsType<ConnectorLoadContext>(AssemblyLoadContext.GetLoadContext(action.GetType().Assembly));
            Assert.Equal(ActionResult.OK, result);
            Assert.Equal("pages", File.ReadAllText(Path.Combine(target, "document.pdf")));
        }

        [Fact]
        public void UnlicensedConnector_IsRefusedByTheLicenceCheck()
        {
            using var folders = new IntegrationFolders();
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(folders.ConnectorsFolder);
            var services = new TestServices(IntegrationFolders.NoModules());
            var manager = new ConnectorsManager(logger, new ConnectorFactory(services, services, null, null, logger), services);

            // Loading still succeeds when every connector is dropped for lack of a licence, so the
            // manager ends up empty.
            Assert.True(manager.LoadFromCatalogue(catalogue.ConnectorAssemblies));
            Assert.Empty(manager);
            Assert.Contains("Connector 'TestConnector' is not licensed and will be ignored", logger.Messages);
        }

        [Fact]
        public void NetFrameworkConnector_IsLeftToTheConnectorHost()
        {
            using var folders = new IntegrationFolders();
            // A .NETFramework 4.8 target yields an IsolatedConnector, which stays unloaded in this
            // process.
            var connector = CreateAdapter(folders, new ListLogger(), ".NETFramework,Version=v4.8");

            Assert.Equal("IsolatedConnector", connector.GetType().Name);
            Assert.False(connector.IsLoaded);
        }
    }
}
