namespace PriraTor.Tests.Framework.Pop3
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using PriraTor.Connectors.Sdk.Client;

    /// <summary>
    /// The POP3 stand-in server (stubs/Pop3Server) on a free port, for user "scanner" with password "secret", its mailbox
    /// holding an invoice email with a PDF attachment and an HTML note without one.
    /// </summary>
    internal sealed class Pop3StandIn : IDisposable
    {
        private readonly Process _server;

        public Pop3StandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Binding to port 0 lets the system choose a free port, which is read back and
            // released for the server to use.
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Mailbox = TestPaths.NewFolder();
            // The numbered file names keep sorted mailbox listings in the same order, with the
            // invoice first.
            Put("1-invoice.eml", "From: Accounts <accounts@example.com>\nTo: Scanner <scanner@example.com>\nSubject: Invoice 42\n" +
                "Date: Mon, 07 Dec 2026 09:30:00 +0000\nMIME-Version: 1.0\nContent-Type: multipart/mixed; boundary=\"b\"\n\n--b\n" +
                "Content-Type: text/plain\n\nInvoice 42 attached.\n--b\nContent-Type: application/pdf\n" +
                "Content-Disposition: attachment; filename=\"invoice-42.pdf\"\nContent-Transfer-Encoding: base64\n\n" +
                Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 invoice")) + "\n--b--\n");
            Put("2-note.eml", "From: Chef <chef@example.com>\nTo: Scanner <scanner@example.com>\nSubject: Lunch\n" +
                "Date: Mon, 07 Dec 2026 11:00:00 +0000\nMIME-Version: 1.0\nContent-Type: text/html\n\n" +
                "<html><body><p>Lunch at <b>noon</b><br></p><img src=\"x.png\"></body></html>\n");
            string server = Path.Combine(TestPaths.Root, "stubs", "Pop3Server", "bin", "Debug", "net10.0", "Pop3Server.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {Port} \"{Mailbox}\" scanner secret") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the server's first output line before the constructor returns.
            _server.StandardOutput.ReadLine();
        }

        public int Port { get; }

        public string Mailbox { get; }

        /// <summary>
        /// The emails still on the server, sorted by file name.
        /// </summary>
        public string[] Mails => Directory.GetFiles(Mailbox).Select(Path.GetFileName).OrderBy(n => n).ToArray();

        /// <summary>
        /// Written with CRLF line ends, as mail messages use.
        /// </summary>
        private void Put(string name, string text) => File.WriteAllText(Path.Combine(Mailbox, name), text.Replace("\n", "\r\n"));

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }
    }

    /// <summary>Progress displays that are not shown.</summary>
    internal sealed class Progress : IProgressItems, IProgressItem
    {
        public string StatusMessage { get; set; }
        public int StatusValue { get; set; }
        public int StatusMax { get; set; }
        public bool UserCancelled => false;
        /// <summary>
        /// Updates are only stored and are never displayed.
        /// </summary>
        public void Update(string status, int value) => (StatusMessage, StatusValue) = (status, value);
        public void Complete(string message) => StatusMessage = message;
        public void Dispose() { }
        /// <summary>
        /// Every created item is this same object, so nothing is shown and a user cancel is never
        /// reported.
        /// </summary>
        public IProgressItem CreateItem(string title, string status_text = "", int status_max = 0, int minimum_advance_time_milliseconds = 0) => this;
        public IProgressItem CreateItem(string title, string status_text, int status_max, int minimum_advance_time_milliseconds, System.Windows.Forms.IWin32Window owner) => this;
    }
}
