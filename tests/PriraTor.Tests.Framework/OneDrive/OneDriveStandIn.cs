namespace PriraTor.Tests.Framework.OneDrive
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.Sockets;
    using System.Text;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The Graph stand-in (stubs/OneDriveGraphServer) on a free port with an empty drive, made the connector's Graph by
    /// ONEDRIVE_GRAPH_URL; it accepts the access token TOKEN only. A test puts its folders and files in place through it
    /// and reads back what it kept.
    /// </summary>
    internal sealed class OneDriveStandIn : IDisposable
    {
        public const string TOKEN = "token-1";

        private readonly Process _server;
        private readonly HttpClient _http = new HttpClient();

        public OneDriveStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(TestPaths.Root, "stubs", "OneDriveGraphServer", "bin", "Debug", "net10.0", "OneDriveGraphServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Data}\" {TOKEN}") { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
            _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", TOKEN);
            Environment.SetEnvironmentVariable("ONEDRIVE_GRAPH_URL", Url);
        }

        public string Url { get; }

        public string Data { get; } = TestPaths.NewFolder();

        private string Send(HttpMethod method, string item_id, string path, HttpContent content)
        {
            using (var response = _http.SendAsync(new HttpRequestMessage(method, Url + "v1.0/me/drive/" + (item_id == null ? "root" : "items/" + item_id) + path) { Content = content }).Result)
            {
                response.EnsureSuccessStatusCode();
                return (string)JObject.Parse(response.Content.ReadAsStringAsync().Result)["id"];
            }
        }

        /// <summary>A new folder in the folder (the drive's root by default); its id.</summary>
        public string Folder(string name, string parent_id = null)
        {
            return Send(HttpMethod.Post, parent_id, "/children", new StringContent(new JObject { ["name"] = name, ["folder"] = new JObject() }.ToString(), Encoding.UTF8, "application/json"));
        }

        /// <summary>A new file in the folder; its id.</summary>
        public string Put(string folder_id, string name, byte[] content)
        {
            return Send(HttpMethod.Put, folder_id, ":/" + Uri.EscapeDataString(name) + ":/content", new ByteArrayContent(content));
        }

        /// <summary>The names and ids of the folder's items as the stand-in keeps them, by name.</summary>
        public IList<(string Name, string Id)> Items(string folder_id)
        {
            var store = JObject.Parse(File.ReadAllText(Path.Combine(Data, "store.json")));
            return store["items"].Where(x => (string)x["parent"] == folder_id).Select(x => ((string)x["name"], (string)x["id"])).OrderBy(x => x.Item1, StringComparer.Ordinal).ToList();
        }

        public byte[] Content(string item_id) => File.ReadAllBytes(Path.Combine(Data, "content", item_id));

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ONEDRIVE_GRAPH_URL", null);
            _server.Kill();
            _server.WaitForExit();
            _http.Dispose();
            Directory.Delete(Data, true);
        }
    }
}
