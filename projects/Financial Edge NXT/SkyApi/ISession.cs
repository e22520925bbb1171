/*
 * Extends the SDK OAuth session so callers can also reach a shared cache manager.
 */
using PriraTor.Connectors.Sdk.Cache;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi
{
    public interface ISession : PriraTor.Connectors.Sdk.OAuth.ISession
    {
        CacheManager Cache { get; }
    }
}
