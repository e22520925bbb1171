namespace PriraTor.Tests.FentaZo
{
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    /// <summary>
    /// 025's console program run as a user runs it: under Mono in a terminal (script) that then sends a key. Its server's
    /// address is fixed in Program.cs (fentazo-server.example:8080); the stand-in, as the program's web proxy (http_proxy),
    /// answers for that name.
    /// </summary>
    [Collection("FentaZo stand-in")]
    public sealed class RenlaRenConsoleTests
    {
        private readonly FentaZoStandIn _fentazo;

        public RenlaRenConsoleTests(FentaZoStandIn fentazo) => _fentazo = fentazo;

        [Fact]
        public void Main_PrintsRolesMimeTypesDocumentTypesAndTheFieldsOfTransactionType76_ThenWaitsForAKey()
        {
            var program = Path.Combine(_fentazo.Checkout, "projects", "RenlaRenConsole", "bin", "Debug", "net48", "RenlaRenConsole.exe");
            var start = new ProcessStartInfo("script", $"-qec \"mono '{program}'\" /dev/null") { RedirectStandardInput = true, RedirectStandardOutput = true };
            start.Environment["http_proxy"] = $"http://127.0.0.1:{_fentazo.Port}";
            using var console = Process.Start(start);
            console.StandardInput.Write("x");
            console.StandardInput.Flush();
            var output = console.StandardOutput.ReadToEnd().Replace("\r\n", "\n");
            console.WaitForExit();

            Assert.Equal(0, console.ExitCode);
            Assert.Contains("Roles\n*****\nViewer\nScanner\n", output);
            Assert.Contains("Mime Types\n*****\n-- Name=application/pdf; Id=1\n-- Name=image/tiff; Id=2\n", output);
            Assert.Contains("Document Types\n*****\n-- Name=Invoice; OutputSetting=PDF; TransactionId=76\n", output);
            Assert.Contains("Transaction Type Fields\n*****\nName:Invoice\nFields:\n-- Name=Date; Type=xs:date\n-- Name=Number; Type=xs:string\n", output);
        }
    }
}
