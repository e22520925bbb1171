/*
 * Builds the named-pipe addresses and the command-line argument that tie a service host to one
 * client process. The client's process id is embedded in the service address, the endpoint address
 * appends OBJECT_URI to it, and the same id is passed on the host's command line.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library.Remoting
{
    public static class RemotingConstants
    {
        public const string OBJECT_URI = "Client";
        public const string SERVER_PROCESS_NAME = "PriraTor Connector Service Host";

        public static string GetServiceAddress(int client_process_id)
        {
            return string.Format(@"net.pipe://localhost/PriraTor/ClientProcessId={0}/HPRecordsManager/", client_process_id);
        }

        public static string GetEndpointAddress(int client_process_id)
        {
            return GetServiceAddress(client_process_id) + OBJECT_URI;
        }

        public static string GetCommandLineArguments(int client_process_id)
        {
            return string.Format(@"--ClientProcessId={0}", client_process_id);
        }
    }
}
