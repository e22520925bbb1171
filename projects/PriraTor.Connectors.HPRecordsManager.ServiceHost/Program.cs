/*
 * Runs a host process that lives only as long as the client process it serves. Main reads the
 * client's id from the arguments, starts a RemotingServer for that id, polls every two seconds
 * until the client is gone, then stops the server. Argument errors return their exit code before
 * any server is created. Log writes every line, and it is also handed to the server as its
 * LogMessage callback.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using PriraTor.Connectors.HPRecordsManager.Library.Remoting;

namespace PriraTor.Connectors.HPRecordsManager.ServiceHost
{
    /// <summary>
    /// Started by the connector with RemotingConstants.GetCommandLineArguments; writes its log to standard output.
    /// Exit codes: 0 after the client process ends, 2 no --ClientProcessId value, 3 a value that is no integer,
    /// 4 no positive id, -1 any other failure.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            try
            {
                if (!ParseCommandLineArgs(args, out var client_process_id, out var exit_code))
                {
                    return exit_code;
                }
                var remoting = new RemotingServer { LogMessage = Log };
                remoting.Start(client_process_id);
                Log("Waiting for client process " + client_process_id);
                while (ClientProcessIsRunning(client_process_id))
                {
                    Thread.Sleep(2000);
                }
                Log("Client process ended");
                remoting.Stop();
                return 0;
            }
            catch (Exception ex)
            {
                Log($"{ex.GetType().Name}: {ex.Message}");
                return -1;
            }
        }

        private static bool ParseCommandLineArgs(string[] args, out int client_process_id, out int exit_code)
        {
            client_process_id = 0;
            exit_code = 0;
            // Each argument is split at every '=', so '--ClientProcessId=42' gives
            // ["--ClientProcessId", "42"] and anything after a second '=' is ignored; a repeated
            // argument overwrites the earlier value.
            foreach (var kvp in args.Select(a => a.Split('=')))
            {
                // The name is compared case-insensitively, and unknown arguments are only logged
                // and skipped, not treated as errors.
                if (kvp[0].ToLowerInvariant() != "--clientprocessid")
                {
                    Log("Unknown command line argument: " + kvp[0]);
                }
                else if (kvp.Length == 1)
                {
                    Log("Argument --ClientProcessId requires a value");
                    exit_code = 2;
                    return false;
                }
                else if (!int.TryParse(kvp[1], out client_process_id))
                {
                    Log("Argument --ClientProcessId value is not valid: " + kvp[1]);
                    exit_code = 3;
                    return false;
                }
            }
            // Reached with 0 when the argument never appeared, so a missing argument and an id of
            // 0 or below both give exit code 4.
            if (client_process_id <= 0)
            {
                Log("Argument --ClientProcessId is required or invalid");
                exit_code = 4;
                return false;
            }
            return true;
        }

        private static bool ClientProcessIsRunning(int client_process_id)
        {
            try
            {
                // GetProcessById throws ArgumentException once no process has that id, which
                // counts as ended.
                return !Process.GetProcessById(client_process_id).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static void Log(string message)
        {
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}");
        }
    }
}
