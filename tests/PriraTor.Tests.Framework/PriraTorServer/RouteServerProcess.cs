/*
 * Runs the route server as a child process for one test instance. The constructor picks a loopback
 * port and writes an INI settings file into its own folder that points at that port. It then
 * starts the server through dotnet and polls it until it answers. Tests seed queues and items
 * through Client, which already carries the API key header, and read the state back through Json
 * and Items. Dispose stops the process before removing the folder the server was using.
 */
namespace PriraTor.Tests.Framework.PriraTorServer
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The route server program (projects/PriraTor.Server, PriraTor.Server.Host.dll) started as README says, on a
    /// settings file made for the run in a new folder: a free loopback port, service API key "key-1", route "Inbox"
    /// (uid route-1). The tests put their input in place through its API, as X-Api-Key key-1.
    /// </summary>
    public sealed class RouteServerProcess : IDisposable
    {
        private readonly Process _server;

        public RouteServerProcess()
        {
            Folder = TestPaths.NewFolder();
            // Binding to port 0 lets the OS choose a free port; the listener is stopped again so
            // the server can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/";
            var settings = Path.Combine(Folder, "settings.ini");
            // One route, Inbox with uid route-1, whose source and error paths both lie under
            // Folder, so the recursive delete in Dispose removes them too.
            File.WriteAllText(settings, $"[Server]\nBaseAddress=http://127.0.0.1:{port}\nServiceApiKey=key-1\n[Routing]\nRoutingNames=Inbox\n[Routing_Inbox]\nUid=route-1\n" +
                $"SourcePath={Path.Combine(Folder, "Import")}\nErrorPath={Path.Combine(Folder, "Errors")}\n");
            string program = Path.Combine(TestPaths.Root, "projects", "PriraTor.Server", "bin", "Debug", "net10.0", "PriraTor.Server.Host.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" \"{settings}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is redirected and drained asynchronously by an empty handler, so the
            // server cannot stall on a full output pipe.
            _server.OutputDataReceived += (sender, e) => { };
            _server.BeginOutputReadLine();
            Client = new HttpClient { BaseAddress = new Uri(Url) };
            Client.DefaultRequestHeaders.Add("X-Api-Key", "key-1");
            // Polls api/version every 100 ms; the filter lets the exception escape after 300
            // retries (about 30 seconds) or as soon as the process has exited, so a crashed server
            // fails the constructor at once.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    Client.GetStringAsync("api/version").Wait();
                    break;
                }
                catch (AggregateException) when (attempt < 300 && !_server.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public string Folder { get; }

        public string Url { get; }

        public HttpClient Client { get; }

        public JToken Json(HttpMethod method, string path, HttpContent content = null)
        {
            // The body is parsed as JSON whatever the status code; a non-JSON body makes
            // JToken.Parse throw.
            var response = Client.SendAsync(new HttpRequestMessage(method, path) { Content = content }).Result;
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>A new queue with one item of that subject holding the file with that text; the queue's id.</summary>
        public string QueueWithItem(string subject, string file_name, string text)
        {
            var queue = (string)Json(HttpMethod.Post, "api/queues", new StringContent("{\"name\":\"Inbox\"}", Encoding.UTF8, "application/json"))["id"];
            // A multipart body with an "item" part holding the JSON subject and a "file" part
            // carrying the bytes under the given file name.
            Json(HttpMethod.Post, $"api/queues/{queue}/items", new MultipartFormDataContent
            {
                { new StringContent("{\"subject\":\"" + subject + "\"}"), "item" },
                { new ByteArrayContent(Encoding.UTF8.GetBytes(text)), "file", file_name }
            });
            return queue;
        }

        /// <summary>
        /// Reads the "items" array of the queue listing; an empty queue gives an empty array.
        /// </summary>
        public JArray Items(string queue) => (JArray)Json(HttpMethod.Get, $"api/queues/{queue}/items")["items"];

        public void Dispose()
        {
            Client.Dispose();
            _server.Kill();
            // Waiting for exit before deleting makes sure the killed server has let go of files in
            // Folder.
            _server.WaitForExit();
            _server.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
