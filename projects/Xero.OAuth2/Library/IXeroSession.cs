using System;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.Xero.Library
{
    /// <summary>
    /// A signed-in session of one client registration, with a cache for each tenant.
    /// </summary>
    public interface IXeroSession : ISession
    {
        CacheManager GetTenantCache(Guid tenant_id);
    }
}
