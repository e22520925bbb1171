namespace PriraTor.Tests.Ewa
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.Json.Nodes;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The WebApps stand-in (stubs/EwaServer) on a free port with a copy of its sample data: API key "key-1", the forms
    /// page "contact", the indexing pages "invoices" (queue type "Accounts payable" with the queue "Inbox") and "claims".
    /// The EWA connector is installed for it once: EWA.dll and its own dependencies in an application's Connectors/EWA,
    /// read into a catalogue.
    /// </summary>
    public sealed class EwaStandIn : IDisposable
    {
        public const string InboxQueue = "6f1c1a0e-0000-4000-8000-000000000011";

        private readonly StandInServer _server;
        private IntegrationAssemblyInfo _assembly;

        public EwaStandIn()
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            Checkout = root.FullName;
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ewa-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(Checkout, "stubs", "EwaServer", "sample", "store.json"), Path.Combine(Data, "store.json"));
            _server = new StandInServer("EwaServer", Data);
            Url = $"http://127.0.0.1:{_server.Port}";
        }

        public string Checkout { get; }

        public string Url { get; }

        public string Data { get; }

        public string Root => Data + "-app";

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly
        {
            get
            {
                if (_assembly == null)
                {
                    var folder = Directory.CreateDirectory(Path.Combine(Root, "Connectors", "EWA")).FullName;
                    foreach (var file in Directory.GetFiles(Path.Combine(Checkout, "projects", "EWA", "bin", "Debug", "net48")))
                        File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                    var catalogue = new CatalogueFile(Path.Combine(Root, "Integrations.json"), false, new ListLogger());
                    catalogue.RefreshConnectorAssemblies(Path.Combine(Root, "Connectors"));
                    _assembly = catalogue.ConnectorAssemblies.Single();
                }
                return _assembly;
            }
        }

        /// <summary>What the stand-in keeps (store.json).</summary>
        public JsonObject Store => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json"))).AsObject();

        /// <summary>The stored item's file.</summary>
        public byte[] Content(string item_id, string name) => File.ReadAllBytes(Path.Combine(Data, "files", item_id, name));

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("EWA stand-in")]
    public sealed class EwaStandInCollection : ICollectionFixture<EwaStandIn>
    {
    }
}
