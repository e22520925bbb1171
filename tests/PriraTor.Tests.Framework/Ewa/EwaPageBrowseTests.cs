namespace PriraTor.Tests.Framework.Ewa
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Ewa.Client;
    using PriraTor.Connectors.Ewa.Library;
    using PriraTor.Connectors.Sdk.Client;
    using Xunit;

    /// <summary>
    /// The EWA connector's Page Id browse as far as it runs here: the browse window (WPF) does not, so the test makes the
    /// client the connector's browse handler makes, and reads the pages that the window's mediator lists under
    /// "RIA Pages", from the WebApps stand-in (stubs/EwaServer, its sample data).
    /// </summary>
    public sealed class EwaPageBrowseTests : IDisposable
    {
        private readonly Process _server;
        private readonly string _url;

        public EwaPageBrowseTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var data = TestPaths.NewFolder();
            File.Copy(Path.Combine(TestPaths.Root, "stubs", "EwaServer", "sample", "store.json"), Path.Combine(data, "store.json"));
            string server = Path.Combine(TestPaths.Root, "stubs", "EwaServer", "bin", "Debug", "net10.0", "EwaServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}";
        }

        /// <summary>The connector loaded and its connection settings given these values, as the browse handler reads them.</summary>
        private static (Connector Connector, ActionContext Context, ConnectionParamsBase Params) Connection(string server_url, string api_key)
        {
            var connector = new Connector();
            IConnector loaded = connector;
            loaded.RegisterActions(new BasicContext(NullLogger.Instance), new ActionDescriptorRegistrar());
            loaded.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var context = new ActionContext(NullLogger.Instance);
            var settings = new SettingCollection();
            connector.SettingDefinitions(context, settings);
            settings["ServerUrl"].Value = server_url;
            settings["ApiKey"].Value = api_key;
            return (connector, context, ConnectionParamsBase.From(settings));
        }

        [Fact]
        public void PageIdBrowse_ListsTheServersIndexingPages()
        {
            var (connector, context, connection) = Connection(_url, "key-1");

            Assert.True(connector.CreateClient(context, connection, out var client));
            var pages = client.GetRiaPagesAsync().Result;

            Assert.Equal(new[] { ("invoices", "Invoices"), ("claims", "Claims") }, pages.Value.Select(x => (x.Id, x.Name)));
        }

        [Fact]
        public void PageIdBrowse_WithAKeyTheServerRefuses_GivesNoClient()
        {
            var (connector, context, connection) = Connection(_url, "wrong");

            Assert.False(connector.CreateClient(context, connection, out var client));
            Assert.Null(client);
        }

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }
    }
}
