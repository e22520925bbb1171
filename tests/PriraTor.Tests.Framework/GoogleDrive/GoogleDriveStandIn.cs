namespace PriraTor.Tests.Framework.GoogleDrive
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
    /// The Drive stand-in (stubs/GoogleDriveServer) on a free port with an empty drive, made the connector's Drive by
    /// GOOGLE_DRIVE_URL; it accepts the access token TOKEN only. A test puts its folders and files in place through it
    /// and reads back what it kept.
    /// </summary>
    internal sealed class GoogleDriveStandIn : IDisposable
    {
        public const string TOKEN = "token-1";

        private readonly Process _server;
        private readonly HttpClient _http = new HttpClient();

        public GoogleDriveStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(TestPaths.Root, "stubs", "GoogleDriveServer", "bin", "Debug", "net10.0", "GoogleDriveServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Data}\" {TOKEN}") { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
            _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", TOKEN);
            Environment.SetEnvironmentVariable("GOOGLE_DRIVE_URL", Url);
        }

        public string Url { get; }

        public string Data { get; } = TestPaths.NewFolder();

        private static string Id(HttpResponseMessage response) => (string)JObject.Parse(response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result)["id"];

        /// <summary>A new folder in the folder (the root by default); its id.</summary>
        public string Folder(string name, string parent_id = "root")
        {
            var metadata = new JObject { ["name"] = name, ["mimeType"] = "application/vnd.google-apps.folder", ["parents"] = new JArray(parent_id) };
            return Id(_http.PostAsync(Url + "drive/v3/files", new StringContent(metadata.ToString(), Encoding.UTF8, "application/json")).Result);
        }

        /// <summary>A new file in the folder, last changed an hour ago (the connector leaves files changed in the last 30 seconds alone); its id.</summary>
        public string Put(string folder_id, string name, string content)
        {
            var metadata = new JObject { ["name"] = name, ["parents"] = new JArray(folder_id), ["modifiedTime"] = DateTime.UtcNow.AddHours(-1).ToString("yyyy-MM-ddTHH:mm:ss.fffZ") };
            var start = _http.PostAsync(Url + "upload/drive/v3/files?uploadType=resumable", new StringContent(metadata.ToString(), Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            var bytes = new ByteArrayContent(Encoding.UTF8.GetBytes(content));
            bytes.Headers.ContentRange = new ContentRangeHeaderValue(0, content.Length - 1, content.Length);
            return Id(_http.PutAsync(start.Headers.Location, bytes).Result);
        }

        /// <summary>The metadata of the folder's files as the stand-in keeps them, by name.</summary>
        public IList<JObject> Files(string folder_id)
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(Data, "store.json")))["files"].Cast<JObject>()
                .Where(x => x["parents"].Any(p => (string)p == folder_id)).OrderBy(x => (string)x["name"], StringComparer.Ordinal).ToList();
        }

        public string Content(string file_id) => File.ReadAllText(Path.Combine(Data, "content", file_id));

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GOOGLE_DRIVE_URL", null);
            _server.Kill();
            _server.WaitForExit();
            _http.Dispose();
            Directory.Delete(Data, true);
        }
    }
}
