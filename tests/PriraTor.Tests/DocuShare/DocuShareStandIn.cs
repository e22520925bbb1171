namespace PriraTor.Tests.DocuShare
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The DocuShare stand-in (stubs/DocuShareServer) on a free port with a copy of its sample: user scanner/scan; root
    /// collections Invoices (Collection-1) and Contracts (Collection-2) holding Supply Contract (File-3); class File with
    /// the menu property Region (North, South, West) and InvoiceNumber.
    /// </summary>
    internal sealed class DocuShareStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public DocuShareStandIn([CallerFilePath] string source = null)
        {
            var root = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            Checkout = root.FullName;
            string stub = Path.Combine(Checkout, "stubs", "DocuShareServer");
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "docushare-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(stub, "sample", "docushare.xml"), Path.Combine(Data, "docushare.xml"));
            Directory.CreateDirectory(Path.Combine(Data, "content"));
            File.Copy(Path.Combine(stub, "sample", "content", "File-3"), Path.Combine(Data, "content", "File-3"));

            _server = new StandInServer("DocuShareServer", Data);
            Url = $"http://127.0.0.1:{_server.Port}";
        }

        public string Checkout { get; }

        public string Data { get; }

        public string Url { get; }

        /// <summary>The stored object of that title as the stand-in keeps it.</summary>
        public XElement Object(string title) =>
            XElement.Load(Path.Combine(Data, "docushare.xml")).Elements("object").Single(x => Property(x, "displayname") == title);

        public static string Property(XElement item, string name) => (string)item.Elements("prop").SingleOrDefault(x => (string)x.Attribute("name") == name);

        public byte[] Content(XElement item) => File.ReadAllBytes(Path.Combine(Data, "content", (string)item.Attribute("content")));

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }
}
