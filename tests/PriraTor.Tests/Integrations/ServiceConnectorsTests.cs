/*
 * Tests the catalogue's service connector. One test loads it directly and exercises its heartbeat,
 * without going through the manager. The other test checks that the manager drops it when no
 * licence module is enabled, and logs the reason.
 */
namespace PriraTor.Tests.Integrations
{
    using System.Linq;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Integrations.Connectors.Service;
    using Xunit;

    /// <summary>
    /// The service connectors of the catalogue. The manager keeps only licensed connectors; no licence is installed
    /// here, so the heartbeat test begins behind that check, with the connector the manager would register.
    /// </summary>
    public class ServiceConnectorsTests
    {
        /// <summary>
        /// Refreshes a catalogue from the temporary connectors folder and returns its single
        /// assembly entry.
        /// </summary>
        static IntegrationAssemblyInfo ReadCatalogue(IntegrationFolders folders, ListLogger logger)
        {
            var catalogue = new CatalogueFile(folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(folders.ConnectorsFolder);
            return catalogue.ConnectorAssemblies.Single();
        }

        [Fact]
        public void CatalogueServiceConnector_LoadsAndAnswersItsHeartbeat()
        {
            using var folders = new IntegrationFolders();
            var logger = new ListLogger();
            var assembly_info = ReadCatalogue(folders, logger);
            var services = new TestServices(IntegrationFolders.NoModules());
            // The connector is built directly with the services' licence, skipping the manager's
            // licence check.
            using var connector = new Connector(assembly_info, assembly_info.ServiceConnectors.Single(), services.License, services, logger);

            // The heartbeat fails until the connector is loaded, and then succeeds and logs a
            // message tagged with the connector's id.
            Assert.False(connector.SendHeartbeat());
            Assert.True(connector.EnsureLoaded());
            Assert.True(connector.SendHeartbeat());
            Assert.Contains("[TestServiceConnector] Heartbeat received", logger.Messages);
        }

        [Fact]
        public void UnlicensedServiceConnector_IsRefusedByTheLicenceCheck()
        {
            using var folders = new IntegrationFolders();
            var logger = new ListLogger();
            var services = new TestServices(IntegrationFolders.NoModules());
            // This manager is built with the services as its second argument, not a
            // ConnectorFactory.
            using var manager = new ConnectorsManager(logger, services, services);

            // Loading succeeds while the unlicensed service connector is dropped.
            Assert.True(manager.LoadFromCatalogue(new[] { ReadCatalogue(folders, logger) }));
            Assert.Empty(manager);
            Assert.Contains("Connector 'TestServiceConnector' is not licensed and will be ignored", logger.Messages);
        }
    }
}
