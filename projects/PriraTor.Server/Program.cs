/*
 * Runs the route server from the command line. Main loads the connector catalogue and the
 * connectors beside the program and passes the settings path to Start. It then blocks until
 * Ctrl+C, or a client's terminate, sets the exit event, and unloads the connectors. Start wires
 * the settings file, one routing event bus, the route store, the route server, the token file and
 * the service configuration into a Startup. It marks routing started and then starts the web host,
 * which it returns for the caller to dispose.
 */
using PriraTor.Integrations;
using PriraTor.Integrations.Connectors.Client;
using PriraTor.Integrations.TokenServices;
using PriraTor.Routing;
using PriraTor.Server.DocumentQueues;
using PriraTor.Server.Events;
using PriraTor.Server.Web;
using PriraTor.Server.Web.ConnectionProfiles;
using PriraTor.WebServices;
using PriraTor.WebServices.Authentication.IdentityManagement;
using PriraTor.WebServices.Hosting;

namespace PriraTor.Server;

/// <summary>
/// The route server program: PriraTor.Server.Host [settings file], default settings.ini in the current folder. It serves
/// the route server of the settings file on the base address of its [Server] section until Ctrl+C; its queue
/// database, queue files, tokens and logs live beside the settings file, its connector catalogue beside the program.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        using var exit = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) =>
        {
            // Cancelling the default Ctrl+C handling keeps the process alive, so Main can leave
            // its using block and unload the connectors in order instead of being killed.
            e.Cancel = true;
            exit.Set();
        };
        // On the console, categories under Microsoft are shown only from Warning up; the daily
        // file logger is added to this factory later, in Start.
        using var logger_factory = LoggerFactory.Create(builder => builder.AddSimpleConsole(options => options.SingleLine = true).AddFilter("Microsoft", LogLevel.Warning));
        var logger = logger_factory.CreateLogger("PriraTor.Server");

        var catalogue = new CatalogueFile(Path.Combine(AppContext.BaseDirectory, "Integrations.json"), false, logger);
        catalogue.Load();
        catalogue.RefreshConnectorAssemblies(Path.Combine(AppContext.BaseDirectory, "Connectors"));
        // The same UnlicensedConnectors instance is handed to both the factory and the manager, so
        // every catalogue connector meets the refusing licence query.
        var licences = new UnlicensedConnectors();
        var connectors = new ConnectorsManager(logger, new ConnectorFactory(licences, licences, null, null, logger), licences);
        connectors.LoadFromCatalogue(catalogue.ConnectorAssemblies);

        // The path is made absolute because Start places the queue database, queue files, tokens
        // and logs in its directory. exit.Set is passed as terminate, so a client's terminate ends
        // the wait just as Ctrl+C does.
        using (Start(Path.GetFullPath(args.FirstOrDefault() ?? "settings.ini"), logger_factory, connectors, exit.Set))
        {
            exit.Wait();
        }

        // Runs only after the using block has disposed the web host.
        connectors.UnloadAll();
        return 0;
    }

    /// <summary>
    /// Builds the route server of the settings file with the given client connectors, starts routing and serves its
    /// web front end; terminate is called when a client terminates the route service.
    /// </summary>
    public static WebServiceHost Start(string settings_path, ILoggerFactory logger_factory, IConnectorsManager connectors, Action terminate)
    {
        var logger = logger_factory.CreateLogger("PriraTor.Server");
        // Every per-server file created below sits in this directory, next to the settings file.
        var folder = Path.GetDirectoryName(settings_path);
        var settings_file = new SettingsFile(settings_path, logger);
        var server_settings = settings_file.Configuration.ServerSettings;
        var file_logger = new FileLogger(Path.Combine(folder, "Logs"));
        // From here on, loggers from the shared factory also reach the daily log file, once that
        // file logger is enabled.
        logger_factory.AddProvider(file_logger);

        // One bus is given to both the store and the server, so both publish to the single event
        // stream the front end reads.
        var routing_events = new RoutingEventBus();
        var route_store = new RouteStore(settings_file, routing_events);
        var route_server = new RouteServer(route_store, routing_events, terminate);
        var token_file = new TokenFile(Path.Combine(folder, "tokens.json"));
        var identity_management = server_settings.IdentityManagementAuthentication;
        // Identity management options are set only when enabled, else null. Claims expire after
        // one hour, and ReleaseExpiredClaimsService checks for them every minute. The wwwroot
        // folder beside the program is created if missing.
        var configuration = new ServiceConfiguration
        {
            AuthenticationOptions = new AuthenticationOptions
            {
                AdminPassword = (string)server_settings.AdminPassword,
                ServiceApiKey = server_settings.ServiceApiKey,
                IdentityManagement = identity_management.Enabled
                    ? new IdentityManagementOptions { Authority = identity_management.Authority, ClientId = identity_management.ClientId, ClientSecret = (string)identity_management.ClientSecret }
                    : null
            },
            DocumentQueues = new DocumentQueuesConfiguration
            {
                SqliteDatabasePath = Path.Combine(folder, "queues.db"),
                FileStoreDirectory = Path.Combine(folder, "QueueFiles"),
                ClaimsExpireAfter = TimeSpan.FromHours(1)
            },
            WebContentFolder = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "wwwroot")).FullName,
            HostPathBase = server_settings.PathBase
        };
        // route_server is passed twice; RouteServer implements both IRouteServer and
        // IRouteServerMetrics.
        var startup = new Startup(
            logger,
            configuration,
            file_logger,
            new ServerIdentification(server_settings.Name, server_settings.Description, 1),
            route_server,
            route_store,
            new RouteImportFolderProvider(),
            new RoutePathsProvider(),
            routing_events,
            route_server,
            new RouteChainManager(route_store.CascadeChain()),
            new ConnectorSettingsManagerProvider(connectors),
            new ConnectionProfileRepository(settings_file),
            token_file,
            new TokenManagerServiceFactory(token_file));

        // Routing is marked started before the web host runs, so its Started event is published
        // before any client can connect.
        route_server.Start();
        var host = new WebServiceHost(logger_factory);
        host.Start(
            new StartOptions
            {
                BaseAddress = server_settings.BaseAddress,
                SslCertificateFile = server_settings.SslCertificateFile,
                SslCertificatePassword = (string)server_settings.SslCertificatePassword
            },
            startup.ConfigureServices,
            startup.Configure);
        // The caller owns the running host; Main disposes it to stop serving.
        return host;
    }
}
