/*
 * Starts the runtime's gRPC server with a logger service and calls it through a code-first client,
 * as a host process would. The client is a protobuf-net.Grpc proxy over an insecure local channel,
 * using the port the server chose on Start. The test checks that the message reaches the
 * application's log with a client prefix.
 */
namespace PriraTor.Tests.Integrations
{
    using System.Linq;
    using Grpc.Core;
    using PriraTor.ConnectorHost.Shared.ApplicationServices;
    using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
    using PriraTor.Integrations.Connectors.ApplicationServices;
    using PriraTor.Integrations.Grpc;
    using ProtoBuf.Grpc.Client;
    using Xunit;

    /// <summary>The runtime's gRPC server serves the application services code-first, as the host processes call them.</summary>
    public class GrpcServerTests
    {
        [Fact]
        public async System.Threading.Tasks.Task LoggerService_WritesAHostsMessagesToTheApplicationsLog()
        {
            var logger = new ListLogger();
            // Port is read only after Start, so Start must run first.
            var server = new GrpcServer(new LoggerService(logger));
            server.Start();
            var channel = new Channel($"localhost:{server.Port}", ChannelCredentials.Insecure);
            try
            {
                var service = channel.CreateCallInvoker().CreateGrpcService<ILoggerService>();

                await service.LogMessage(new LogMessageRequest { LogLevel = LogLevel.Warning, Message = "connector says hello" });

                // The logged text begins with gRPC Client and a numeric port, then the host's
                // message.
                Assert.Matches(@"^gRPC Client :\d+ -> connector says hello$", logger.Messages.Single());
            }
            finally
            {
                // The channel is shut down before the server stops, and the test then waits for
                // the server's shutdown to finish.
                await channel.ShutdownAsync();
                server.Stop();
                await server.WaitForShutdown();
            }
        }
    }
}
