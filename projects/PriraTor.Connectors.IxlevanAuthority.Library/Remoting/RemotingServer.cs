using System;
using System.ServiceModel;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.IxlevanAuthority.Library.Remoting
{
    /// <summary>
    /// Serves the Authority client to one client process over a named pipe whose address holds that process's
    /// id. LogMessage must be set before Start or Stop.
    /// </summary>
    public class RemotingServer
    {
        private const string ENDPOINT = "Client";

        private ServiceHost _serviceHost;

        public delegate void LogMessageEvent(LogLevel severity, string message, params object[] args);

        public LogMessageEvent LogMessage { get; set; }

        public void Start(int client_process_id)
        {
            var address = new Uri($"net.pipe://localhost/PriraTor/ClientProcessId={client_process_id}/IxlevanAuthority/");
            LogMessage(LogLevel.Trace, "Creating ServiceHost: {0}", address);
            _serviceHost = new ServiceHost(new RemoteAuthorityClient(), address);
            LogMessage(LogLevel.Trace, "Creating ServiceEndpoint: {0}", ENDPOINT);
            _serviceHost.AddServiceEndpoint(typeof(IRemoteAuthorityClient), new NetNamedPipeBinding(), ENDPOINT);
            LogMessage(LogLevel.Trace, "Opening service");
            _serviceHost.Open();
        }

        public void Stop()
        {
            LogMessage(LogLevel.Trace, "Closing service");
            _serviceHost.Close();
        }
    }
}
