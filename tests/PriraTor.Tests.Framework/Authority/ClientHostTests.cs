/*
 * Runs the 64-bit Authority client host under Mono through ClientHostRun and checks its log and
 * exit code in four situations. It serves its pipe until its client process ends, exits with a
 * separate code for each wrong --ClientProcessId, exits with -1 when it has no display to open on,
 * and is started by RemotingClient.StartServer for this process. Each test makes its own
 * ClientHostRun, so every host runs from a fresh copy of the build output with its own log file.
 * Disposing the run kills whichever of the client and host still runs. The last test starts the
 * host through the plugin library instead, then finds it by its command line under /proc and kills
 * it.
 */
namespace PriraTor.Tests.Framework.Authority
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using PriraTor.Plugins.Authority.Library.Remoting;
    using PriraTor.PluginUtils.Common;
    using Xunit;

    /// <summary>The 64-bit Authority client host (023), started as RemotingClient starts it for the plugin's process.</summary>
    public class ClientHostTests
    {
        private const string Project = "PriraTor.Authority.ClientHost.x64";

        [Fact]
        public void ServesTheClientOverItsPipeUntilTheClientEnds()
        {
            using (var run = new ClientHostRun(Project))
            {
                // --Trace is not an argument the host knows: it logs a warning for it and starts
                // anyway.
                run.Start($"--ClientProcessId={run.ClientProcessId} --Trace");
                Assert.True(run.Logged("Starting application loop"));
                // RunsOn waits 3 seconds, so the host has already checked the live client at least
                // once.
                Assert.True(run.RunsOn());
                // With the client gone, the host closes its service and exits with 0.
                run.EndClient();

                Assert.Equal(0, run.ExitCode());
                // The first log line is skipped because it holds the settings file's path and a
                // timestamp, which change from run to run; it is matched by pattern below.
                Assert.Equal(new[]
                {
                    "INFO Attached FileLogger",
                    "INFO Parsing command line arguments",
                    "WARN Unknown command line argument: --Trace",
                    $"INFO Creating ServiceHost: net.pipe://localhost/PriraTor/ClientProcessId={run.ClientProcessId}/IxlevanAuthority6X/",
                    "INFO Creating ServiceEndpoint: Client",
                    "INFO Opening service",
                    "INFO Starting application loop",
                    "INFO Exiting application loop",
                    "INFO Closing service",
                    "INFO Application exited",
                }, run.Log.Skip(1));
                Assert.Matches("^\"PID:\\d+\",\"\\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d\",\"INFO\",\"Loading settings file '.*\\.exe\\.settings'\"$",
                    File.ReadLines(run.LogFile).First());
            }
        }

        [Theory]
        [InlineData("--ClientProcessId", 2, "Argument --ClientProcessId requires a value")]
        [InlineData("--ClientProcessId=abc", 3, "Argument --ClientProcessId value is not valid: abc")]
        [InlineData("", 4, "Argument --ClientProcessId is required or invalid")]
        public void AWrongClientProcessIdEndsTheHostWithItsCode(string args, int exit_code, string message)
        {
            using (var run = new ClientHostRun(Project).Start(args))
            {
                // A missing value, a non-numeric value and a missing argument end the host with 2,
                // 3 and 4.
                Assert.Equal(exit_code, run.ExitCode());
                Assert.Contains("WARN " + message, run.Log);
            }
        }

        [Fact]
        public void AnUnexpectedErrorEndsTheHostWithMinusOneAndIsLogged()
        {
            using (var run = new ClientHostRun(Project))
            {
                // No display to make the window on.
                run.Start($"--ClientProcessId={run.ClientProcessId}", no_display: true);

                // A process exit status keeps only 8 bits, so the host's -1 is read back as 255.
                Assert.Equal(255, run.ExitCode());
                Assert.Contains(run.Log, line => line.StartsWith("WARN ") && line.Contains(" Ex: "));
                Assert.Equal("INFO Application exited", run.Log.Last());
            }
        }

        [Fact]
        public void StartServerStartsTheHostBesideTheLibraryForThisProcessAndThenFindsItRunning()
        {
            var logger = new PluginLogger(null);
            var client = new RemotingClient();
            // The host inherits this process's environment.
            Environment.SetEnvironmentVariable("MONO_PATH", AuthDrix.Folder);
            Assert.False(client.ServerProcessIsRunning(logger));

            client.StartServer(logger);
            try
            {
                // Polls for up to 100 × 200 ms, 20 seconds, because StartServer returns before the
                // host is up.
                for (var i = 0; i < 100 && !client.ServerProcessIsRunning(logger); i++)
                {
                    Thread.Sleep(200);
                }
                Assert.True(client.ServerProcessIsRunning(logger));
            }
            finally
            {
                // The cleanup runs in finally so that a failed assertion still leaves no host
                // behind, and the process id in the arguments picks only the host started for this
                // test process.
                var args = $"{Project}.exe --ClientProcessId={Process.GetCurrentProcess().Id}";
                foreach (var id in Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit)))
                {
                    // /proc cmdline separates arguments with NUL characters, so they become spaces
                    // before matching the end of the line.
                    var cmdline = File.Exists($"/proc/{id}/cmdline") ? File.ReadAllText($"/proc/{id}/cmdline").Replace('\0', ' ').TrimEnd() : "";
                    if (cmdline.EndsWith(args))
                    {
                        Process.GetProcessById(int.Parse(id)).Kill();
                    }
                }
            }
        }
    }
}
