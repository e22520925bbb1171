namespace GalmeVik.StartupAndExit
{
    using System.IO;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Integrations;

    /// <summary>The application's local settings: one file of values a connector id ("&lt;id&gt;.LocalSettings.json") in the folder.</summary>
    public sealed class LocalSettingsStoreFactory : ILocalSettingsStoreFactory
    {
        private readonly string _folder;

        public LocalSettingsStoreFactory(string folder)
        {
            _folder = folder;
        }

        public ILocalSettingsStore Create(string connector_id) => new LocalSettingsStore(Path.Combine(_folder, connector_id + ".LocalSettings.json"));
    }
}
