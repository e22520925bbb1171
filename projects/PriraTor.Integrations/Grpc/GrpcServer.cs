/*
 * Hosts code-first gRPC services on a loopback port picked at bind time, plus two call helpers.
 * GrpcServer registers each passed service object in its constructor. Port stays 0 until Start
 * copies the bound port from the single configured port, so read it only after Start. Stop begins
 * shutdown without awaiting it, and WaitForShutdown awaits its completion. NonBlockingCallInvoker
 * forwards every call to a wrapped invoker and changes only the blocking unary call.
 */
using System.Linq;
using System.Threading.Tasks;

using Grpc.Core;

using ProtoBuf.Grpc.Configuration;
using ProtoBuf.Grpc.Server;


namespace PriraTor.Integrations.Grpc
{
    public sealed class GrpcServer
    {
        private readonly global::Grpc.Core.Server _server;

        public GrpcServer(params object[] services)
        {
            _server = new global::Grpc.Core.Server
            {
                // Port 0 lets the OS choose a free port.
                Ports = { new ServerPort("localhost", 0, ServerCredentials.Insecure) }
            };

            // Add GrpcServices
            foreach (var service in services)
                _server.Services.AddCodeFirst(service);
        }

        /// <summary>
        /// Open port for GrpcService
        /// </summary>
        /// <returns>Port for GrpcService</returns>
        public int Port { get; private set; }

        public void Start()
        {
            _server.Start();

            Port = _server.Ports.First().BoundPort;
        }

        public void Stop()
        {
            // The shutdown task is discarded; callers that need to know when shutdown finishes use
            // WaitForShutdown.
            _ = _server.ShutdownAsync().ConfigureAwait(false);
        }

        public async Task WaitForShutdown()
        {
            await _server.ShutdownTask.ConfigureAwait(false);
        }
    }

    class NonBlockingCallInvoker(CallInvoker call_invoker) : CallInvoker
    {
        private readonly CallInvoker _callInvoker = call_invoker;

        public override AsyncClientStreamingCall<TRequest, TResponse> AsyncClientStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host,
            CallOptions options)
        {
            return _callInvoker.AsyncClientStreamingCall<TRequest, TResponse>(method, host, options);
        }

        public override AsyncDuplexStreamingCall<TRequest, TResponse> AsyncDuplexStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host,
            CallOptions options)
        {
            return _callInvoker.AsyncDuplexStreamingCall<TRequest, TResponse>(method, host, options);
        }

        public override AsyncServerStreamingCall<TResponse> AsyncServerStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host,
            CallOptions options, TRequest request)
        {
            return _callInvoker.AsyncServerStreamingCall<TRequest, TResponse>(method, host, options, request);
        }

        public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host,
            CallOptions options, TRequest request)
        {
            return _callInvoker.AsyncUnaryCall<TRequest, TResponse>(method, host, options, request);
        }

        public override TResponse BlockingUnaryCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options,
            TRequest request)
        {
            // The inner call runs on a thread-pool thread while this thread waits; GetResult
            // rethrows its exception unwrapped rather than as an AggregateException.
            return Task.Run(() => _callInvoker.BlockingUnaryCall(method, host, options, request)).GetAwaiter().GetResult();
        }
    }

    internal static class ServerCallContextExtensions
    {
        public static string GetRemotePort(this ServerCallContext context)
        {
            var pos = context.Peer.LastIndexOf(":") + 1;
            return context.Peer[pos..];
        }
    }
}
