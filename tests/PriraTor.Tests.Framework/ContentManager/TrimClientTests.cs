/*
 * Runs the client against an HttpListener on a free loopback port. A background task answers the
 * requests the client sends and returns what it received, while the test thread calls the client
 * and then checks both sides. Two tests need no server: one checks the names a property list takes
 * from a selector, the other what a zero usual behaviour reads back as.
 */
namespace PriraTor.Tests.Framework.ContentManager
{
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using IXVEVO.GARROLOR.Service.Client;
    using IXVEVO.GARROLOR.ServiceModel;
    using Xunit;
    using Record = IXVEVO.GARROLOR.ServiceModel.Record;

    /// <summary>067's TrimClient over the ServiceStack.Client stand-in, against a listener the test starts.</summary>
    public sealed class TrimClientTests
    {
        [Fact]
        public void Post_SendsTheRecordAsJsonToItsRoute_AndReadsTheTypedResponse()
        {
            // Binding port 0 lets the system pick a free port; the probe is stopped at once so the
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                // Answers exactly one request; the task's result string (method, path,
                // Authorization header, body) is what the asserts read, and served.Result blocks
                // until it is ready.
                var served = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] answer = Encoding.UTF8.GetBytes("{\"Results\":[{\"TrimType\":\"Record\",\"Uri\":9000000001,\"RecordNumber\":{\"Value\":\"REC-1\"}}],\"Count\":1}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                    return $"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {context.Request.Headers["Authorization"]} {body}";
                });

                // The listener never answers with a challenge, so the Basic header can only arrive
                // because AlwaysSendBasicAuthHeader sends it with the first request.
                var client = new TrimClient($"http://127.0.0.1:{port}/CMServiceAPI") { AlwaysSendBasicAuthHeader = true, UserName = "scanner", Password = "scan" };
                RecordsResponse response = client.Post(new Record { Title = "Invoice 7" });

                // The path is the base URL's /CMServiceAPI plus the route "Record", and the body
                // starts as a JSON object.
                Assert.StartsWith("POST /CMServiceAPI/Record Basic c2Nhbm5lcjpzY2Fu {", served.Result);
                // The Title property goes over the wire under the JSON name RecordTitle, just as
                // RecordNumber in the answer is read back as Number.
                Assert.Contains("\"RecordTitle\":\"Invoice 7\"", served.Result);
                Assert.Equal(9000000001, response.Results[0].Uri);
                Assert.Equal("REC-1", response.Results[0].Number.Value);
            }
        }

        [Fact]
        public void PropertyList_HoldsASelectorsAdditionalPropertyIdsAfterItsFirst()
        {
            var list = new PropertyList(new PropertySelector(PropertyIds.RecordTitle, PropertyIds.RecordNumber, PropertyIds.RecordDateCreated));

            // The list holds all three ids' names in the order given, the first included.
            Assert.Equal(new[] { "RecordTitle", "RecordNumber", "RecordDateCreated" }, list);
        }

        [Fact]
        public void UsualBehaviourOfZero_ReadsAsItsProfilesDefault()
        {
            // An explicit zero is stored, yet reading it back gives 1.
            var record_type = new RecordType { UsualBehaviour = (RecordBehaviour)0 };

            Assert.Equal((RecordBehaviour)1, record_type.UsualBehaviour.Value);
        }

        [Fact]
        public void GetDocument_SavesTheDocument_AndALaterRequestAnsweredInPlainTextSavesNothing()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string folder = TestPaths.NewFolder();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                var served = Task.Run(() =>
                {
                    // Two requests are served in this order: first a PDF with a
                    // Content-Disposition file name, then a plain-text answer.
                    foreach (var (type, text) in new[] { ("application/pdf", "%PDF-1.4\n%%EOF\n"), ("text/plain", "Ready") })
                    {
                        var context = listener.GetContext();
                        byte[] answer = Encoding.ASCII.GetBytes(text);
                        context.Response.ContentType = type;
                        if (type == "application/pdf")
                            context.Response.AddHeader("Content-Disposition", "attachment; filename=\"invoice.pdf\"");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                var client = new TrimClient($"http://127.0.0.1:{port}/CMServiceAPI");
                // The saved file takes the Content-Disposition name, invoice.pdf, in the given
                // folder, and GetDocument returns its full path.
                string path = client.GetDocument(new RecordDownload { Id = "9000000001" }, folder);
                client.Get<string>("Record/9000000001/Status");
                // Both requests must have been served before the folder is checked.
                served.Wait();

                Assert.Equal(Path.Combine(folder, "invoice.pdf"), path);
                // A single file in the folder shows that the plain-text answer to the second
                // request saved nothing.
                Assert.Equal(new[] { "invoice.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName).ToArray());
            }
            // Runs only if the asserts pass, after the listener is closed.
            Directory.Delete(folder, true);
        }
    }
}
