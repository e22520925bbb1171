namespace ContinueSetup {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    internal class Program {
        private static int Main(string[] args) {
            // Get executable path from executing assembly codebase path,
            // and combine to form 'Packages' directory path.
            string directory = Path.Combine(
                Regex.Replace(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase),
                    "^file:[\\\\/]+", string.Empty, RegexOptions.IgnoreCase),
                "Packages");

            // Ensure a backslash follows the drive letter.
            directory = Regex.Replace(
                directory, "^(.:)([^\\\\])", "$1\\$2");

            // Qualify UNC path with double-slash for Windows API.
            if (string.IsNullOrEmpty(Path.GetPathRoot(directory))) {
                // A network share loses its leading slashes when the file: prefix is stripped, so
                // it has no path root; the two backslashes restore the UNC form. A Unix path loses
                // its one leading slash the same way, and gets it back.
                directory = (Path.DirectorySeparatorChar == '\\' ? "\\\\" : "/") + directory;
            }

            string msiPath = Path.Combine(directory, "PriraTor.msi");
            string mspPath = Path.Combine(directory, "PriraTor43_Patch.msp");
            // Quoting keeps paths that contain spaces as a single argument.
            string msiexec_args = String.Format("/i \"{0}\"", msiPath);
            if (File.Exists(mspPath)) {
                // The patch is applied only when its file is present, through the PATCH property
                // during the same install.
                msiexec_args += String.Format(" PATCH=\"{0}\"", mspPath);
            }

            if (File.Exists(msiPath)) {
                return InstallAndPatchPriraTor(msiexec_args);
            } else {
                MessageBox.Show(
                    String.Format(
                        "The required installation package '{0}' does not exist.", msiPath),
                    "Installation Failed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // 1612 is the Windows Installer code for an unavailable installation source, so
                // callers see the same kind of failure msiexec itself would report.
                return 1612;
            }
        }

        /// <summary>
        /// Blocks until msiexec exits and returns its exit code unchanged.
        /// </summary>
        internal static int InstallAndPatchPriraTor(string msiexec_arguments) {
            Process process = new Process() {
                StartInfo = {
                            FileName = "msiexec",
                            Arguments = msiexec_arguments,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        }
                    };
                    process.Start();
                    process.WaitForExit();
                    return process.ExitCode;
        }
    }
}
