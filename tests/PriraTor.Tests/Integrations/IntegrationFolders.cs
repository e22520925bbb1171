namespace PriraTor.Tests.Integrations
{
    using System;
    using System.IO;
    using Newtonsoft.Json;
    using PriraTor.Licensing.Models;
    using PriraTor.Plugins.Manifest;

    /// <summary>
    /// An application folder made for a test: Connectors/TestConnector/TestConnector.dll (the test connector of
    /// tests/PriraTor.Tests.TestConnector) and Plugins/TestPlugin/TestPlugin.dll with the manifest saved beside it.
    /// </summary>
    public sealed class IntegrationFolders : IDisposable
    {
        public IntegrationFolders()
        {
            Root = Path.Combine(Path.GetTempPath(), "integrations-" + Guid.NewGuid().ToString("N"));
            ConnectorPath = Path.Combine(ConnectorsFolder, "TestConnector", "TestConnector.dll");
            PluginPath = Path.Combine(PluginsFolder, "TestPlugin", "TestPlugin.dll");
            Directory.CreateDirectory(Path.GetDirectoryName(ConnectorPath));
            Directory.CreateDirectory(Path.GetDirectoryName(PluginPath));
            var test_connector = Path.Combine(AppContext.BaseDirectory, "PriraTor.Tests.TestConnector.dll");
            File.Copy(test_connector, ConnectorPath);
            File.Copy(test_connector, PluginPath);
            var manifest = new PluginManifest
            {
                AssemblyVersion = "1.0.0.0",
                FileSize = new FileInfo(PluginPath).Length,
                Plugin = new PluginInfo { Id = "TestPlugin", DisplayName = "Test Plugin", TypeName = "TestPlugin.Connection", SupportsUpload = true }
            };
            File.WriteAllText(PluginResourcePaths.FromAssemblyPath(PluginPath).ManifestFile, JsonConvert.SerializeObject(manifest));
        }

        public string Root { get; }

        public string ConnectorsFolder => Path.Combine(Root, "Connectors");

        public string PluginsFolder => Path.Combine(Root, "Plugins");

        /// <summary>The core plugins folder, not made.</summary>
        public string CoreFolder => Path.Combine(Root, "Core");

        public string ConnectorPath { get; }

        public string PluginPath { get; }

        public string CataloguePath => Path.Combine(Root, "Integrations.json");

        /// <summary>
        /// Licence data that enables no module: no licence of the product is installed here, so the existing checks
        /// refuse every connector and plugin of another maker (as the test assemblies are).
        /// </summary>
        public static PriraTorLicense NoModules()
        {
            return new PriraTorLicense(new MainLicense(false),
                new ModuleLicenses<EdrmsModuleLicenses>(new[] { new ModuleLicense<EdrmsModuleLicenses>(EdrmsModuleLicenses.ThirdParty, false) }),
                new ModuleLicenses<UploadModuleLicenses>(new[] { new ModuleLicense<UploadModuleLicenses>(UploadModuleLicenses.ThirdParty, false) }),
                new ModuleLicenses<BulkImportModuleLicenses>(new[] { new ModuleLicense<BulkImportModuleLicenses>(BulkImportModuleLicenses.ThirdParty, false) }));
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
