/*
 * Tests the integrations catalogue file against a temporary application folder that holds one test
 * connector assembly and the same assembly copied as a plugin with its manifest. Refreshing scans
 * the connectors folder, and the core and plugins folders, into connector and plugin entries.
 * Saving and loading round-trip those entries. Configuration files beside the assemblies can
 * rename or disable an entry, and a connector manifest is used only while its recorded file size
 * matches the assembly.
 */
namespace PriraTor.Tests.Integrations
{
    using System.IO;
    using System.Linq;
    using Newtonsoft.Json;
    using PriraTor.Connectors.Manifest;
    using PriraTor.Connectors.Manifest.Client;
    using PriraTor.Integrations;
    using Xunit;

    /// <summary>The integrations catalogue: found in the application's folders, saved and loaded again.</summary>
    public class CatalogueFileTests
    {
        [Fact]
        public void RefreshedCatalogue_IsSavedAndLoadedBack()
        {
            using var folders = new IntegrationFolders();
            // Each test builds its own folder and catalogue instance, so no state carries over
            // between tests.
            var catalogue = new CatalogueFile(folders.CataloguePath, false, new ListLogger());

            catalogue.RefreshConnectorAssemblies(folders.ConnectorsFolder);
            catalogue.RefreshPluginAssemblies(folders.CoreFolder, folders.PluginsFolder);
            // Only this instance refreshes; the second instance below has only the saved file to
            // read from.
            catalogue.Save();

            var loaded = new CatalogueFile(folders.CataloguePath, false, new ListLogger());
            Assert.True(loaded.Load());
            var connectors = Assert.Single(loaded.ConnectorAssemblies);
            // The test connector targets .NET Standard 2.0, as recorded in the catalogue.
            Assert.Equal((folders.ConnectorPath, ".NETStandard,Version=v2.0"), (connectors.FilePath, connectors.TargetFramework));
            var connector = Assert.Single(connectors.ClientConnectors);
            var action = Assert.Single(connector.Actions);
            Assert.Equal(("TestConnector", "PriraTor.Tests.TestConnector.ClientConnector", "CopyToFolder", ClientActionTypes.OutputDocument),
                (connector.Id, connector.TypeName, action.Id, action.ActionType));
            Assert.Equal("TestServiceConnector", Assert.Single(connectors.ServiceConnectors).Id);
            var plugin = Assert.Single(loaded.PluginAssemblies);
            // The plugin's details come from the manifest that IntegrationFolders writes beside
            // the assembly: id TestPlugin and upload support.
            Assert.Equal((folders.PluginPath, "TestPlugin", true), (plugin.FilePath, plugin.Plugin.Id, plugin.Plugin.SupportsUpload));
        }

        [Fact]
        public void ConfigurationFiles_RenameAndDisableIntegrations()
        {
            using var folders = new IntegrationFolders();
            // The configured id is lower case, yet it is applied to TestConnector, so the id
            // comparison ignores case.
            File.WriteAllText(Path.Combine(folders.ConnectorsFolder, ConnectorConfigurationFile.FileName),
                "{ \"Connectors\": [ { \"Id\": \"testconnector\", \"Enabled\": false, \"DisplayName\": \"Copier\" } ] }");
            // A plugin's configuration sits beside its assembly as <name>.config.json, where it
            // renames the plugin.
            File.WriteAllText(Path.ChangeExtension(folders.PluginPath, ".config.json"), "{ \"Name\": \"Uploader\" }");
            var catalogue = new CatalogueFile(folders.CataloguePath, false, new ListLogger());

            catalogue.RefreshConnectorAssemblies(folders.ConnectorsFolder);
            catalogue.RefreshPluginAssemblies(folders.CoreFolder, folders.PluginsFolder);

            var connector = catalogue.ConnectorAssemblies.Single().ClientConnectors.Single();
            Assert.Equal((false, "Copier"), (connector.Enabled, connector.DisplayName));
            Assert.Equal("Uploader", catalogue.PluginAssemblies.Single().Plugin.DisplayName);
        }

        [Fact]
        public void ManifestBesideTheAssembly_IsReadOnlyWhileItsSizeMatches()
        {
            using var folders = new IntegrationFolders();
            // The manifest records the assembly's real file size, so the first refresh takes the
            // connector list from the manifest.
            var manifest_path = Path.ChangeExtension(folders.ConnectorPath, ".manifest.json");
            var manifest = new ConnectorManifest
            {
                AssemblyVersion = "1.0.0.0",
                FileSize = new FileInfo(folders.ConnectorPath).Length,
                ClientConnectors = { new ClientConnectorInfo { Id = "FromManifest" } }
            };
            File.WriteAllText(manifest_path, JsonConvert.SerializeObject(manifest));

            var current = new CatalogueFile(folders.CataloguePath, false, new ListLogger());
            current.RefreshConnectorAssemblies(folders.ConnectorsFolder);
            // Increasing the size by one makes the manifest stale, so the second refresh reads the
            // assembly and finds TestConnector.
            manifest.FileSize++;
            File.WriteAllText(manifest_path, JsonConvert.SerializeObject(manifest));
            var stale = new CatalogueFile(folders.CataloguePath, false, new ListLogger());
            stale.RefreshConnectorAssemblies(folders.ConnectorsFolder);

            Assert.Equal("FromManifest", current.ConnectorAssemblies.Single().ClientConnectors.Single().Id);
            Assert.Equal("TestConnector", stale.ConnectorAssemblies.Single().ClientConnectors.Single().Id);
        }

        [Fact]
        public void Load_OfAMissingOrUnreadableFile_IsFalse()
        {
            using var folders = new IntegrationFolders();
            var catalogue = new CatalogueFile(folders.CataloguePath, false, new ListLogger());
            Assert.False(catalogue.Load());

            // Truncated JSON makes Load return false and leaves the catalogue with no connector
            // assemblies.
            File.WriteAllText(folders.CataloguePath, "{ \"Assemblies\": [ ");
            Assert.False(catalogue.Load());
            Assert.Empty(catalogue.ConnectorAssemblies);
        }
    }
}
