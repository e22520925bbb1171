/*
 * Starts files, URLs and mailto links through the shell, and finds or stops running processes by
 * name. The Run overloads and RunEmail all funnel into the first Run, which brackets the launch
 * with Status.Begin and Status.End. KillProcesses and IsProcessRunning both build on
 * GetProcessesByName.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorraTo {
    public class Process {
        public static bool Run(string Filename, string Arguments, StringList Errors) {
            bool Result = false;
            Status.Begin("Launching " + Filename + "...", true);
            try {
                // A filename of "#" launches nothing, and Run then returns false.
                if (Filename != "#") {
                    // When this option is on, the full command line is copied to the clipboard and
                    // a message box is shown before the launch.
                    if (LANREROApplication.CopyDestinationToClipboardBeforeProcessRun.Value) {
                        string S = Filename + " " + Arguments;
                        Clipboard.Clear();
                        Clipboard.SetText(S);
                        MessageBox.Show("Destination has been copied to the clipboard");
                    }
                    ProcessStartInfo PSI = new ProcessStartInfo(Filename, Arguments);
                    // Shell execution lets documents, URLs and mailto: links open in their
                    // associated application.
                    PSI.UseShellExecute = true;
                    System.Diagnostics.Process.Start(PSI);
                    Result = true;
                }
            }
            catch (Exception E) {
                // Failures are collected into Errors instead of propagating, and Run returns
                // false.
                Errors.Add(E.Message);
            }
            Status.End();
            return Result;
        }

        public static bool Run(string Filename, string Arguments) { return Run(Filename, Arguments, new StringList()); }

        public static bool Run(string Filename) { return Run(Filename, ""); }

        /// <summary>
        /// Each entry's value is the display name and its key is the address, which is how
        /// RunEmail(Name, Address) fills the dictionary. Semicolons and commas in the name would
        /// split the recipient list, so they become spaces; for example, name "Smith, Ann" with key
        /// "addr" becomes "Smith Ann&lt;addr&gt;". Entries are joined with "; " after "mailto:".
        /// </summary>
        public static void RunEmail(LANRERODictionary<string, string> Addresses) {
            StringList SL = new StringList();
            foreach (KeyValuePair<string, string> KVP in Addresses) {
                string A = KVP.Value;
                A = A.Replace(";", " ");
                A = A.Replace(",", " ");
                A = StringHelper.ReplaceAll(A.Trim(), "  ", " ");
                string N = KVP.Key.Trim();
                SL.Add(A + "<" + N + ">");
            }
            Run("mailto:" + SL.ToString("; "));
        }

        public static void RunEmail(string Name, string Address) {
            LANRERODictionary<string, string> Addresses = new LANRERODictionary<string, string>();
            Addresses.Add(Address, Name);
            RunEmail(Addresses);
        }

        public static List<System.Diagnostics.Process> GetProcessesByName(string Name) {
            // Comparison is case-insensitive through upper-casing, and ProcessName has no ".exe"
            // suffix. If enumeration throws, the matches found so far are returned.
            Name = Name.ToUpper();
            List<System.Diagnostics.Process> Result = new List<System.Diagnostics.Process>();
            try {
                System.Diagnostics.Process[] LocalByName = System.Diagnostics.Process.GetProcesses();
                foreach (System.Diagnostics.Process P in LocalByName) {
                    if (P.ProcessName.ToUpper() == Name) {
                        Result.Add(P);
                    }
                }
            }
            catch { }
            return Result;
        }

        public static bool KillProcesses(string Name) {
            List<System.Diagnostics.Process> LocalByName = GetProcessesByName(Name);
            foreach (System.Diagnostics.Process P in LocalByName) {
                try {
                    // Asks each process to close its main window and waits up to 3000 ms before
                    // forcing termination of any that are still running. A Kill that throws ends
                    // the loop with false.
                    P.CloseMainWindow();
                    P.WaitForExit(3000);
                }
                catch { }
                try {
                    if (!P.HasExited) {
                        P.Kill();
                    }
                }
                catch {
                    return false;
                }
            }
            return true;
        }

        public static bool IsProcessRunning(string Name) {
            return (GetProcessesByName(Name).Count > 0);
        }
    }
}
