/*
 * Builds the strings both processes must agree on: the host executable name, its command-line
 * argument and the net.pipe addresses. All are keyed by the client process id, so client and host
 * derive identical values independently.
 */
namespace PriraTor.Plugins.Authority.Library.Remoting
{
    internal static class RemotingConstants
    {
        public const string OBJECT_URI = "Client";
        public const string SERVER_PROCESS_NAME = "PriraTor.Authority.ClientHost.x64";

        public static string GetServiceAddress(int client_process_id)
        {
            return string.Format("net.pipe://localhost/PriraTor/ClientProcessId={0}/IxlevanAuthority6X/", client_process_id);
        }
        
        public static string GetEndpointAddress(int client_process_id)
        {
            return GetServiceAddress(client_process_id) + OBJECT_URI;
        }

        public static string GetCommandLineArguments(int client_process_id)
        {
            return string.Format("--ClientProcessId={0}", client_process_id);
        }
    }
}
