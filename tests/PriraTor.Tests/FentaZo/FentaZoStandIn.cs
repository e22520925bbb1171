namespace PriraTor.Tests.FentaZo
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The FentaZo stand-in (stubs/FentaZoServer) on a free port with a copy of its sample store (users scanner and the
    /// console's sample-user; document type Invoice of transaction type 76, workflow 3, host application 1 with company 10).
    /// The connector is installed for it once: FentaZo.dll and its own libraries in an application's Connectors/FentaZo.
    /// </summary>
    public sealed class FentaZoStandIn : IDisposable
    {
        private readonly StandInServer _server;
        private IntegrationAssemblyInfo _assembly;

        public FentaZoStandIn()
        {
            Checkout = FindCheckout();
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fentazo-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(Checkout, "stubs", "FentaZoServer", "sample", "fentazo.xml"), Path.Combine(Data, "fentazo.xml"));
            _server = new StandInServer("FentaZoServer", Data);
        }

        public string Checkout { get; }

        private static string FindCheckout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        public int Port => _server.Port;

        /// <summary>The Service URL of the connector's settings.</summary>
        public string Url => $"http://127.0.0.1:{Port}/FentaZo Application Server/FentaZo Application Service.svc";

        public string Data { get; }

        public string Root => Data + "-app";

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly
        {
            get
            {
                if (_assembly == null)
                {
                    var folder = Directory.CreateDirectory(Path.Combine(Root, "Connectors", "FentaZo")).FullName;
                    foreach (var file in Directory.GetFiles(Path.Combine(Checkout, "projects", "FentaZo", "bin", "Debug", "net48")))
                        File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                    var catalogue = new CatalogueFile(Path.Combine(Root, "Integrations.json"), false, new ListLogger());
                    catalogue.RefreshConnectorAssemblies(Path.Combine(Root, "Connectors"));
                    _assembly = catalogue.ConnectorAssemblies.Single();
                }
                return _assembly;
            }
        }

        /// <summary>The documents the stand-in keeps.</summary>
        public XElement[] Documents => XElement.Load(Path.Combine(Data, "fentazo.xml")).Elements("Document").ToArray();

        public byte[] Content(string document_id) => File.ReadAllBytes(Path.Combine(Data, "content", document_id));

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("FentaZo stand-in")]
    public sealed class FentaZoStandInCollection : ICollectionFixture<FentaZoStandIn>
    {
    }
}
