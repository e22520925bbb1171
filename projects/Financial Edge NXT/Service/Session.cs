/*
 * The session a SKY API client runs on: it adds a CacheManager to ServiceSession. It clears that
 * cache when the session is invalidated or the user logs out, so cached data is not reused after
 * either event.
 */
using System.Net.Http;

using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service
{
  class Session : ServiceSession, SkyApi.ISession
  {
    public CacheManager Cache { get; }

    public Session(IContextBase logger, OAuthClient client, ITokenStore token_store)
      : base(logger, client, token_store)
    {     
      // The cache belongs to this session instance only.
      Cache = new CacheManager();
    }

    public override void OnInvalidate() => InvalidateCache();

    public override void OnLogOut() => InvalidateCache();

    /// <summary>
    /// Both override hooks route here, so invalidation and log-out clear the cache the same way.
    /// </summary>
    void InvalidateCache()
    {
      Logger.LogDebugMessage(LogLevel.Connector, $"Invalidating session cache");

      Cache.Clear();
    }
  }
}
