/*
 * Pairs a caller's IContext with the RequestContext sent to the host, and stays registered in a
 * RequestScopeStore under that request's ContextId. The factory adds it to the store on creation
 * and disposal removes it, so it can be resolved by id only between those two points.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

namespace PriraTor.Integrations.Connectors.Client.Grpc
{
    internal sealed class RequestScope : IDisposable
    {
        private readonly RequestScopeStore _store;
        private readonly IContext _connectorContext;
        private readonly RequestContext _requestContext;
        private readonly ILogger _logger;
        private bool _isDisposed = false;

        public RequestScope(RequestScopeStore context_store,
                            IContext connector_context,
                            RequestContext request_context,
                            ILogger logger)
        {
            _store = context_store;
            _connectorContext = connector_context;
            _requestContext = request_context;
            _logger = logger;
        }

        /// <summary>
        /// Same value the store uses as its key, taken from the request context.
        /// </summary>
        public Guid Id => _requestContext.ContextId;

        public IContext ConnectorContext => _connectorContext;

        public RequestContext RequestContext => _requestContext;

        private void Dispose(bool disposing)
        {
            // The flag makes removal and its trace log happen once, however many times Dispose is
            // called.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    _logger.LogTrace("Removing connector request scope: ContextId={Id}", Id);
                    // Removes by the request context's id, the same key Set stored under.
                    _store.Remove(_requestContext.ContextId);
                }
                _isDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
