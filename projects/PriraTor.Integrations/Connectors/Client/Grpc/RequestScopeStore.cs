/*
 * Keeps the live request scopes keyed by ContextId so they can be found by id.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Integrations.Connectors.Client.Grpc
{
    internal sealed class RequestScopeStore : IRequestScopeResolver
    {
        private readonly Dictionary<Guid, RequestScope> _store = new();

        public void Set(RequestScope scope)
        {
            // A scope with an id already present replaces the existing entry.
            _store[scope.Id] = scope;
        }

        public void Remove(Guid id)
        {
            // Removing an absent id does nothing.
            _store.Remove(id);
        }

        public RequestScope ForId(Guid context_id)
        {
            if (_store.TryGetValue(context_id, out var scope))
            {
                return scope;
            }
            // An unknown or already removed id throws.
            throw new Exception($"Could not find RequestScope with id {context_id}");
        }
    }
}
