using Grpc.Core;
using PriraTor.ConnectorHost;

namespace PriraTor.PluginHost;

/// <summary>
/// Started by the integration runtime: --assembly "path" --application-port N --parent-process-id N --ready-event
/// "name" --port-map "name". Serves the plugin until the runtime ends or kills it.
/// </summary>
internal static class Program
{
    private static void Main(string[] args)
    {
        var arguments = HostProcess.ReadArguments(args);
        var application = new Channel("localhost:" + arguments["--application-port"], ChannelCredentials.Insecure).CreateCallInvoker();
        HostProcess.Serve(new PluginHostServices(arguments["--assembly"], new HostSettings(application)), arguments);
    }
}
