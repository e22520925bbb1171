/*
 * Starts the built launcher with dotnet from a temporary copy of its output folder, after a step
 * for each test adds integrations or files. It then checks the console log, the exit code and the
 * Integrations.json catalogue the launcher leaves. Run closes standard input at once, which the
 * tests use as the signal to end. Build outputs are found from the solution root located by
 * Checkout, so the projects must be built in Debug before these tests run.
 */
namespace PriraTor.Tests.Launcher
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using GalmeVik.StartupAndExit;
    using PriraTor.Integrations;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The desktop program run as a user runs it ("dotnet PriraTor.Launcher.dll"), from a copy of its output folder with
    /// the integrations the test puts beside it, until its standard input ends.
    /// </summary>
    public class LauncherTests
    {
        [Fact]
        public void Launcher_FindsAConnectorAndAPluginThroughTheHosts_TheLicenceChecksRefuseThem_AndItEndsAtEndOfInput()
        {
            // Copies the connector's and the plugin's net48 builds into the Connectors and Plugins
            // folders of the copy.
            var (exit_code, output, launcher) = Run(folder =>
            {
                Copy(Path.Combine(Checkout(), "projects/PriraTor.Connectors.Dropbox/bin/Debug/net48"), Path.Combine(folder, "Connectors/PriraTor.Connectors.Dropbox"));
                Copy(Path.Combine(Checkout(), "projects/ArchiverPlugin/bin/Debug/net48"), Path.Combine(folder, "Plugins/ArchiverPlugin"));
            }, out var catalogue);

            // Found: the catalogue it saved holds the connector and the plugin, whose manifests the hosts made.
            Assert.Contains(output, line => line.Contains("-> Generating manifest of connector assembly"));
            // Single fails if the catalogue holds other than exactly one connector assembly with
            // one client connector, or other than one plugin assembly.
            Assert.Equal("Dropbox", catalogue.ConnectorAssemblies.Single().ClientConnectors.Single().Id);
            Assert.Equal("ArchiverPlugin", catalogue.PluginAssemblies.Single().Plugin.Id);
            // No licence is installed: the licence checks fail on it, each manager logs that and keeps nothing.
            Assert.Contains(output, line => line.StartsWith("fail:") && line.Contains("IntegrationLicenseUtil.IsLicensedToRunOutput") && line.Contains("ConnectorsManager.LoadFromCatalogue"));
            Assert.Contains(output, line => line.StartsWith("fail:") && line.Contains("IntegrationLicenseUtil.IsLicensedToRunOutput") && line.Contains("PluginsManager.LoadFromCatalogue"));
            Assert.DoesNotContain(output, line => line.Contains("Added "));
            Assert.Equal(0, exit_code);
            // /proc cmdline files separate arguments with NUL bytes, so this text matches a
            // process started with --parent-process-id set to the launcher's id.
            var parent = "--parent-process-id\0" + launcher + "\0";
            // Waits up to 10 seconds for every such child process to end, so a host still running
            // after the launcher exits fails the test; the check needs Linux's /proc.
            Assert.True(SpinWait.SpinUntil(() => !Directory.GetDirectories("/proc").Any(pid => File.Exists(pid + "/cmdline") && File.ReadAllText(pid + "/cmdline").Contains(parent)), 10000));
        }

        [Fact]
        public void InvalidCatalogue_EndsWithTheRuntimesError()
        {
            // A truncated JSON catalogue is written before start; the launcher's log must show the
            // deserialization error from CatalogueFile.Load.
            var (exit_code, output, _) = Run(folder => File.WriteAllText(Path.Combine(folder, "Integrations.json"), "{ \"Assemblies\": [ "), out _);

            Assert.Contains(output, line => line.StartsWith("fail:") && line.Contains("JsonSerializationException") && line.Contains("CatalogueFile.Load"));
            // Exit code 1 here, against 0 when the first test ends normally at end of input.
            Assert.Equal(1, exit_code);
        }

        [Fact]
        public void Start_WithAnotherUnlockCode_IsRefused()
        {
            // Called in process with an unlock code that does not match, Start returns 2.
            Assert.Equal(2, ApplicationMain.Start(Array.Empty<string>(), "not-the-code", false));
        }

        /// <summary>Copies the launcher's output, lets the test fill it, runs it with its input closed, and reads the catalogue it left.</summary>
        private static (int, string[], int) Run(Action<string> prepare, out CatalogueFile catalogue)
        {
            // Each run gets a unique folder, which the finally block deletes even if the launch or
            // the catalogue load throws.
            var folder = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
            try
            {
                Copy(Path.Combine(Checkout(), "projects/PriraTor.Launcher/bin/Debug/net10.0"), folder);
                prepare(folder);
                // Input is redirected so it can be closed, and output so the log lines can be
                // read.
                var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(folder, "PriraTor.Launcher.dll")}\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
                using var launcher = Process.Start(start);
                launcher.StandardInput.Close();
                // Output is read to the end before WaitForExit so the process cannot block on a
                // full pipe; lines are split on \n only, so a trailing \r may remain.
                var output = launcher.StandardOutput.ReadToEnd().Split('\n');
                launcher.WaitForExit();
                // Read with its own logger after the process has exited, so it holds what the
                // launcher saved.
                catalogue = new CatalogueFile(Path.Combine(folder, "Integrations.json"), false, new ListLogger());
                catalogue.Load();
                // The Id is returned for the child-process check and can still be read because the
                // Process object is not disposed yet.
                return (launcher.ExitCode, output, launcher.Id);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static void Copy(string from, string to)
        {
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the source folder; File.Copy without
                // overwrite throws if the target already exists.
                var target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        /// <summary>
        /// CallerFilePath supplies this source file's build-time path; walking up to the folder
        /// that holds PriraTor.sln gives the checkout root, and Parent becomes null and the loop
        /// throws if no folder above has it.
        /// </summary>
        private static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }
    }
}
