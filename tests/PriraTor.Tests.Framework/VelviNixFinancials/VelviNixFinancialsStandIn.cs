namespace PriraTor.Tests.Framework.VelviNixFinancials
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// The VelviNix Financials stand-in (stubs/VelviNixFinancialsServer) on a free loopback port, holding supplier Acme,
    /// purchase orders PO-100 and PO-200 and goods receipt GR-1; user "scanner" (password "scan") and refresh token
    /// "refresh-1" are its accounts.
    /// </summary>
    internal sealed class VelviNixFinancialsStandIn : IDisposable
    {
        /// <summary>
        /// Passed to the server on its command line, and public so that tests can present the same
        /// value.
        /// </summary>
        public const string RefreshToken = "refresh-1";

        /// <summary>
        /// Written to records.json in the constructor and handed to the server by path.
        /// </summary>
        private const string Records = "{ \"Supplier_List\": [ { \"AccountNumber\": \"S100\", \"Description\": \"Acme Pty Ltd\", \"SupplierName\": \"Acme\", \"ChartType\": \"AP\", \"ChartName\": \"CAUAP\" } ],"
            + " \"PurchaseOrder_List\": [ { \"OrderNumber\": \"PO-100\", \"PurchasingSystem\": \"CAUP\" }, { \"OrderNumber\": \"PO-200\", \"PurchasingSystem\": \"CAUP\" } ],"
            + " \"GoodsReceipt_List\": [ { \"PurchaseReceiptNumber\": \"GR-1\", \"PurchaseOrderNumber\": \"PO-100\", \"TotalReceiptIncludingBaseAmount\": 12.5 } ] }";

        private readonly Process _server;

        public VelviNixFinancialsStandIn()
        {
            var folder = TestPaths.NewFolder();
            File.WriteAllText(Path.Combine(folder, "records.json"), Records);
            // Binding port 0 makes the operating system choose a free loopback port; the listener
            // is stopped at once so that the server can bind that number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var program = Path.Combine(TestPaths.Root, "stubs", "VelviNixFinancialsServer", "bin", "Debug", "net10.0", "VelviNixFinancialsServer.dll");
            // Paths are quoted so that folders with spaces stay single arguments, and standard
            // output is redirected so that the next line can read it.
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" {port} \"{Path.Combine(folder, "records.json")}\" scanner scan {RefreshToken}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line, so Url is set only after the process
            // has reported.
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
        }

        public string Url { get; }

        public void Dispose()
        {
            // WaitForExit after Kill makes Dispose return only once the process has ended.
            _server.Kill();
            _server.WaitForExit();
        }
    }
}
