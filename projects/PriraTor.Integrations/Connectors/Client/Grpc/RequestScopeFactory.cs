/*
 * Builds a RequestScope for each host request by copying the caller's IContext into a new
 * RequestContext with a fresh id, wrapping both in a scope and registering it in the shared store.
 * The caller owns the returned scope and must dispose it to unregister it.
 */
using System;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.ConnectorHost.Shared;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

namespace PriraTor.Integrations.Connectors.Client.Grpc
{
    internal sealed class RequestScopeFactory
    {
        private readonly RequestScopeStore _store;
        private readonly ILogger _logger;

        public RequestScopeFactory(RequestScopeStore store, ILogger logger)
        {
            _store = store;
            _logger = logger;
        }

        public RequestScope Create(IContext connector_context)
        {
            // CreateVersion7 gives a new time-ordered Guid per scope; ToInt32 throws
            // OverflowException on a 64-bit process if the handle exceeds int range; null
            // PreviousDocumentReferences stays null.
            var requestContext = new RequestContext
            {
                ContextId = Guid.CreateVersion7(),
                OwnerHwnd = connector_context.OwnerWindowHandle.ToInt32(),
                AcceptableDialogs = DialogFilterMapper.Map(connector_context.AcceptableDialogs),
                PreviousDocumentReferences = connector_context.PreviousDocumentReferences is not null
                                            ? DocumentReferenceMapper.Map(connector_context.PreviousDocumentReferences)
                                            : null,
                RoutingMode = connector_context.RoutingMode,
                RunningAsService = connector_context.RunningAsService
            };

            var scope = new RequestScope(_store, connector_context, requestContext, _logger);

            _logger.LogTrace("Adding connector request scope: ContextId={Id}", requestContext.ContextId);
            // Registered before returning, so the id can be resolved as soon as a request carries
            // it.
            _store.Set(scope);

            return scope;
        }
    }
}
