/*
 * Client side of the out-of-process host. StartServer launches the host executable from this
 * assembly's directory unless a host started for this process id is already running. OpenChannel
 * then connects to the named-pipe endpoint built from the same id. Both the command line and the
 * address come from RemotingConstants using the current process id, so each client process pairs
 * with its own host and pipe. The expected order is StartServer, then OpenChannel, then calls
 * through ClientChannel, with DisposeChannel closing the connection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using PriraTor.PluginUtils.Common;

namespace PriraTor.Plugins.Authority.Library.Remoting
{
    public class RemotingClient
    {
        #region fields

        /// <summary>
        /// Holds the factory from the latest attempt. DisposeChannel closes only the channel, not
        /// this factory.
        /// </summary>
        private ChannelFactory<IRemoteAuthorityClient> _channelFactory;
        /// <summary>
        /// Null when no channel is open. It is kept as ICommunicationObject so Open, Close and
        /// State can be used.
        /// </summary>
        private ICommunicationObject _clientChannel;

        #endregion

        #region process/service management

        public void StartServer(PluginLogger logger)
        {
            if (!ServerProcessIsRunning(logger))
            {
                // CodeBase gives this assembly's location, so the host executable must sit beside
                // it.
                string path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                string process_path = Path.Combine(path, RemotingConstants.SERVER_PROCESS_NAME + ".exe");
                string args = GetServerCommandLineArguments();

                logger.LogInfoNormal("Launching server: \"{0}\" {1}", process_path, args);

                var startInfo = new ProcessStartInfo(process_path, args)
                {
                    UseShellExecute = true
                };

                var process = Process.Start(startInfo);

                // Waits at most 2000 ms and ignores the result. A slow start is left to
                // OpenChannel's retries.
                process.WaitForInputIdle(2000);
            }
        }

        /// <summary>
        /// For example, process id 4321 gives "--ClientProcessId=4321".
        /// </summary>
        private static string GetServerCommandLineArguments()
        {
            return RemotingConstants.GetCommandLineArguments(Process.GetCurrentProcess().Id);
        }

        private static string GetEndpointAddressUri()
        {
            return RemotingConstants.GetEndpointAddress(Process.GetCurrentProcess().Id);
        }

        /// <summary>
        /// A process counts only if it carries the host name and its command line ends with this
        /// process's argument. Hosts started for other client processes therefore do not match.
        /// </summary>
        public bool ServerProcessIsRunning(PluginLogger logger)
        {
            foreach (var p in Process.GetProcesses())
            {
                // Mono names a managed program's process mono-sgen and has no WMI: there the command line is read from
                // /proc ("" once the process has gone, as WMI then finds no row).
                if (Directory.Exists("/proc"))
                {
                    string proc_command_line;
                    // NUL separators become spaces and the trailing one is trimmed. For example,
                    // "mono-sgen\0Host.exe\0--ClientProcessId=4321\0" becomes "mono-sgen Host.exe
                    // --ClientProcessId=4321", which passes EndsWith. Only IOException is
                    // absorbed; other exceptions propagate.
                    try { proc_command_line = File.ReadAllText($"/proc/{p.Id}/cmdline").Replace('\0', ' ').TrimEnd(); }
                    catch (IOException) { proc_command_line = ""; }
                    if (proc_command_line.Contains(RemotingConstants.SERVER_PROCESS_NAME) && proc_command_line.EndsWith(GetServerCommandLineArguments(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        logger.LogInfoNormal("Service is already running");
                        return true;
                    }
                    continue;
                }
                // The name prefix narrows the search so WMI is queried only for candidate
                // processes.
                if (p.ProcessName.StartsWith(RemotingConstants.SERVER_PROCESS_NAME))
                {
                    using (var query = new ManagementObjectSearcher(String.Format("select CommandLine from Win32_Process where ProcessId={0}", p.Id)))
                    {
                        using (var info = query.Get())
                        {
                            foreach (ManagementObject management_object in info)
                            {
                                // A null CommandLine becomes "", which never matches.
                                var command_line = (string)management_object["CommandLine"] ?? "";
                                if (command_line.EndsWith(GetServerCommandLineArguments(), StringComparison.InvariantCultureIgnoreCase))
                                {
                                    logger.LogInfoNormal("Service is already running");
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Also reached when no process is running at all.
            return false;
        }

        #endregion

        #region channel management

        /// <summary>
        /// Each attempt discards any earlier channel, then builds a new binding, factory and
        /// channel. A failure sleeps 500 ms before the next attempt. For example, max_retries 3
        /// with no host listening makes three attempts with 1.5 s of sleeps. A value of 0 or less
        /// makes no attempt and returns false.
        /// </summary>
        public bool OpenChannel(int max_retries, PluginLogger logger)
        {
            // establish a connection
            bool success = false;
            for (int x = 0; x < max_retries && !success; x++)
            {
                DisposeChannel();

                try
                {
                    var binding = new NetNamedPipeBinding();
                    var address = new EndpointAddress(GetEndpointAddressUri());

                    logger.LogInfoDetail("Setting OpenTimeout = 10:00");
                    // All four timeouts are ten minutes, so a single Open attempt can wait that
                    // long.
                    binding.OpenTimeout = TimeSpan.FromMinutes(10);

                    logger.LogInfoDetail("Setting SendTimeout = 10:00");
                    binding.SendTimeout = TimeSpan.FromMinutes(10);

                    logger.LogInfoDetail("Setting ReceiveTimeout = 10:00");
                    binding.ReceiveTimeout = TimeSpan.FromMinutes(10);

                    logger.LogInfoDetail("Setting CloseTimeout = 10:00");
                    binding.CloseTimeout = TimeSpan.FromMinutes(10);

                    logger.LogInfoDetail("Creating channel using net named pipe binding");

                    _channelFactory = new ChannelFactory<IRemoteAuthorityClient>(binding);

                    _clientChannel = _channelFactory.CreateChannel(address) as ICommunicationObject;

                    logger.LogInfoDetail("Opening client channel: Endpoint={0}", GetEndpointAddressUri());

                    // Open fails while the host is not yet listening. The catch logs the failure,
                    // and the loop tries again.
                    _clientChannel.Open();

                    success = true;
                }
                catch (Exception ex)
                {
                    logger.LogInfoNormal("Create channel failed, attempt #" + (x + 1));
                    logger.LogInfoDetail("{0}.{1} Ex: {2}", ex.Source, ex.TargetSite, ex.Message);
                    Thread.Sleep(500);
                }
            }

            if (!success)
            {
                // After the last failed attempt, any partly created channel is closed.
                DisposeChannel();
            }

            return success;
        }

        /// <summary>
        /// Null when no channel is open.
        /// </summary>
        public IRemoteAuthorityClient ClientChannel { get { return (IRemoteAuthorityClient)_clientChannel; } }

        /// <summary>
        /// Errors from Close are swallowed. If Close throws, _clientChannel keeps its old
        /// reference, because the assignment to null is skipped.
        /// </summary>
        public void DisposeChannel()
        {
            try
            {
                if (_clientChannel != null)
                {
                    _clientChannel.Close();
                    _clientChannel = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only in the Opened state. Closed, Closing and Faulted are logged as
        /// warnings. Created and Opening return false without logging, as does a null channel.
        /// </summary>
        public bool IsChannelOpen(PluginLogger logger)
        {
            bool open = false;

            if (_clientChannel != null)
            {
                open = (_clientChannel.State == CommunicationState.Opened);

                switch (_clientChannel.State)
                {
                    case CommunicationState.Closed:
                        logger.LogWarnNormal("Channel is closed");
                        break;
                    case CommunicationState.Closing:
                        logger.LogWarnNormal("Channel is closing");
                        break;
                    case CommunicationState.Faulted:
                        logger.LogWarnNormal("Channel is faulted");
                        break;
                }
            }

            return open;
        }
        #endregion

    }
}
