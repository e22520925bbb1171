namespace PriraTor.Tests.IntegrationServices
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Integrations.Connectors.Service.Extensions;
    using PriraTor.Integrations.Licensing;
    using PriraTor.Integrations.Plugins;
    using PriraTor.IntegrationServices;
    using PriraTor.IntegrationServices.Connectors;
    using PriraTor.IntegrationServices.Plugins;
    using PriraTor.IntegrationServices.Services;
    using PriraTor.Tests.Integrations;
    using PriraTor.WebServices.Hosting;

    /// <summary>
    /// The integration services started as Program starts them (its settings, Startup and WebServiceHost) on a free
    /// loopback port, in a folder made for the test (Integrations/Connectors holds the catalogue's connectors), with
    /// the service API key "test-key". No licence is installed: when the test hands in connectors and upload plugins,
    /// they take the place of the managers' (which keep only licensed ones), as the objects the managers would keep.
    /// </summary>
    internal sealed class IntegrationServer : IDisposable
    {
        private readonly WebServiceHost _host;
        private readonly List<Plugin> _plugins = new();

        public IntegrationServer(IApplicationLicenseProvider license_provider, bool hand_in_connectors = false, params string[] catalogue_connectors)
        {
            Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "eis-" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (var connector in catalogue_connectors)
            {
                var folder = Directory.CreateDirectory(Path.Combine(Root, "Integrations", "Connectors", Path.GetFileNameWithoutExtension(connector))).FullName;
                File.Copy(connector, Path.Combine(folder, Path.GetFileName(connector)));
            }
            var port = FreePort();
            var settings = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["BaseAddress"] = $"http://127.0.0.1:{port}",
                ["SslCertificateFile"] = "",
                ["SslCertificatePassword"] = "",
                ["IntegrationsFolder"] = Path.Combine(Root, "Integrations"),
                ["ServerIdentification:Name"] = "Test",
                ["Service:AuthenticationOptions:AdminPassword"] = "admin",
                ["Service:AuthenticationOptions:ServiceApiKey"] = "test-key",
                ["Service:UploadWorkerThreadCount"] = "1",
                ["Service:DaysToKeepCompletedUploadTasks"] = "1",
                ["Service:DaysToKeepDeletedUploadTasks"] = "1",
                ["Service:DownloadsCacheFolder"] = Path.Combine(Root, "Downloads"),
                ["Service:UploadTasksFolder"] = Path.Combine(Root, "UploadTasks"),
                ["Service:WebContentFolder"] = Path.Combine(Root, "wwwroot"),
                ["Service:WebCommonFolder"] = Path.Combine(Root, "wwwroot"),
                ["Service:HostPathBase"] = ""
            }).Build();

            var logger_factory = LoggerFactory.Create(builder => builder.AddProvider(Log).SetMinimumLevel(LogLevel.Debug));
            var startup = Program.CreateStartup(settings, logger_factory, license_provider);
            _host = new WebServiceHost(logger_factory);
            _host.Start(settings.Get<StartOptions>(), services =>
            {
                startup.ConfigureServices(services);
                // MVC looks for the controllers and pages in the entry assembly, which here is the test host's.
                services.AddControllers().AddApplicationPart(typeof(Startup).Assembly);
                if (hand_in_connectors)
                {
                    services.AddSingleton<IConnectorsManager>(Connectors);
                    services.AddSingleton<IUploadPluginsManager>(UploadPlugins);
                }
            }, app =>
            {
                Services = app.ApplicationServices;
                startup.Configure(app);
            });
            Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
            Client.DefaultRequestHeaders.Add("X-Api-Key", "test-key");
        }

        public string Root { get; }

        public HttpClient Client { get; }

        public IServiceProvider Services { get; private set; }

        public LogProvider Log { get; } = new LogProvider();

        public HandedConnectors Connectors { get; } = new HandedConnectors();

        public HandedUploadPlugins UploadPlugins { get; } = new HandedUploadPlugins();

        /// <summary>
        /// Puts the connector file (and the files beside it that it needs) in a connectors folder of its own, reads it
        /// into a catalogue as the runtime does and hands in the service connector the manager would keep, with the
        /// services 031 gives each connector.
        /// </summary>
        public Connector HandIn(string connector_file, params string[] beside)
        {
            var connectors = Path.Combine(Root, "Handed", Path.GetFileNameWithoutExtension(connector_file));
            var folder = Directory.CreateDirectory(Path.Combine(connectors, Path.GetFileNameWithoutExtension(connector_file))).FullName;
            foreach (var file in beside.Prepend(connector_file))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(Path.Combine(connectors, "Integrations.json"), false, logger);
            catalogue.RefreshConnectorAssemblies(connectors);
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var connector = new Connector(assembly_info, assembly_info.ServiceConnectors.Single(), IntegrationFolders.NoModules(),
                Services.GetRequiredService<IConnectorServiceCollectionFactory>(), logger);
            Connectors.Add(connector);
            return connector;
        }

        /// <summary>
        /// Puts the classic plugin's project output in the server's Plugins folder, brings the server's catalogue up to
        /// date with it (the manifest is read in a PluginHost) and hands in the upload plugin the manager would keep.
        /// </summary>
        public UploadPlugin HandInPlugin(string project)
        {
            var output = Path.Combine(RepositoryRoot, "projects", project, "bin", "Debug", "net48");
            foreach (var file in Directory.GetFiles(output, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(Root, "Integrations", "Plugins", project, Path.GetRelativePath(output, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            var catalogue = Services.GetRequiredService<CatalogueFile>();
            catalogue.RefreshPluginAssemblies(Path.Combine(Root, "Integrations", "Core"), Path.Combine(Root, "Integrations", "Plugins"));
            catalogue.Save();
            var info = catalogue.PluginAssemblies.Single();
            _plugins.Add(new Plugin(info.FilePath, info.AssemblyVersion, info.Plugin, new PluginLicenseQuery(IntegrationFolders.NoModules(), info.FilePath), null, new ListLogger()));
            var plugin = new UploadPlugin(_plugins.Last(), Services.GetRequiredService<IIntegrationUtils>());
            UploadPlugins.Add(plugin);
            return plugin;
        }

        /// <summary>
        /// What the controllers do with a request once the licence check has let it through (IntegrationControllerBase
        /// ExecuteConnectorRequestAsync): the connector's operation context, a scope of its services and its service
        /// context, and the action provider the request names (or the default one).
        /// </summary>
        public static async Task<T> BehindLicenceCheck<TActionProvider, T>(Connector connector, string action_id, Func<IOperationContext, TActionProvider, ServiceContext, Task<T>> callback)
            where TActionProvider : class, IActionProvider
        {
            using var operation_context = connector.GetOperationContext();
            using var scope = connector.ServiceProvider.CreateScope();
            var context = connector.CreateContext(scope.ServiceProvider);
            return await callback(operation_context, operation_context.GetActionProviderAllowingDefault<TActionProvider>(action_id, new ListLogger()), context);
        }

        /// <summary>The repository root (where PriraTor.sln is).</summary>
        public static string RepositoryRoot
        {
            get
            {
                var root = new DirectoryInfo(AppContext.BaseDirectory);
                while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                    root = root.Parent;
                return root.FullName;
            }
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            Client.Dispose();
            _host.Dispose();
            Connectors.ForEach(connector => connector.Dispose());
            _plugins.ForEach(plugin => plugin.Dispose());
            Directory.Delete(Root, true);
        }

        /// <summary>The connectors handed to the server in place of the ConnectorsManager's.</summary>
        internal sealed class HandedConnectors : List<Connector>, IConnectorsManager
        {
            public Connector this[string id] => this.Single(connector => connector.Id == id);

            public bool ContainsId(string id) => this.Any(connector => connector.Id == id);
        }

        /// <summary>The upload plugins handed to the server in place of the UploadPluginsManager's.</summary>
        internal sealed class HandedUploadPlugins : List<UploadPlugin>, IUploadPluginsManager
        {
            public UploadPlugin this[string id] => this.Single(plugin => plugin.Id == id);

            public bool ContainsId(string id) => this.Any(plugin => plugin.Id == id);
        }

        /// <summary>The server's log lines.</summary>
        internal sealed class LogProvider : ILoggerProvider
        {
            public ListLogger Logger { get; } = new ListLogger();

            public ILogger CreateLogger(string category_name) => Logger;

            public void Dispose()
            {
            }
        }
    }

    /// <summary>
    /// A stand-in server of stubs/ (its net10.0 build) on a free loopback port, with the arguments after the port. A port
    /// another process takes between the probe and the server's start ends the server: it is started again on another.
    /// </summary>
    internal sealed class StandInServer : IDisposable
    {
        private readonly Process _server;

        public StandInServer(string name, params string[] arguments)
        {
            var program = Path.Combine(IntegrationServer.RepositoryRoot, "stubs", name, "bin", "Debug", "net10.0", name + ".dll");
            for (int attempt = 0; ; attempt++)
            {
                Port = IntegrationServer.FreePort();
                _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" {Port} " + string.Join(" ", arguments.Select(a => $"\"{a}\""))) { RedirectStandardOutput = true });
                if (_server.StandardOutput.ReadLine()?.Contains("listening", StringComparison.OrdinalIgnoreCase) == true || attempt == 2)
                    break;
                _server.Kill();
                _server.Dispose();
            }
        }

        public int Port { get; }

        public string Url => $"http://127.0.0.1:{Port}";

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }
    }
}
