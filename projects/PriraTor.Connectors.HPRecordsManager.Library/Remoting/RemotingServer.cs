using System;
using System.ServiceModel;

namespace PriraTor.Connectors.HPRecordsManager.Library.Remoting
{
    /// <summary>
    /// Serves one RecordsManagerClient to one client process over a named pipe whose address holds that process's
    /// id. LogMessage must be set before Start or Stop.
    /// </summary>
    public class RemotingServer
    {
        private ServiceHost _serviceHost;

        public Action<string> LogMessage { get; set; }

        public void Start(int client_process_id)
        {
            var address = new Uri(RemotingConstants.GetServiceAddress(client_process_id));
            LogMessage($"Creating ServiceHost: {address}");
            _serviceHost = new ServiceHost(new RecordsManagerClient(), address);
            // The client keeps its connection across calls, so every call reaches the one instance.
            _serviceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
            LogMessage($"Creating ServiceEndpoint: {RemotingConstants.OBJECT_URI}");
            _serviceHost.AddServiceEndpoint(typeof(IRecordsManagerClient), new NetNamedPipeBinding(), RemotingConstants.OBJECT_URI);
            LogMessage("Opening service");
            _serviceHost.Open();
            foreach (var endpoint in _serviceHost.Description.Endpoints)
            {
                LogMessage($"Listening: {endpoint.ListenUri}");
            }
        }

        public void Stop()
        {
            LogMessage("Closing service");
            _serviceHost.Close();
        }
    }
}
