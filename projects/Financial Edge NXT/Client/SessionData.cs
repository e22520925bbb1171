/*
 * Extends the SDK session data with a CacheManager created once per instance and shared by its
 * Sessions.
 */
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client
{
  class SessionData : PriraTor.Connectors.Sdk.OAuth.SessionData
  {
    public CacheManager Cache { get; }

    public SessionData(PriraTor.Connectors.Sdk.OAuth.OAuthClient client, Token token = null) : base(client, token)
    {
      Cache = new CacheManager();
    }
  }
}
