using System.Net;
using System.Security.Cryptography.X509Certificates;
using PriraTor.WebServices.Hosting;
using PriraTor.WebServices.Metrics;
using PriraTor.WebServices.Utils.Http;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace PriraTor.WebServices.Hosting
{
    /// <summary>
    /// Self hosted WebApi method inspired by 'https://stackoverflow.com/questions/59242915/host-an-asp-core-api-into-a-desktop-application'
    /// </summary>
    public sealed class WebServiceHost : IDisposable
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;
        private StartOptions _startOptions;
        private ServerMetrics _serverMetrics;
        private IWebHost _server;
        private bool _isDisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebServiceHost"/> class.
        /// Called by a Dependency Injection container
        /// </summary>
        /// <param name="logger_factory">A logger factory to create a logger which will be used to log service messages</param>
        public WebServiceHost(ILoggerFactory logger_factory)
        {
            _loggerFactory = logger_factory;

            _logger = _loggerFactory.CreateLogger<WebServiceHost>();
        }

        /// <summary>
        /// Start the ASP.Net Core API web server
        /// </summary>
        /// <param name="start_options">The options used to start the ASP.Net Core API web server</param>
        /// <param name="configure_services"> Called by a the host host to allow users to add services to the Dependency Injection container </param>
        /// <param name="configure_app">Called by the hosting host to manage the HTTP request pipeline</param>
        public void Start(StartOptions start_options, Action<IServiceCollection> configure_services, Action<IApplicationBuilder> configure_app)
        {
            _startOptions = start_options;

            // Every failure is logged along with each inner exception and then rethrown unchanged
            // to the caller.
            try
            {
                if (!UrlPrefix.TryParse(_startOptions.BaseAddress, out UrlPrefix listen_on))
                {
                    throw new Exception($"Base Address '{_startOptions.BaseAddress}' is not a valid Url Prefix");
                }

                // Metrics start fresh each time the server is started.
                _serverMetrics = new ServerMetrics();

                IConfigurationRoot config = new ConfigurationBuilder()
                    .SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
                    .Build();

                // The caller's service hook runs after the logger factory registration, so it can
                // replace it.
                _server = new WebHostBuilder()
                    .UseConfiguration(config)

                    // Register a ILoggerFactory with the DI container like normal (maps to this)
                    .ConfigureServices((context, collection) => collection.AddSingleton(_loggerFactory))

                    .UseKestrel((options) => ConfigureKestrel(listen_on, options))
                    .ConfigureServices(configure_services)
                    .Configure(configure_app)
                    .Build();

                _logger.LogInformation("Starting Kestrel");

                // Start the web server

                _server.Start();
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);

                while (ex.InnerException is not null)
                {
                    ex = ex.InnerException;

                    _logger.LogError("{ex}", ex);
                }

                throw;
            }
        }

        /// <summary>
        /// Throws when the path is empty or the file is missing, before reading the certificate.
        /// </summary>
        private X509Certificate2 LoadCertificate(string file_path, string password)
        {
            if (string.IsNullOrEmpty(file_path))
            {
                throw new ArgumentNullException(nameof(file_path), "A valid SSL certificate file path is required");
            }

            if (!File.Exists(file_path))
            {
                throw new Exception($"Could not find SSL certificate '{file_path}'");
            }

            if (!string.IsNullOrEmpty(password))
            {
                _logger.LogInformation($"Loading certificate file '{file_path}' with password");

                return X509CertificateLoader.LoadPkcs12FromFile(file_path, password);
            }

            _logger.LogInformation($"Loading certificate file '{file_path}' without password");

            // Reached with a null or empty password and uses the same loader; only the log message
            // differs.
            return X509CertificateLoader.LoadPkcs12FromFile(file_path, password);
        }

        /// <summary>
        /// Get a list of IP addresses to bind to a listening endpoint
        /// </summary>
        /// <param name="listen_on">The base address 'host' to resolve into Ip addresses</param>
        /// <returns>A list of IP addresses used by the host listener</returns>
        private IEnumerable<IPAddress> GetIPAddresses(UrlPrefix listen_on)
        {
            List<IPAddress> ip_addresses = new List<IPAddress>();

            // Known loopback names bind to loopback addresses only; an IP literal binds to that
            // address, and any other host name binds to every interface.
            switch (listen_on.Hostname.ToLowerInvariant())
            {
                case "localhost":
                    ip_addresses.Add(IPAddress.Loopback);
                    ip_addresses.Add(IPAddress.IPv6Loopback);
                    break;

                case "127.0.0.1":
                    ip_addresses.Add(IPAddress.Loopback);
                    break;

                case "::1":
                    // An IPv6 loopback host is bound to the IPv6 loopback address.
                    ip_addresses.Add(IPAddress.IPv6Loopback);
                    break;

                default:

                    if (IPAddress.TryParse(listen_on.Hostname, out IPAddress single_address))
                    {
                        ip_addresses.Add(single_address);
                    }
                    else
                    {
                        ip_addresses.Add(IPAddress.Any);
                        ip_addresses.Add(IPAddress.Loopback);
                        ip_addresses.Add(IPAddress.IPv6Any);
                        ip_addresses.Add(IPAddress.IPv6Loopback);
                    }

                    break;
            }

            return ip_addresses;
        }

        private void ConfigureKestrel(UrlPrefix listen_on, Microsoft.AspNetCore.Server.Kestrel.Core.KestrelServerOptions options)
        {
            _logger.LogInformation("Configuring Kestrel");

            bool use_https = false;
            // Throws when the prefix has no port, because the port group is then empty.
            int port = int.Parse(listen_on.Port);
            X509Certificate2 certificate = null;

            if (listen_on.Scheme == Uri.UriSchemeHttps)
            {
                use_https = true;
                // The certificate is loaded once and shared by every endpoint; a missing file
                // fails the start.
                certificate = LoadCertificate(_startOptions.SslCertificateFile, _startOptions.SslCertificatePassword);
            }

            foreach (IPAddress address in GetIPAddresses(listen_on))
            {
                _logger.LogInformation($"Binding to IP address {address} on port {port}");

                options.Listen(address, port, configure =>
                {
                    if (use_https)
                    {
                        _logger.LogInformation("Configuring HTTPS for endpoint");

                        // Captured flag and certificate apply the same HTTPS settings to each
                        // bound address.
                        configure.UseHttps(certificate);
                    }
                });
            }
        }

        /// <summary>
        /// Stop the ASP.Net Core API web server
        /// </summary>
        public void Stop()
        {
            if (_server is not null)
            {
                _logger.LogInformation("Stopping WebApp");

                // Disposing the host stops it; setting null allows a later Start and makes a
                // second Stop only warn.
                _server.Dispose();
                _server = null;
            }
            else
            {
                _logger.LogWarning("WebApp not running");
            }
        }

        public void Dispose()
        {
            if (!_isDisposed)
            {
                if (_server is not null)
                {
                    _logger.LogInformation("Stopping WebApp");

                    _server.Dispose();
                    _server = null;
                }
            }

            // Later calls do nothing, even if Start has been called since the first dispose.
            _isDisposed = true;
        }
    }
}
