/*
 * Builds configuration from appsettings.json with the command line on top, turns it into a Startup
 * through CreateStartup, starts the web host with it, and then blocks the main thread until SIGINT
 * or SIGTERM. CreateStartup sets the upload command factory on IntegrationUtils after constructing
 * it, because the factory takes that object's own document combiner factory.
 */
using System.Runtime.InteropServices;
using PriraTor.Integrations.Licensing;
using PriraTor.IntegrationServices.Plugins;
using PriraTor.WebServices;
using PriraTor.WebServices.Core;
using PriraTor.WebServices.Hosting;

namespace PriraTor.IntegrationServices;

/// <summary>
/// Starts the integration services on the address in appsettings.json (or the command line,
/// e.g. --BaseAddress=http://127.0.0.1:5090) until it is interrupted or terminated.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // The command line is added after the JSON file, so a key given on both takes the
        // command-line value.
        var settings = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").AddCommandLine(args).Build();
        using var logger_factory = LoggerFactory.Create(builder => builder.AddConsole());
        // The real licence provider is made here; tests can pass another one to CreateStartup.
        var startup = CreateStartup(settings, logger_factory, new ApplicationLicenseProvider());

        using var host = new WebServiceHost(logger_factory);
        // StartOptions are bound from the root of the settings, next to the Service section.
        host.Start(settings.Get<StartOptions>(), startup.ConfigureServices, startup.Configure);

        using var stop = new ManualResetEventSlim();
        // Setting Cancel stops the runtime's default termination. Main then returns normally after
        // stop is set, and the using declarations dispose the host and the logger factory.
        using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, signal => { signal.Cancel = true; stop.Set(); });
        using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, signal => { signal.Cancel = true; stop.Set(); });
        // Blocks until either signal handler sets the event.
        stop.Wait();
    }

    /// <summary>
    /// The server's configuration, licence, catalogue and helpers, from the settings; relative
    /// folders are taken from the program's folder.
    /// </summary>
    internal static Startup CreateStartup(IConfiguration settings, ILoggerFactory logger_factory, IApplicationLicenseProvider license_provider)
    {
        var service = settings.GetSection("Service");
        // Relative paths are resolved against the program folder and absolute ones are kept:
        // "tasks" under /app/ gives /app/tasks. A missing key gives null, which GetFullPath
        // rejects with an exception.
        string Folder(string key) => Path.GetFullPath(settings[key], AppContext.BaseDirectory);

        var configuration = new ServiceConfiguration
        {
            AuthenticationOptions = service.GetSection("AuthenticationOptions").Get<AuthenticationOptions>(),
            UploadWorkerThreadCount = service.GetValue<int>("UploadWorkerThreadCount"),
            DaysToKeepCompletedUploadTasks = service.GetValue<int>("DaysToKeepCompletedUploadTasks"),
            DaysToKeepDeletedUploadTasks = service.GetValue<int>("DaysToKeepDeletedUploadTasks"),
            DownloadsCacheFolder = Folder("Service:DownloadsCacheFolder"),
            UploadTasksFolder = Folder("Service:UploadTasksFolder"),
            WebContentFolder = Folder("Service:WebContentFolder"),
            WebCommonFolder = Folder("Service:WebCommonFolder"),
            HostPathBase = service["HostPathBase"]
        };
        // The server serves its static files from here; none are in the tree.
        Directory.CreateDirectory(configuration.WebContentFolder);
        var integration_utils = new IntegrationUtils();
        // The catalogue is the Integrations.json file in the integrations folder, the same folder
        // CatalogueFileFactory is given below.
        integration_utils.UploadCommandProcessFactory = new UploadCommandProcessFactory(Path.Combine(Folder("IntegrationsFolder"), "Integrations.json"),
            license_provider, integration_utils.DocumentCombinerFactory, logger_factory.CreateLogger<UploadCommandProcess>());

        // The license provider passed to Main's caller reaches both the upload command factory and
        // the Startup.
        return new Startup(
            logger_factory.CreateLogger<Startup>(),
            integration_utils,
            new FileSystemUtil(),
            configuration,
            license_provider,
            settings.GetSection("ServerIdentification").Get<ServerIdentification>(),
            new CatalogueFileFactory(Folder("IntegrationsFolder"), logger_factory.CreateLogger<CatalogueFileFactory>()));
    }
}
