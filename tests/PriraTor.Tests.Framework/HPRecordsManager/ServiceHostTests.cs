namespace PriraTor.Tests.Framework.HPRecordsManager
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using PriraTor.Connectors.HPRecordsManager.Library.Remoting;
    using Xunit;

    /// <summary>The HP Records Manager connector service host, started as RemotingConstants describes for a client process made here.</summary>
    public class ServiceHostTests
    {
        private static readonly string Exe = Path.Combine(TestPaths.Root, "projects", "PriraTor.Connectors.HPRecordsManager.ServiceHost", "bin", "Debug", "net48",
            RemotingConstants.SERVER_PROCESS_NAME + ".exe");

        [Fact]
        public void ServesTheClientAtItsPipeAddressUntilTheClientEnds()
        {
            // A sleep process serves as the client: it only needs an id the host can watch, and
            // killing it is what makes the host shut down.
            using (var client = Process.Start(new ProcessStartInfo("sleep", "600") { UseShellExecute = false }))
            {
                var output = new List<string>();
                var host = Start(RemotingConstants.GetCommandLineArguments(client.Id), output);
                try
                {
                    // Polls up to 300 × 100 ms, that is 30 s, for the host to report that it
                    // waits. There is no assert here; the checks below fail if it never did.
                    for (var i = 0; i < 300 && !Has(output, "Waiting for client process"); i++)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.Contains(output, l => l.EndsWith(" Listening: " + RemotingConstants.GetEndpointAddress(client.Id)));
                    // False means the host was still running after 3 s, so it does not exit on its
                    // own while the client lives.
                    Assert.False(host.WaitForExit(3000));

                    client.Kill();
                    Assert.True(host.WaitForExit(20000));
                    Assert.Equal(0, host.ExitCode);
                    Assert.True(Has(output, "Closing service"));
                }
                finally
                {
                    // Killing the host in finally keeps a failed assert from leaving a mono
                    // process running.
                    if (!host.HasExited) host.Kill();
                }
            }
        }

        [Theory]
        [InlineData("--ClientProcessId", 2)]
        [InlineData("--ClientProcessId=abc", 3)]
        [InlineData("", 4)]
        public void AMissingOrWrongClientProcessIdEndsTheHostWithItsCode(string args, int exit_code)
        {
            var host = Start(args, new List<string>());
            Assert.True(host.WaitForExit(20000));
            Assert.Equal(exit_code, host.ExitCode);
        }

        private static Process Start(string args, List<string> output)
        {
            var host = Process.Start(new ProcessStartInfo("mono", $"\"{Exe}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true });
            // The handler runs off the test thread while Has reads the list, hence the lock. A
            // null Data marks the end of the stream and is not kept.
            host.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            host.BeginOutputReadLine();
            return host;
        }

        private static bool Has(List<string> output, string text)
        {
            // The text must end the line after a space, or sit between spaces, so a prefix such as
            // a timestamp before it is allowed.
            lock (output) return output.Any(l => l.EndsWith(" " + text) || l.Contains(" " + text + " "));
        }
    }
}
