using Grpc.Core;
using PriraTor.ConnectorHost.Shared.ApplicationServices;
using PriraTor.Connectors.Manifest;
using ProtoBuf.Grpc.Client;

namespace PriraTor.ConnectorHost;

/// <summary>
/// Started by the integration runtime: --assembly "path" --application-port N --parent-process-id N --ready-event
/// "name" --port-map "name". Serves the connector assembly until the runtime ends or kills it.
/// </summary>
internal static class Program
{
    private static void Main(string[] args)
    {
        var arguments = HostProcess.ReadArguments(args);
        var application = new Channel("localhost:" + arguments["--application-port"], ChannelCredentials.Insecure).CreateCallInvoker();
        var logger = new GrpcLogger(application.CreateGrpcService<ILoggerService>());
        var assembly = new ConnectorAssembly(new AssemblyLoader(), arguments["--assembly"], logger);
        HostProcess.Serve(new ConnectorHostServices(assembly, new ApplicationCallbacks(application), logger), arguments);
    }
}
