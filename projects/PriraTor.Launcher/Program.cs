/*
 * Builds a 16-character unlock code from the application name and the version's revision number,
 * then passes it with the arguments to the shared startup routine, whose result becomes the
 * process exit code.
 */
using GalmeVik.Common;
using GalmeVik.StartupAndExit;
using System;
using System.Collections.Generic;
using System.Text;

namespace PriraTor.Launcher
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.STAThread]
        private static int Main(string[] args)
        {
            var isChild = false;
            var app = "PriraTor";
            var version = ApplicationInstance.Version.Revision;
            var unlockCode = GenerateUnlockCode(app, version);

            return ApplicationMain.Start(args, unlockCode, isChild);
        }

        private static string GenerateUnlockCode(string app, int build)
        {
            var codeLength = 16;
            var list = new List<byte>();

            var length = app.Length;

            for (int i = 0; i < codeLength; i++)
            {
                int appIndex = i % length;
                // Pairs characters from the front and back of the name; for "PriraTor" at i = 0,
                // 'P' (80) and 'r' (114) give (build + 80 - 16 + 114) % 255.
                int appIndexRev = ((codeLength - 1) - i) % length;

                var value = (byte)((build + app[appIndex] - (codeLength - i) + app[appIndexRev]) % 255);

                // Zero is bumped to 1, so no byte in the code is zero.
                if (value == 0)
                {
                    value = 1;
                }

                list.Add(value);
            }

            var temp = list.ToArray();

            // Each byte maps to one character under code page 1252.
            return Encoding.GetEncoding(1252).GetString(temp);
        }
    }
}
