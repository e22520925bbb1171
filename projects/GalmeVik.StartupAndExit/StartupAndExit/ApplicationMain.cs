namespace GalmeVik.StartupAndExit
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using GalmeVik.Common;
    using Microsoft.Extensions.Logging;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Plugins;

    /// <summary>The desktop start: the integration runtime of the application's folder, until the program is told to exit.</summary>
    public static class ApplicationMain
    {
        /// <summary>
        /// Refuses (2) an unlock code other than the one the launcher derives for this version. Reads the catalogue
        /// (Integrations.json), refreshes it from the Connectors, Core and Plugins folders beside the program (every
        /// connector read again with -LoadAllConnectors), loads the client connectors and plugins, with the application's
        /// local settings of each connector kept beside the program, and unloads them at end of input or Ctrl+C. 1 when
        /// the catalogue can't be read.
        /// </summary>
        public static int Start(string[] args, string unlockCode, bool isChild)
        {
            using var logger_factory = LoggerFactory.Create(builder => builder.AddSimpleConsole(options => options.SingleLine = true).SetMinimumLevel(LogLevel.Debug));
            var logger = logger_factory.CreateLogger("PriraTor");
            // The launcher's own derivation (PriraTor.Launcher.Program.GenerateUnlockCode), called, not repeated here.
            var expected = Type.GetType("PriraTor.Launcher.Program, PriraTor.Launcher", true).GetMethod("GenerateUnlockCode", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { "PriraTor", ApplicationInstance.Version.Revision });
            if (!Equals(unlockCode, expected))
            {
                logger.LogError("The unlock code is not this program's: not started");
                return 2;
            }
            // isChild: nothing in the program says what a child start does differently, so it is not used.
            var folder = AppContext.BaseDirectory;
            var catalogue = new CatalogueFile(Path.Combine(folder, "Integrations.json"), args.Contains("-LoadAllConnectors"), logger);
            if (!catalogue.Load() && File.Exists(catalogue.FilePath))
                return 1;
            catalogue.RefreshConnectorAssemblies(Path.Combine(folder, "Connectors"));
            catalogue.RefreshPluginAssemblies(Path.Combine(folder, "Core"), Path.Combine(folder, "Plugins"));
            catalogue.Save();

            var services = new IntegrationServices();
            var settings = new LocalSettingsStoreFactory(folder);
            var combiner = new DocumentCombiner();
            var connectors = new ConnectorsManager(logger, new ConnectorFactory(services, services, combiner, settings, logger), services);
            var plugins = new PluginsManager(logger, services, combiner);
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
