namespace PriraTor.Tests.ContentManager
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.Json.Nodes;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The Content Manager Service API stand-in (stubs/ContentManagerServiceApi) on a free port, with a copy of its sample
    /// store: user scanner/scan; folder REC-1 "Invoices" holding REC-2 "Invoice 41" and REC-3 "Invoice 42" (OCRStatus
    /// Requested) and REC-4 "Invoice 40" (Done); record types Document and Folder; locations Scanner, Lee and Accounts Payable.
    /// </summary>
    internal sealed class ContentManagerStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public ContentManagerStandIn()
        {
            string stub = Path.Combine(Checkout(), "stubs", "ContentManagerServiceApi");
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cm-" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (var file in Directory.GetFiles(Path.Combine(stub, "sample"), "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(Data, Path.GetRelativePath(Path.Combine(stub, "sample"), file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            _server = new StandInServer("ContentManagerServiceApi", Data);
            Url = _server.Url + "/CMServiceAPI/";
        }

        public string Data { get; }

        public string Url { get; }

        /// <summary>The record with that number as the stand-in keeps it.</summary>
        public JsonNode Record(string number) => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json")))["Records"].AsArray().Single(r => (string)r["Number"] == number);

        public byte[] Content(string file) => File.ReadAllBytes(Path.Combine(Data, "files", file));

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
            Directory.Delete(Data, true);
        }
    }
}
