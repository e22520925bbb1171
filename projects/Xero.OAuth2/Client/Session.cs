/*
 * Joins a session's shared data with a token store and an authorisation provider, passing the
 * OAuth client on to the base session, and hands out per-tenant caches that outlive the Session
 * object itself.
 */
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.OAuth;
using System;

namespace PriraTor.Connectors.Xero.Client
{
    public class Session : ClientSession, IXeroSession
    {
        private readonly SessionData _sessionData;

        public Session(
            IContext context,
            SessionData session_data,
            ITokenStore token_store,
            IAuthorizationProvider authorisation_provider,
            SafeWindowHandle owner_window = null,
            ISetting form_position = null
        )
            : base(context, session_data.Client, token_store, authorisation_provider, owner_window, form_position)
        {
            _sessionData = session_data;
        }

        /// <summary>
        /// Creates the cache for a tenant ID on first request; later calls return the same instance
        /// from the shared data.
        /// </summary>
        public CacheManager GetTenantCache(Guid tenant_id)
        {
            if (!_sessionData.Cache.ContainsKey(tenant_id))
                _sessionData.Cache.Add(tenant_id, new CacheManager());

            return _sessionData.Cache[tenant_id];
        }
    }


}
