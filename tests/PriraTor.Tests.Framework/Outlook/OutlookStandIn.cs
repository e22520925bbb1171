namespace PriraTor.Tests.Framework.Outlook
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
    /// The Graph mail stand-in (stubs/OutlookGraphServer) on a free port with an empty mailbox (Inbox, Deleted Items),
    /// made the connector's Graph by OUTLOOK_GRAPH_URL; it accepts the access token TOKEN only. A test puts its folders
    /// and emails in place through it and reads back where they are.
    /// </summary>
    internal sealed class OutlookStandIn : IDisposable
    {
        public const string TOKEN = "token-1";

        private readonly Process _server;
        private readonly HttpClient _http = new HttpClient();
        private readonly string _data = TestPaths.NewFolder();
        private readonly string _url;

        public OutlookStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(TestPaths.Root, "stubs", "OutlookGraphServer", "bin", "Debug", "net10.0", "OutlookGraphServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{_data}\" {TOKEN}") { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}/";
            _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", TOKEN);
            Environment.SetEnvironmentVariable("OUTLOOK_GRAPH_URL", _url);
        }

        private JToken Send(HttpMethod method, string path, JObject body = null)
        {
            var request = new HttpRequestMessage(method, _url + "v1.0/me/" + path) { Content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json") };
            using (var response = _http.SendAsync(request).Result)
            {
                response.EnsureSuccessStatusCode();
                return JToken.Parse(response.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>A new folder in the folder (the Inbox by default); its id.</summary>
        public string Folder(string name, string parent_id = "inbox")
        {
            return (string)Send(HttpMethod.Post, $"mailFolders/{parent_id}/childFolders", new JObject { ["displayName"] = name })["id"];
        }

        /// <summary>A new email in the folder with these attachments; its id.</summary>
        public string Email(string folder_id, string subject, params (string Name, byte[] Content)[] attachments)
        {
            return (string)Send(HttpMethod.Post, $"mailFolders/{folder_id}/messages", new JObject
            {
                ["subject"] = subject,
                ["from"] = new JObject { ["emailAddress"] = new JObject { ["name"] = "Supplier", ["address"] = "accounts@supplier.example" } },
                ["toRecipients"] = new JArray(new JObject { ["emailAddress"] = new JObject { ["address"] = "invoices@company.example" } }),
                ["body"] = new JObject { ["contentType"] = "text", ["content"] = "Please find attached." },
                ["attachments"] = new JArray(attachments.Select(x => new JObject { ["name"] = x.Name, ["contentBytes"] = Convert.ToBase64String(x.Content) }))
            })["id"];
        }

        /// <summary>The subjects of the folder's emails, in order.</summary>
        public IList<string> Subjects(string folder_id)
        {
            return Send(HttpMethod.Get, $"mailFolders/{folder_id}/messages?$top=100")["value"].Select(x => (string)x["subject"]).OrderBy(x => x, StringComparer.Ordinal).ToList();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("OUTLOOK_GRAPH_URL", null);
            _server.Kill();
            _server.WaitForExit();
            _http.Dispose();
            Directory.Delete(_data, true);
        }
    }
}
