namespace PriraTor.Tests.DocuWare
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The DocuWare stand-in (stubs/DocuWareServer) on a free port with a copy of its sample: cabinets Invoices
    /// (INVOICE_DATE DateTime, AMOUNT Int32, SUPPLIER String, NOTES Memo) and Payroll, users scanner/scan (not Payroll)
    /// and payroll/wages.
    /// </summary>
    internal sealed class DocuWareStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public DocuWareStandIn()
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            string stub = Path.Combine(root.FullName, "stubs", "DocuWareServer");
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "docuware-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(stub, "sample", "docuware.xml"), Path.Combine(Data, "docuware.xml"));

            _server = new StandInServer("DocuWareServer", Data);
            Url = $"http://127.0.0.1:{_server.Port}";
        }

        public string Data { get; }

        public string Url { get; }

        /// <summary>The stored documents as the stand-in keeps them.</summary>
        public XElement[] Documents => XElement.Load(Path.Combine(Data, "docuware.xml")).Descendants("Document").ToArray();

        public byte[] Content(XElement document) => File.ReadAllBytes(Path.Combine(Data, (string)document.Attribute("File")));

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }
}
