/*
 * Resolves a context Guid to a RequestScope whose connector context callers use.
 */
using PriraTor.Integrations.Connectors.Client;
using System;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

internal interface IRequestScopeResolver
{
    RequestScope ForId(Guid context_id);
}
