/*
 * Limits how many WorkSite sessions are held at once with a semaphore sized to the pool, and keeps
 * a list of PooledConnections that are reused when their parameters match. Acquire waits on the
 * semaphore, then under a lock prunes stale idle entries and reuses an idle match. When none
 * matches it opens a new session, first dropping an idle entry if the list is full. Release,
 * reached through PooledConnection.Dispose, marks the entry idle and returns its semaphore slot,
 * so each successful Acquire must be paired with exactly one Release. Dispose disposes every
 * listed connection.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.WorkSite.Library
{
    internal class ConnectionPool : IDisposable
    {
        /// <summary>
        /// Guarded by _locker, and holds at most _size entries because Acquire drops an idle one
        /// before adding beyond that.
        /// </summary>
        private readonly IList<PooledConnection> _connections;
        private readonly int _size;
        private readonly object _locker;
        /// <summary>
        /// The initial and maximum counts are both the pool size, so at most that many callers hold
        /// a slot at once. WaitOne has no timeout, so further callers block until a Release.
        /// </summary>
        private readonly Semaphore _sync;
        private bool _isDisposed;

        public ConnectionPool(int size)
        {
            _connections = new List<PooledConnection>();
            _size = size;
            _locker = new object();
            _sync = new Semaphore(_size, _size);
        }

        public IPooledConnection Acquire(ILogger logger, ConnectParameters parameters)
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Connection pool is disposed");

            // The wait comes before taking the lock, so callers blocked on capacity do not hold
            // the lock that Release needs in order to remove disposed entries.
            _sync.WaitOne();

            try
            {
                lock (_locker)
                {
                    // Stale idle entries are pruned before a match is looked for, so an expired or
                    // disconnected session is never handed out. CleanupConnections takes the same
                    // lock again, which the re-entrant Monitor allows.
                    CleanupConnections(logger);

                    if (SelectAvailableConnection(parameters, out var connection))
                    {
                        connection.IsInUse = true;
                        var session = connection.Instance.SessionInfo;
                        logger.LogInformation($"Using existing connection: Server={session.ServerName} UserID={session.UserID}");
                        return connection;
                    }

                    // Release a connection if we've hit the maximum number
                    if (_connections.Count >= _size)
                    {
                        // This throws only when every listed entry is in use, and the catch below
                        // returns the slot.
                        if (!DropNextInactiveConnection())
                        {
                            throw new Exception("Connection Pool has no available connections");
                        }
                    }

                    // Create connects immediately and throws with the connect error if that fails,
                    // which the catch turns into a returned semaphore slot.
                    connection = PooledConnection.Create(logger, this, parameters);
                    connection.IsInUse = true;
                    _connections.Add(connection);

                    logger.LogInformation($"Added new connection. Count={_connections.Count}");

                    return connection;
                }
            }
            catch
            {
                // Any failure after WaitOne gives its slot back before rethrowing, so failed
                // acquires do not permanently shrink the pool's capacity.
                _sync.Release();
                throw;
            }
        }

        public void Release(PooledConnection connection)
        {
            // A disposed connection is taken out of the list so it cannot be selected again, but
            // its slot is still returned below.
            if (connection.IsDisposed)
            {
                lock (_locker)
                {
                    _connections.Remove(connection);
                }
            }

            connection.IsInUse = false;

            _sync.Release();
        }

        /// <summary>
        /// Returns the first idle entry, in list order, whose parameters equal the requested ones
        /// under ConnectParameters.Equals. A match is marked in use at once.
        /// </summary>
        private bool SelectAvailableConnection(ConnectParameters connection_parameters, out PooledConnection connection)
        {
            foreach (var conn in _connections)
            {
                if (!conn.IsInUse)
                {
                    if (connection_parameters.Equals(conn.Parameters))
                    {
                        connection = conn;
                        connection.IsInUse = true;
                        return true;
                    }
                }
            }

            connection = null;

            return false;
        }

        private bool DropNextInactiveConnection()
        {
            // The list is copied because an entry is removed inside the loop. The first idle entry
            // is closed and dropped, and false means every entry is busy.
            var connections = new List<PooledConnection>(_connections);
            foreach (var conn in connections)
            {
                if (!conn.IsInUse)
                {
                    conn.Close();
                    _connections.Remove(conn);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only idle entries are checked. An entry is dropped when it is disposed, past its
        /// ExpiresAt (fifteen minutes after creation), or no longer connected. If the check itself
        /// throws, the exception is logged and the entry is kept, because connectionValid stays
        /// true.
        /// </summary>
        public void CleanupConnections(ILogger logger)
        {
            lock (_locker)
            {
                var connections = new List<PooledConnection>(_connections);
                foreach (var conn in connections)
                {
                    // We don't want to remove connections that are in use
                    if (!conn.IsInUse)
                    {
                        var connectionValid = true;
                        try
                        {
                            if (conn.IsDisposed || DateTime.Now > conn.ExpiresAt)
                            {
                                connectionValid = false;
                            }
                            else if (!conn.Instance.IsConnected)
                            {
                                connectionValid = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.LogWarning(ex, ex.ToString());
                        }

                        if (!connectionValid)
                        {
                            try
                            {
                                // Removal happens before Close, so an entry whose Close throws is
                                // still gone from the list.
                                _connections.Remove(conn);
                                logger.LogInformation($"Removed connection. Count={_connections.Count}");
                                conn.Close();
                            }
                            catch (Exception ex)
                            {
                                logger.LogWarning(ex, ex.ToString());
                            }
                        }
                    }
                }
            }
        }

        public bool IsDisposed => _isDisposed;

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                // The flag is set first, so repeat calls do nothing and Acquire then throws
                // ObjectDisposedException.
                _isDisposed = true;

                if (disposing)
                {
                    // Iterating the live list is possible here because PooledConnection.Dispose
                    // sees the pool already disposed and calls Close, which does not touch the
                    // list. Disposal errors are swallowed so each remaining entry is still
                    // disposed.
                    foreach (var conn in _connections)
                    {
                        try
                        {
                            conn.Dispose();
                        }
                        catch { }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
