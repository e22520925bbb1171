// Stands in for protobuf-net.Grpc.Native's ServerServiceDefinitionCollectionExtensions (the package is not served).
using System.IO;
using Grpc.Core;
using ProtoBuf.Grpc.Configuration;

namespace ProtoBuf.Grpc.Server
{
    /// <summary>Registers code-first services (interfaces marked [Service]) on a Grpc.Core server.</summary>
    public static class ServerServiceDefinitionCollectionExtensions
    {
        /// <summary>Binds every service contract the object implements; returns the number of methods bound.</summary>
        public static int AddCodeFirst(this global::Grpc.Core.Server.ServiceDefinitionCollection services, object service, BinderConfiguration binder_configuration = null, TextWriter log = null)
        {
            var builder = ServerServiceDefinition.CreateBuilder();
            var count = new NativeServerBinder(log).Bind(builder, service.GetType(), binder_configuration, service);
            services.Add(builder.Build());
            return count;
        }

        private sealed class NativeServerBinder : ServerBinder
        {
            private readonly TextWriter _log;

            public NativeServerBinder(TextWriter log)
            {
                _log = log;
            }

            protected override bool TryBind<TService, TRequest, TResponse>(ServiceBindContext bind_context, Method<TRequest, TResponse> method, MethodStub<TService> stub)
            {
                var builder = (ServerServiceDefinition.Builder)bind_context.State;
                switch (method.Type)
                {
                    case MethodType.Unary:
                        builder.AddMethod(method, stub.CreateDelegate<UnaryServerMethod<TRequest, TResponse>>());
                        break;
                    case MethodType.ClientStreaming:
                        builder.AddMethod(method, stub.CreateDelegate<ClientStreamingServerMethod<TRequest, TResponse>>());
                        break;
                    case MethodType.ServerStreaming:
                        builder.AddMethod(method, stub.CreateDelegate<ServerStreamingServerMethod<TRequest, TResponse>>());
                        break;
                    case MethodType.DuplexStreaming:
                        builder.AddMethod(method, stub.CreateDelegate<DuplexStreamingServerMethod<TRequest, TResponse>>());
                        break;
                    default:
                        return false;
                }
                _log?.WriteLine($"Bound {method.FullName}");
                return true;
            }
        }
    }
}
