/*
 * Checks that the plugins manager drops a catalogue plugin the licence does not cover and logs
 * why.
 */
namespace PriraTor.Tests.Integrations
{
    using PriraTor.Integrations;
    using PriraTor.Integrations.Plugins;
    using Xunit;

    /// <summary>The PluginsManager lists the catalogue's plugins that the licence covers (the PluginHost runs them).</summary>
    public class PluginsManagerTests
    {
        /// <summary>
        /// The catalogue is refreshed from the plugin folders, and the manager gets licence data
        /// that enables no module.
        /// </summary>
        static PluginsManager LoadManager(IntegrationFolders folders, ListLogger logger)
        {
            var catalogue = new CatalogueFile(folders.CataloguePath, false, logger);
            catalogue.RefreshPluginAssemblies(folders.CoreFolder, folders.PluginsFolder);
            var manager = new PluginsManager(logger, new TestServices(IntegrationFolders.NoModules()), null);
            // Loading reports success even when every plugin is dropped.
            Assert.True(manager.LoadFromCatalogue(catalogue.PluginAssemblies));
            return manager;
        }

        [Fact]
        public void UnlicensedPlugin_IsRefusedByTheLicenceCheck()
        {
            using var folders = new IntegrationFolders();
            var logger = new ListLogger();
            using var manager = LoadManager(folders, logger);

            Assert.Empty(manager);
            Assert.Contains("Plugin 'TestPlugin' is not licensed and will be ignored", logger.Messages);
        }
    }
}
