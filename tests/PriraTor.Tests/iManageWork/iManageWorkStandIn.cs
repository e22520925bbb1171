namespace PriraTor.Tests.iManageWork
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.Json.Nodes;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The iManage Work stand-in (stubs/iManageWorkServer) on a free port with a copy of its sample data: library ACTIVE
    /// of customer 1, user scanner/scan, workspace ACTIVE!1 (client ACME, matter M001) with folder ACTIVE!10
    /// "Documents", document 20 (version 1) filed there, classes DOC/CORR/INVOICE and custom lists 1-3.
    /// </summary>
    public sealed class iManageWorkStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public iManageWorkStandIn()
        {
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imanage-" + Guid.NewGuid().ToString("N"))).FullName;
            var sample = Path.Combine(IntegrationServer.RepositoryRoot, "stubs", "iManageWorkServer", "sample");
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(Data, Path.GetRelativePath(sample, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            _server = new StandInServer("iManageWorkServer", Data);
        }

        public string Data { get; }

        public string Url => _server.Url + "/";

        /// <summary>The connection settings of the connector for the stand-in, signing in as password's user scanner.</summary>
        public (string Id, string Value)[] Connection(string password = "scan") => new[]
        {
            ("ServiceUrl", Url), ("CustomerId", "1"), ("Database", "ACTIVE"), ("AuthenticationType", "Login"), ("Username", "scanner"), ("Password", password)
        };

        /// <summary>The library's documents (one entry a version) as the stand-in keeps them.</summary>
        public JsonObject[] Documents => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json")))["libraries"]["ACTIVE"]["documents"].AsArray().Select(x => x.AsObject()).ToArray();

        public JsonObject Document(string id) => Documents.Single(x => (string)x["id"] == id);

        public byte[] Content(string id) => File.ReadAllBytes(Path.Combine(Data, "content", id));

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }
}
