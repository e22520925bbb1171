/*
 * Extends the OAuth session data with caches keyed by tenant ID, created empty and shared by every
 * Session built on this data.
 */
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.OAuth;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Xero.Client
{
    public class SessionData : Sdk.OAuth.SessionData
    {
        public SessionData(OAuthClient client, Token token = null)
            : base(client, token)
        {
            Cache = new Dictionary<Guid, CacheManager>();
        }

        public Dictionary<Guid, CacheManager> Cache { get; }
    }
}
