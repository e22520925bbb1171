namespace PriraTor.Tests.Framework.Authority
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// A client host program started as its client starts it, from a copy of its build output (the DLLs in
    /// dll_folder, relative to the exe's folder), for a client process made here; its settings log to a file.
    /// </summary>
    internal sealed class ClientHostRun : IDisposable
    {
        private readonly Process _client = Process.Start(new ProcessStartInfo("sleep", "600") { UseShellExecute = false });
        private readonly string _exe;
        private Process _host;

        public ClientHostRun(string project, string dll_folder = ".")
        {
            var exe_folder = Directory.CreateDirectory(Path.Combine(TestPaths.NewFolder(), "bin", "x64")).FullName;
            var output = Path.Combine(TestPaths.Root, "projects", project, AuthDrix.OutputPath);
            foreach (var file in Directory.GetFiles(output).Where(f => !f.EndsWith(".settings")))
            {
                File.Copy(file, Path.Combine(file.EndsWith(".dll") ? Path.Combine(exe_folder, dll_folder) : exe_folder, Path.GetFileName(file)));
            }
            _exe = Path.Combine(exe_folder, project + ".exe");
            LogFile = Path.Combine(exe_folder, "host.csv");
            File.WriteAllText(_exe + ".settings", "{\"LogToFile\":true,\"LogFilePath\":\"%CLIENT_HOST_LOG%\",\"ShowInSystemTray\":true,\"ShowMainForm\":false}");
        }

        public string LogFile { get; }

        /// <summary>Writes these settings (JSON) in place of the file-logging ones.</summary>
        public ClientHostRun Settings(string json)
        {
            File.WriteAllText(_exe + ".settings", json);
            return this;
        }

        public int ClientProcessId => _client.Id;

        /// <summary>The log's lines as "SEVERITY text" (its CSV columns: "PID:n","date","SEVERITY","text").</summary>
        public string[] Log => File.Exists(LogFile)
            ? File.ReadAllLines(LogFile).Select(l => l.Split(new[] { "\",\"" }, 4, StringSplitOptions.None)).Select(c => c[2] + " " + c[3].TrimEnd('"')).ToArray()
            : new string[0];

        /// <summary>Starts the host with these arguments, on the display of the tests or, with no_display, on none.</summary>
        public ClientHostRun Start(string args, bool no_display = false)
        {
            var info = new ProcessStartInfo("mono", $"\"{_exe}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["CLIENT_HOST_LOG"] = LogFile;
            info.EnvironmentVariables["MONO_PATH"] = AuthDrix.Folder;
            if (no_display)
            {
                info.EnvironmentVariables.Remove("DISPLAY");
            }
            _host = Process.Start(info);
            _host.BeginOutputReadLine();
            return this;
        }

        /// <summary>Waits (at most a minute) for the log line "INFO text".</summary>
        public bool Logged(string text)
        {
            for (var i = 0; i < 600 && !Log.Contains("INFO " + text); i++)
            {
                Thread.Sleep(100);
            }
            return Log.Contains("INFO " + text);
        }

        /// <summary>True when the host still runs 3 seconds on (past its 2-second check of the client).</summary>
        public bool RunsOn() => !_host.WaitForExit(3000);

        public void EndClient()
        {
            _client.Kill();
            _client.WaitForExit();
        }

        /// <summary>The host's exit code (-1 reads 255 here); null while it still runs after 20 seconds.</summary>
        public int? ExitCode()
        {
            return _host.WaitForExit(20000) ? _host.ExitCode : (int?)null;
        }

        public void Dispose()
        {
            if (!_client.HasExited) _client.Kill();
            if (_host != null && !_host.HasExited) _host.Kill();
        }
    }
}
