namespace GalmeVik.StartupAndExit
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Plugins;

    /// <summary>The desktop start: the integration runtime of the application's folder, until the program is told to exit.</summary>
    public static class ApplicationMain
    {
        /// <summary>
        /// Reads the catalogue (Integrations.json), refreshes it from the Connectors, Core and Plugins folders beside the
        /// program (every connector read again with -LoadAllConnectors), loads the client connectors and plugins, and
        /// unloads them at end of input or Ctrl+C. 1 when the catalogue can't be read. Nothing here uses the unlock code
        /// or isChild.
        /// </summary>
        public static int Start(string[] args, string unlockCode, bool isChild)
        {
            using var logger_factory = LoggerFactory.Create(builder => builder.AddSimpleConsole(options => options.SingleLine = true).SetMinimumLevel(LogLevel.Debug));
            var logger = logger_factory.CreateLogger("PriraTor");
            var folder = AppContext.BaseDirectory;
            var catalogue = new CatalogueFile(Path.Combine(folder, "Integrations.json"), args.Contains("-LoadAllConnectors"), logger);
            if (!catalogue.Load() && File.Exists(catalogue.FilePath))
                return 1;
            catalogue.RefreshConnectorAssemblies(Path.Combine(folder, "Connectors"));
            catalogue.RefreshPluginAssemblies(Path.Combine(folder, "Core"), Path.Combine(folder, "Plugins"));
            catalogue.Save();

            var services = new IntegrationServices();
            var connectors = new ConnectorsManager(logger, new ConnectorFactory(services, services, new DocumentCombiner(), null, logger), services);
            var plugins = new PluginsManager(logger, services, new DocumentCombiner());
            connectors.LoadInternalConnectors(Array.Empty<IConnector>());
            connectors.LoadFromCatalogue(catalogue.ConnectorAssemblies);
            plugins.LoadFromCatalogue(catalogue.PluginAssemblies);

            var exit = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; exit.Set(); };
            Task.Run(() => { while (Console.ReadLine() != null) { } exit.Set(); });
            exit.Wait();

            connectors.UnloadAll();
            plugins.UnloadAll();
            return 0;
        }
    }
}
