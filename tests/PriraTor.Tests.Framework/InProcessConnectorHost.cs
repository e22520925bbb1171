namespace PriraTor.Tests.Framework
{
    using System;
    using Grpc.Core;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost;
    using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
    using PriraTor.Connectors.Manifest;
    using Contracts = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

    /// <summary>The ConnectorHost's services in the test's process, as the host makes them for a connector's assembly.</summary>
    internal static class InProcessConnectorHost
    {
        /// <summary>
        /// The connector is loaded from its assembly's file location through ConnectorAssembly and
        /// AssemblyLoader. Calls to the application go through ApplicationCallbacks to
        /// PlainApplication.
        /// </summary>
        public static ConnectorHostServices Create(Type connector) => new ConnectorHostServices(
            new ConnectorAssembly(new AssemblyLoader(), connector.Assembly.Location, NullLogger.Instance), new ApplicationCallbacks(new PlainApplication()), NullLogger.Instance);

        public static Contracts.ConnectorSettingValue Setting(string id, string value) => new Contracts.ConnectorSettingValue { Id = id, Value = value };

        /// <summary>The application's side of the host: placeholders stay as written, nothing else is answered.</summary>
        private sealed class PlainApplication : CallInvoker
        {
            /// <summary>
            /// A ReplacePlaceholdersRequest gets its own InputText back, cast to
            /// Result&lt;string&gt; and then passed through object, because a generic TResponse
            /// cannot be cast to directly. For example, "Invoice {Number}" comes back unchanged.
            /// Any other blocking call throws NotSupportedException.
            /// </summary>
            public override TResponse BlockingUnaryCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options, TRequest request) =>
                request is ReplacePlaceholdersRequest placeholders ? (TResponse)(object)(Result<string>)placeholders.InputText : throw new NotSupportedException();
            /// <summary>
            /// All asynchronous and streaming calls throw, so a connector path that needs them
            /// fails at once instead of waiting.
            /// </summary>
            public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options, TRequest request) => throw new NotSupportedException();
            public override AsyncServerStreamingCall<TResponse> AsyncServerStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options, TRequest request) => throw new NotSupportedException();
            public override AsyncClientStreamingCall<TRequest, TResponse> AsyncClientStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options) => throw new NotSupportedException();
            public override AsyncDuplexStreamingCall<TRequest, TResponse> AsyncDuplexStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options) => throw new NotSupportedException();
        }
    }
}
