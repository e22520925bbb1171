namespace PriraTor.Tests.VelviNixEcm
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.Json.Nodes;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The VelviNix ECM CMIS stand-in (stubs/VelviNixCmisServer) on a free port with a copy of its sample repository
    /// (user scanner/scan, repository ecm): index entries 5-19 "Head Office" (locations) and 12-3 "Project P-100"
    /// (projects), classes Invoice and Correspondence, quick-add profile 7.
    /// </summary>
    internal sealed class VelviNixCmisStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public VelviNixCmisStandIn()
        {
            string stub = Path.Combine(Checkout(), "stubs", "VelviNixCmisServer");
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vncmis-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(stub, "sample-repository.json"), RepositoryFile);
            _server = new StandInServer("VelviNixCmisServer", RepositoryFile, "scanner", "scan");
            Url = $"http://127.0.0.1:{_server.Port}/atom";
        }

        public string Folder { get; }

        public string Url { get; }

        private string RepositoryFile => Path.Combine(Folder, "repository.json");

        /// <summary>The objects of that type as the stand-in keeps them.</summary>
        public JsonNode[] Objects(string type_id) => JsonNode.Parse(File.ReadAllText(RepositoryFile))["objects"].AsArray().Where(o => (string)o["typeId"] == type_id).ToArray();

        public byte[] Content(string object_id) => File.ReadAllBytes(Path.Combine(RepositoryFile + ".content", object_id));

        public static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
