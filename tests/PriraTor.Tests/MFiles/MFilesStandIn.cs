namespace PriraTor.Tests.MFiles
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Text.Json.Nodes;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The M-Files web service stand-in (stubs/MFilesWebService) on a free port, on a copy of its sample vault (object types
    /// 0 Document and 101 Customer; classes 0 Unclassified document, 1 Other document, 2 Invoice of documents; properties
    /// 0 Name or title, 1020 Description (text), 1021 Customer (lookup of value list 101: 1 Acme Pty Ltd, 2 Globex
    /// Corporation); users scanner/scan and auditor/audit), and M-Files.dll installed as an application's
    /// Connectors/M-Files with its own dependencies, read into a catalogue.
    /// </summary>
    internal sealed class MFilesStandIn : IDisposable
    {
        public const string Vault = "{6B1B2C3D-0000-4000-8000-00000000F11E}";

        private readonly StandInServer _server;

        public MFilesStandIn()
        {
            Data = Copy(Path.Combine(IntegrationServer.RepositoryRoot, "stubs", "MFilesWebService", "sample"), Path.Combine(Path.GetTempPath(), "mfiles-" + Guid.NewGuid().ToString("N")));
            _server = new StandInServer("MFilesWebService", Data);
            var connectors = Path.Combine(Data + "-app", "Connectors");
            Copy(Path.Combine(IntegrationServer.RepositoryRoot, "projects", "M-Files", "bin", "Debug", "net48"), Path.Combine(connectors, "M-Files"));
            var catalogue = new CatalogueFile(Path.Combine(Data + "-app", "Integrations.json"), false, new ListLogger());
            catalogue.RefreshConnectorAssemblies(connectors);
            Assembly = catalogue.ConnectorAssemblies.Single();
        }

        public string Data { get; }

        public string Url => _server.Url;

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly { get; }

        /// <summary>The vault's objects as the stand-in keeps them.</summary>
        public JsonArray Objects => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json")))["Objects"].AsArray();

        public JsonNode Object(string id) => Objects.Single(x => x["ObjVer"]["ID"].ToString() == id);

        public byte[] Content(JsonNode obj, int file) => File.ReadAllBytes(Path.Combine(Data, "files", $"{obj["ObjVer"]["Type"]}-{obj["ObjVer"]["ID"]}-{file}"));

        /// <summary>Checks the document out to another user, as that user's client does.</summary>
        public void CheckOut(string id, string username, string password)
        {
            using var http = new HttpClient { BaseAddress = new Uri(Url + "/REST/") };
            var login = http.PostAsync("server/authenticationtokens", Json(new JsonObject { ["Username"] = username, ["Password"] = password, ["VaultGuid"] = Vault })).Result;
            http.DefaultRequestHeaders.Add("X-Authentication", (string)JsonNode.Parse(login.Content.ReadAsStringAsync().Result)["Value"]);
            http.PutAsync($"objects/0/{id}/latest/checkedout", Json(new JsonObject { ["Value"] = 2 })).Result.EnsureSuccessStatusCode();
        }

        private static StringContent Json(JsonNode body) => new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json");

        private static string Copy(string from, string to)
        {
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return to;
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
            Directory.Delete(Data + "-app", true);
        }
    }
}
