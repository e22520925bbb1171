/*
 * Ties a ClientSession to a shared SessionData and exposes that SessionData's cache to API calls.
 */
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client
{
  class Session : ClientSession, SkyApi.ISession
  {
    public CacheManager Cache { get; }

    public Session(IContext context, SessionData session_data, ITokenStore token_store, IAuthorizationProvider authorisation_provider, SafeWindowHandle owner_window = null, ISetting form_position = null)
    : base(context, session_data.Client, token_store, authorisation_provider, owner_window, form_position)
    {
      Cache = session_data.Cache;
    }

    public override void OnInvalidate()
    {
      InvalidateCache();
    }

    public override void OnLogOut()
    {
      InvalidateCache();
    }

    /// <summary>
    /// Both invalidation and logout clear the cache held by SessionData, so every Session built on
    /// the same SessionData loses its cached entries.
    /// </summary>
    private void InvalidateCache()
    {
      Logger.LogDebugMessage(LogLevel.Verbose, $"Invalidating session cache");
      Cache.Clear();
    }
  }
}
