/*
 * Exercises the ContinueSetup program in two ways. First, a copy of the executable is run beside a
 * fake Packages folder, with a stub msiexec folder supplied, and the test checks the command line
 * that reaches the stub. Second, its private Main is called in-process with no package present,
 * and the test checks the exit code and the caption of the error box. Because the second test
 * shows a real message box, a background thread closes it as a user would.
 */
namespace PriraTor.Tests.Framework.ContinueSetup
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    // Shows a message box: runs with the other tests that show forms, never beside them.
    [Collection(FormsCollection.Name)]
    public class ContinueSetupTests
    {
        /// <summary>
        /// The executable is read from the test output folder and copied by the first test, so that
        /// its Packages folder sits beside the copy.
        /// </summary>
        private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContinueSetup.exe");

        [Fact]
        public void RunsMsiexecWithThePatchBesideThePackage()
        {
            var dir = TestPaths.NewFolder();
            File.Copy(Exe, Path.Combine(dir, "ContinueSetup.exe"));
            var packages = Directory.CreateDirectory(Path.Combine(dir, "Packages")).FullName;
            File.WriteAllText(Path.Combine(packages, "PriraTor.msi"), "msi");
            // With a patch file present in Packages, the install of the msi is expected to carry
            // it as a PATCH property.
            File.WriteAllText(Path.Combine(packages, "PriraTor43_Patch.msp"), "msp");

            // The last argument points at the stub msiexec folder; the assertion reads the
            // arguments that reach the stub from the captured output.
            var code = TestPaths.RunMono(Path.Combine(dir, "ContinueSetup.exe"), "", out var output,
                Path.Combine(TestPaths.Root, "stubs", "msiexec"));

            Assert.Equal(0, code);
            Assert.Contains($"msiexec \"/i\" \"{packages}/PriraTor.msi\" \"PATCH={packages}/PriraTor43_Patch.msp\"", output);
        }

        [Fact]
        public void ShowsAnErrorAndReturns1612WithoutThePackage()
        {
            // The test's own folder holds no Packages/PriraTor.msi, so Main shows its error box;
            // a watcher reads the box's caption and closes it as a user would.
            string caption = null;
            // Polls every 100 ms until a handle-created form appears. IsBackground keeps the
            // thread from holding the process open if no box ever shows.
            var watcher = new Thread(() =>
            {
                while (caption == null)
                {
                    Thread.Sleep(100);
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (box != null && box.IsHandleCreated)
                    {
                        // Invoke runs the read and the Close on the form's own UI thread, as
                        // WinForms requires. Once caption is set, the loop ends.
                        box.Invoke(new Action(() => { caption = box.Text; box.Close(); }));
                    }
                }
            }) { IsBackground = true };
            watcher.Start();

            // Main is static and non-public, so it is reached by reflection through the
            // assembly-qualified type name.
            var main = Type.GetType("ContinueSetup.Program, ContinueSetup")
                .GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // The call returns only after the watcher has closed the box, and its result is the
            // exit code.
            var code = (int)main.Invoke(null, new object[] { new string[0] });

            Assert.Equal(1612, code);
            Assert.Equal("Installation Failed", caption);
        }
    }
}
