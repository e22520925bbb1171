/*
 * Hands out one shared SessionManager, created on the first GetInstance call through Lazy's
 * default thread-safe initialization.
 */
using System;

namespace PriraTor.Connectors.RaisersEdge.Common
{
    internal static class SessionManagerFactory
    {
        internal static SessionManager GetInstance()
        {
            return _instance.Value;
        }

        private static Lazy<SessionManager> _instance = new Lazy<SessionManager>();
    }
}
