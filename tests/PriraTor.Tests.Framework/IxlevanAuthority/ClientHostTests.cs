/*
 * Runs the Ixlevan Authority client host through ClientHostRun, with its DLLs two folders above
 * the program, and checks its exit code and log. The main test starts the host for the run's
 * client process, waits for the application loop, ends the client and expects exit 0 and a fixed
 * sequence of log lines. The other tests cover file logging set in the settings, bad
 * ClientProcessId values and an error raised at start.
 */
namespace PriraTor.Tests.Framework.IxlevanAuthority
{
    using System.IO;
    using System.Linq;
    using PriraTor.Tests.Framework.Authority;
    using Xunit;

    /// <summary>
    /// The Ixlevan Authority client host (046) as its connector would start it: the program in bin/x64 and its DLLs
    /// two folders up, where it resolves them from.
    /// </summary>
    public class ClientHostTests
    {
        private const string Project = "PriraTor.Connectors.IxlevanAuthority.ClientHost";

        /// <summary>
        /// The second argument is the path from the program's folder to its DLLs, relative to that
        /// folder.
        /// </summary>
        private static ClientHostRun NewRun() => new ClientHostRun(Project, Path.Combine("..", ".."));

        [Fact]
        public void ServesTheClientOverItsPipeUntilTheClientEnds()
        {
            using (var run = NewRun())
            {
                // --Verbose is unknown to the host: it is logged as a warning and does not stop
                // the start.
                run.Start($"--ClientProcessId={run.ClientProcessId} --Verbose");
                Assert.True(run.Logged("Starting application loop"));
                Assert.True(run.RunsOn());
                // Ending the client is what lets the host leave its loop. Everything asserted
                // after this depends on that.
                run.EndClient();

                Assert.Equal(0, run.ExitCode());
                // Skip(1) leaves out the first log line. The log file's first line is matched by a
                // pattern below instead, since it holds a path.
                Assert.Equal(new[]
                {
                    "INFO Attached FileLogger",
                    "INFO Parsing command line arguments",
                    "WARN Unknown command line argument: --Verbose",
                    $"INFO Creating ServiceHost: net.pipe://localhost/PriraTor/ClientProcessId={run.ClientProcessId}/IxlevanAuthority/",
                    "INFO Creating ServiceEndpoint: Client",
                    "INFO Opening service",
                    "INFO Starting application loop",
                    "INFO Exiting application loop",
                    "INFO Closing service",
                    "INFO Application exited",
                }, run.Log.Skip(1));
                // Each file line is quoted CSV: the PID, a timestamp to the second, the level and
                // the message. The settings file name is matched loosely with .*.
                Assert.Matches("^\"PID:\\d+\",\"\\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d\",\"INFO\",\"Loading settings file '.*\\.exe\\.settings'\"$",
                    File.ReadLines(run.LogFile).First());
            }
        }

        [Fact]
        public void FileLoggingWithoutALogPathStillServesTheClient()
        {
            // Settings gives the host this JSON as its settings: file logging is on, but no log
            // path is given.
            using (var run = NewRun().Settings("{\"LogToFile\":true,\"ShowInSystemTray\":true,\"ShowMainForm\":false}"))
            {
                run.Start($"--ClientProcessId={run.ClientProcessId}");
                Assert.True(run.RunsOn());
                run.EndClient();

                Assert.Equal(0, run.ExitCode());
            }
        }

        [Theory]
        [InlineData("--ClientProcessId", 2, "Argument --ClientProcessId requires a value")]
        [InlineData("--ClientProcessId=abc", 3, "Argument --ClientProcessId value is not valid: abc")]
        [InlineData("--ClientProcessId=-5", 4, "Argument --ClientProcessId is required or invalid")]
        public void AWrongClientProcessIdEndsTheHostWithItsCode(string args, int exit_code, string message)
        {
            using (var run = NewRun().Start(args))
            {
                Assert.Equal(exit_code, run.ExitCode());
                Assert.Contains("WARN " + message, run.Log);
            }
        }

        [Fact]
        public void AnUnexpectedErrorEndsTheHostWithMinusOneAndIsLogged()
        {
            using (var run = NewRun())
            {
                // No display to make the window on.
                run.Start($"--ClientProcessId={run.ClientProcessId}", no_display: true);

                // 255 is how an exit code of −1 reads back, since only its low 8 bits are kept.
                Assert.Equal(255, run.ExitCode());
                // The exception is logged as a warning that carries " Ex: ", and the host still
                // writes its exit line last.
                Assert.Contains(run.Log, line => line.StartsWith("WARN ") && line.Contains(" Ex: "));
                Assert.Equal("INFO Application exited", run.Log.Last());
            }
        }
    }
}
