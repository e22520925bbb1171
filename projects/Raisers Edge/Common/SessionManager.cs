/*
 * SessionManager caches Raiser's Edge sessions in a list so that repeated requests with the same
 * database number, username and password reuse one connection. GetSession drives the flow.
 * GetOrCreate looks up a match through Get, removing and disposing a match that has disconnected.
 * GetSession then connects the session if needed, and removes and disposes it when the connection
 * fails. RemoveExpired and RemoveAll prune the list, and Dispose clears it entirely.
 */
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdge.Common
{
    internal class SessionManager
    {
        private readonly List<RESession> _sessions;

        public SessionManager()
        {
            _sessions = new List<RESession>();
        }

        /// <summary>
        /// Returns the first cached session whose database id, username and password all match, or
        /// null. For example, settings for database 1 and user "Admin" match a session for database
        /// 1 and user "admin", because the username test ignores case, but passwords must match
        /// case for case.
        /// </summary>
        private RESession Get(ILogger logger, ConnectionSettings connection_settings)
        {
            foreach (var session in _sessions)
            {
                if (connection_settings.DatabaseNumber != session.DatabaseID)
                {
                    continue;
                }

                if (!string.Equals(connection_settings.UserName, session.UserName, StringComparison.CurrentCultureIgnoreCase))
                {
                    continue;
                }

                if (!string.Equals(connection_settings.Password, session.Password, StringComparison.CurrentCulture))
                {
                    continue;
                }
                logger.LogDebug("Found session: Database={0}, User={1}", session.DatabaseID, session.UserName);

                return session;
            }

            return null;
        }

        /// <summary>
        /// A new RESession is created and added to the cache only when Get finds no match. A newly
        /// created session is not yet connected, so GetSession connects it.
        /// </summary>
        private RESession GetOrCreate(ILogger logger, ConnectionSettings connection_settings)
        {
            var session = Get(logger, connection_settings);
            if (session != null)
            {
                // Existing session, but no longer connected, get rid of it
                if (!session.IsConnected())
                {
                    logger.LogInformation("Removing expired session: Database={0}, User={1}", session.DatabaseID, session.UserName);

                    _sessions.Remove(session);
                    session.Dispose();
                }
            }

            // No session, create a new one ..
            if (session == null)
            {
                logger.LogInformation("Creating new session");

                session = new RESession(logger);
                _sessions.Add(session);
            }

            return session;
        }

        public bool GetSession(IContext context, ConnectionSettings connection_settings, out RESession session)
        {
            var logger = context.Logger;

            session = GetOrCreate(logger, connection_settings);

            // Reuse cached connection if possible
            if (session.IsConnected())
            {
                logger.LogInformation("Reusing existing connection: UserID={0}", session.CurrentUserID);
                return true;
            }

            // Start new connection if required
            logger.LogInformation("Connecting to server: Database={0}, User={1}", connection_settings.DatabaseNumber, connection_settings.UserName);

            var error_message = "";
            // Connect reports failure both through its return value and through the ref message,
            // which is logged and shown to the user. A session that fails to connect is removed
            // and disposed, so the cache does not keep it.
            if (session.Connect(connection_settings.UserName, connection_settings.Password, connection_settings.DatabaseNumber, ref error_message))
            {
                logger.LogInformation("Connection successful (UserID = {0})", session.CurrentUserID);

                return true;
            }

            logger.LogWarning(error_message);
            context.LogUserErrorMessage(error_message);

            _sessions.Remove(session);
            session.Dispose();
            return false;
        }

        public void RemoveExpired(ILogger logger)
        {
            // Iterates over a copy because removing from _sessions inside a foreach over it would
            // throw InvalidOperationException. A failure on one session is logged, and the
            // remaining sessions are still checked.
            List<RESession> expired = new List<RESession>(_sessions);

            foreach (var session in expired)
            {
                try
                {
                    if (!session.IsConnected())
                    {
                        logger.LogInformation("Removing session: Database={0}, User={1}", session.DatabaseID, session.UserName);

                        _sessions.Remove(session);
                        session.Dispose();
                    }
                }
                catch (Exception e)
                {
                    logger.LogWarning(e, e.ToString());
                }
            }
        }

        public void RemoveAll(ILogger logger)
        {
            // Each session is removed from the list before Dispose is called, so a session that
            // throws while disposing is still dropped from the cache.
            List<RESession> expired = new List<RESession>(_sessions);

            foreach (var session in expired)
            {
                try
                {
                    logger.LogInformation("Removing session: Database={0}, User={1}", session.DatabaseID, session.UserName);

                    _sessions.Remove(session);
                    session.Dispose();
                }
                catch (Exception e)
                {
                    logger.LogWarning(e, e.ToString());
                }
            }
        }

        public void Dispose()
        {
            // Passes a logger that discards output, so RemoveAll can log without a real logger.
            RemoveAll(NullLogger.Instance);
        }
    }
}
