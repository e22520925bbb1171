namespace PriraTor.Tests.RouteServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using Microsoft.Data.Sqlite;
    using Microsoft.Extensions.Logging.Abstractions;
    using Newtonsoft.Json.Linq;
    using PriraTor.Configuration;
    using PriraTor.Configuration.Models;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Server;
    using PriraTor.Settings.Serialisers.IniSerialisers;
    using PriraTor.WebServices.Hosting;

    /// <summary>
    /// The route server started as its program starts it (Program.Start) on a free loopback port, on a settings file made
    /// for the run in a new folder (older_file may then make it an older one): service API key "key-1", administrator
    /// password "admin-1"; route "Inbox" (uid route-1, disabled) with its import, errors and "Exceptions" rule folders in
    /// the run folder; connection profile "Archive" (uid profile-1) of the OAuthArchive connector, signing in at the given
    /// provider. The catalogue's connectors are refused here (no licence is installed), so the test connector is given to
    /// the runtime as a built-in connector; or the server is handed a hosted connector (begun behind the licence check),
    /// which the profile then names.
    /// </summary>
    internal sealed class RouteServerRun : IDisposable
    {
        private readonly WebServiceHost _host;
        private readonly ConnectorsManager _connectors;

        public RouteServerRun(string oauth_provider = "http://127.0.0.1:1/", Action<ConfigFile> older_file = null, IConnectorAdapter hosted = null, Action<ConnectionProfileConfiguration> hosted_profile = null)
        {
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "routeserver-" + Guid.NewGuid().ToString("N"))).FullName;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var base_address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
            probe.Stop();

            var meta = new PrimaryMetaSettings { BuildVersion = PrimaryMetaSettings.CurrentBuildVersion };
            var settings = new ApplicationConfiguration { Meta = meta };
            settings.ServerSettings = new ServerSettings { Meta = meta, Name = "Test server", BaseAddress = base_address, ServiceApiKey = "key-1", AdminPassword = new SecretSetting("admin-1") };
            settings.Routes.Add(new RouteConfiguration
            {
                Meta = new PrimaryMetaSettings { BuildVersion = meta.BuildVersion, Uid = "route-1" },
                Name = "Inbox",
                SourcePath = new PathSetting(ImportFolder),
                ErrorPath = new PathSetting(ErrorsFolder),
                GeneralExceptionsRule = "Exceptions",
                RoutingRules = { new RouteRuleConfiguration { Name = "Exceptions", TargetPath = new PathSetting(Path.Combine(Folder, "Exceptions")) } }
            });
            var profile = new ConnectionProfileConfiguration
            {
                Meta = new PrimaryMetaSettings { BuildVersion = meta.BuildVersion, Uid = "profile-1" },
                Name = "Archive",
                TargetId = "OAuthArchive",
                Type = ConnectionTypes.Destination
            };
            profile.ConnectorSettings["OAuthArchive.Connection.Provider"] = oauth_provider;
            profile.ConnectorSettings["OAuthArchive.Connection.ClientId"] = "route-server";
            profile.ConnectorSettings["OAuthArchive.Connection.ClientSecret"] = "s3cret";
            hosted_profile?.Invoke(profile);
            settings.ConnectionProfiles.Add(profile);
            var config_file = new ConfigFile(SettingsPath);
            new IniSerialiser(config_file, NullLogger.Instance).Serialise(settings);
            older_file?.Invoke(config_file);
            config_file.Save();

            var licences = new UnlicensedConnectors();
            _connectors = new ConnectorsManager(NullLogger.Instance, new ConnectorFactory(licences, licences, null, null, NullLogger.Instance), licences);
            _connectors.LoadInternalConnectors(new IConnector[] { new OAuthArchiveConnector() });
            _host = Program.Start(SettingsPath, NullLoggerFactory.Instance, hosted == null ? _connectors : new HostedConnectors { hosted }, () => Terminated = true);
            Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri(base_address) };
            Client.DefaultRequestHeaders.Add("X-Api-Key", "key-1");
        }

        public string Folder { get; }

        public string SettingsPath => Path.Combine(Folder, "settings.ini");

        public string ImportFolder => Path.Combine(Folder, "Import");

        public string ErrorsFolder => Path.Combine(Folder, "Errors");

        public HttpClient Client { get; }

        public bool Terminated { get; private set; }

        public HttpResponseMessage Send(HttpMethod method, string path, HttpContent content = null)
        {
            return Client.SendAsync(new HttpRequestMessage(method, path) { Content = content }).GetAwaiter().GetResult();
        }

        public JToken Json(HttpMethod method, string path, HttpContent content = null)
        {
            return JToken.Parse(Send(method, path, content).Content.ReadAsStringAsync().GetAwaiter().GetResult());
        }

        /// <summary>The settings file as the server left it.</summary>
        public ApplicationConfiguration SavedSettings()
        {
            var settings = new ApplicationConfiguration();
            new IniSerialiser(new ConfigFile(SettingsPath), NullLogger.Instance).Deserialise(settings);
            return settings;
        }

        public void Dispose()
        {
            Client.Dispose();
            _host.Dispose();
            _connectors.UnloadAll();
            SqliteConnection.ClearAllPools();
            Directory.Delete(Folder, true);
        }

        /// <summary>The hosted connector handed to the server in place of the ConnectorsManager's.</summary>
        private sealed class HostedConnectors : List<IConnectorAdapter>, IConnectorsManager
        {
            public IConnectorAdapter this[string id] => this.Single(connector => connector.Id == id);

            public bool ContainsId(string id) => this.Any(connector => connector.Id == id);
        }
    }
}
