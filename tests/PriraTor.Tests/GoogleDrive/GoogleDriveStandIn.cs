namespace PriraTor.Tests.GoogleDrive
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Text.Json.Nodes;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;

    /// <summary>
    /// The Drive stand-in (stubs/GoogleDriveServer) on a free port with an empty drive, made the connector's Drive by
    /// GOOGLE_DRIVE_URL (for this process and the ConnectorHost it starts, so its users share one collection); it accepts
    /// the access token TOKEN only. Beside it, "Google Drive.dll" with its libraries in a connectors folder, as the
    /// catalogue lists it.
    /// </summary>
    internal sealed class GoogleDriveStandIn : IDisposable
    {
        public const string TOKEN = "token-1";
        public const string ROOT = "root-0";

        private readonly HostFolders _folders = new HostFolders("Connectors", "projects/Google Drive/bin/Debug/net48/Google Drive.dll", "Google Drive");
        private readonly StandInServer _server;
        private readonly HttpClient _http = new HttpClient();

        public GoogleDriveStandIn()
        {
            var checkout = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(checkout.FullName, "PriraTor.sln")))
                checkout = checkout.Parent;
            Data = _folders.NewFolder("drive");
            _server = new StandInServer("GoogleDriveServer", Data, TOKEN);
            Url = $"http://127.0.0.1:{_server.Port}/";
            _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", TOKEN);
            Environment.SetEnvironmentVariable("GOOGLE_DRIVE_URL", Url);

            foreach (var file in Directory.GetFiles(Path.Combine(checkout.FullName, "projects", "Google Drive", "bin", "Debug", "net48"), "*.dll"))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, "Google Drive", Path.GetFileName(file)), true);
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, new ListLogger());
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            Assembly = catalogue.ConnectorAssemblies.Single();
        }

        public IntegrationAssemblyInfo Assembly { get; }

        public string Url { get; }

        public string Data { get; }

        public string NewFolder(string name) => _folders.NewFolder(name);

        private string Post(string path, JsonObject metadata) =>
            (string)JsonNode.Parse(_http.PostAsync(Url + path, new StringContent(metadata.ToJsonString(), Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result)["id"];

        /// <summary>A new folder in the root; its id.</summary>
        public string Folder(string name) => Post("drive/v3/files", new JsonObject { ["name"] = name, ["mimeType"] = "application/vnd.google-apps.folder" });

        /// <summary>A new file in the folder; its id.</summary>
        public string Put(string folder_id, string name, string content)
        {
            var start = _http.PostAsync(Url + "upload/drive/v3/files?uploadType=resumable", new StringContent(new JsonObject { ["name"] = name, ["parents"] = new JsonArray(folder_id) }.ToJsonString())).Result;
            var bytes = new ByteArrayContent(Encoding.Latin1.GetBytes(content));
            bytes.Headers.ContentRange = new ContentRangeHeaderValue(0, content.Length - 1, content.Length);
            return (string)JsonNode.Parse(_http.PutAsync(start.EnsureSuccessStatusCode().Headers.Location, bytes).Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result)["id"];
        }

        /// <summary>The files the stand-in keeps in the folder: their ids, names, properties and content.</summary>
        public IList<(string Id, string Name, string Properties, string Content)> Files(string folder_id)
        {
            return JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json")))["files"].AsArray().Where(x => x["parents"].AsArray().Any(p => (string)p == folder_id))
                .Select(x => ((string)x["id"], (string)x["name"], x["properties"].ToJsonString(), File.ReadAllText(Path.Combine(Data, "content", (string)x["id"]), Encoding.Latin1))).ToList();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GOOGLE_DRIVE_URL", null);
            _server.Dispose();
            _http.Dispose();
            _folders.Dispose();
        }
    }
}
