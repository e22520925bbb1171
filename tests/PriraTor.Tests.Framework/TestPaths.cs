/*
 * Locates the checkout root by walking up from the test binaries, hands out fresh temp folders,
 * and runs a program under mono while capturing its output.
 */
namespace PriraTor.Tests.Framework
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>Where the tests find the checkout, and how they run a program of it.</summary>
    internal static class TestPaths
    {
        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Each step goes one directory up until one holds PriraTor.sln, so Root works from
                // any output depth.
                while (!File.Exists(Path.Combine(dir.FullName, "PriraTor.sln")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        public static string NewFolder()
        {
            // A GUID in N format gives each call its own folder under priratortests in the temp
            // directory.
            var path = Path.Combine(Path.GetTempPath(), "priratortests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Runs a .NET Framework program under Mono and returns its exit code and standard output.</summary>
        public static int RunMono(string exe, string args, out string output, string extraPath = null)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            if (extraPath != null)
            {
                // Prepended, so its entries are searched before the inherited PATH.
                info.EnvironmentVariables["PATH"] = extraPath + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            }
            using (var process = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full output pipe cannot stall the
                // child while the test waits on it.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
