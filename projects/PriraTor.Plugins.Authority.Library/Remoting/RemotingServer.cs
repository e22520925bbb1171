/*
 * Host side of the pipe. Start wraps one WcfAuthorityClient instance in a ServiceHost at the base
 * address for the given client process id. It then adds an IRemoteAuthorityClient endpoint over a
 * named-pipe binding at the relative address OBJECT_URI and opens the host. Stop closes it.
 * LogMessage must be set before Start or Stop, because both invoke it directly.
 */
using System;
using System.ServiceModel;
using PriraTor.Interfaces;

namespace PriraTor.Plugins.Authority.Library.Remoting
{
    public class RemotingServer
    {
        #region fields

        ServiceHost _serverHost;

        #endregion

        #region log callback

        public delegate void LogMessageEvent(string message, PluginDebugLevel severity);

        /// <summary>
        /// Invoked without a null check, so it must be assigned before Start.
        /// </summary>
        public LogMessageEvent LogMessage { get; set; }

        #endregion

        #region public methods

        public void Start(int client_process_id)
        {
            var client_server_uri = new Uri(RemotingConstants.GetServiceAddress(client_process_id));

            LogMessage(string.Format("Creating ServiceHost: {0}", client_server_uri),
                PluginDebugLevel.Normal);

            // Create an instance of ServiceHost that hosts an instance of 
            // the WcfAuthorityClient class and listens at the net.pipe address
            _serverHost = new ServiceHost(new WcfAuthorityClient(),
                                    client_server_uri);

            // The relative address OBJECT_URI, joined to the base, gives the full address that
            // RemotingClient connects to.
            LogMessage(string.Format("Creating ServiceEndpoint: {0}", RemotingConstants.OBJECT_URI),
                PluginDebugLevel.Normal);

            // Add an endpoint 
            _serverHost.AddServiceEndpoint(typeof(IRemoteAuthorityClient), 
                new NetNamedPipeBinding(),
                RemotingConstants.OBJECT_URI);

            LogMessage("Opening service", PluginDebugLevel.Normal);

            // Once open, the host listens until Stop is called.
            _serverHost.Open();
        }

        public void Stop()
        {
            LogMessage("Closing service", PluginDebugLevel.Normal);
            // Requires a prior Start; otherwise _serverHost is null.
            _serverHost.Close();
        }

        #endregion
    }
}
