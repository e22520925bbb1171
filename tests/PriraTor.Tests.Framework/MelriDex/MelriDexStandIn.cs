/*
 * Starts the MelriDex web service stub as a child dotnet process on a free loopback port, over a
 * fresh copy of its sample files, and stops that process on Dispose.
 */
namespace PriraTor.Tests.Framework.MelriDex
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// The MelriDex web service stand-in (stubs/MelriDexWebService) on a copy of its sample library (libraries Sales and
    /// Archive; \Sales\Invoices\March.pdf, id 100, its content in files/100/1.pdf; user scanner/scan) and a free loopback port.
    /// </summary>
    internal sealed class MelriDexStandIn : IDisposable
    {
        private readonly Process _server;

        public MelriDexStandIn()
        {
            var stub = Path.Combine(TestPaths.Root, "stubs", "MelriDexWebService");
            var sample = Path.Combine(stub, "sample");
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Keeps the path below sample, so sample/files/100/1.pdf lands at
                // Folder/files/100/1.pdf.
                var target = Path.Combine(Folder, file.Substring(sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Port 0 lets the system pick a free port; the listener is stopped so that the server
            // can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(stub, "bin", "Debug", "net10.0", "MelriDexWebService.dll")}\" {port} \"{Folder}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line of output.
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}";
        }

        /// <summary>
        /// This is a property initializer, so Folder is set before the constructor body copies the
        /// sample into it.
        /// </summary>
        public string Folder { get; } = TestPaths.NewFolder();

        public string Url { get; }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
        }
    }
}
