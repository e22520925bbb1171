/*
 * Limits how many callers hold a service connection at once with a semaphore sized to the pool
 * capacity, and keeps idle connections for reuse by callers whose session parameters match.
 * Acquire waits for a permit. Then, under a lock, it prunes stale idle connections, reuses a
 * matching idle one, or creates a new one, evicting an idle connection first if the list is full.
 * Callers hand a connection back through PooledConnection.Dispose, which calls Release to mark it
 * idle and return the permit. Disposing the pool sets IsDisposed before disposing its connections,
 * so each of them closes instead of releasing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PriraTor.Connectors.MelriDex.Library;
using Microsoft.Extensions.Logging;


namespace PriraTor.Connectors.MelriDex.Service
{
    internal class ConnectionPool : IDisposable
    {
        /// <summary>
        /// Every connection this pool created and has not dropped, busy or idle; changes to it are
        /// made under _locker.
        /// </summary>
        private readonly IList<PooledConnection> _connections;
        private readonly int _size;
        private readonly object _locker;
        /// <summary>
        /// Initial and maximum count are both the size, so a size below one is rejected by
        /// Semaphore and at most size callers sit between Acquire and Release.
        /// </summary>
        private readonly Semaphore _sync;

        public ConnectionPool(int size)
        {
            _connections = new List<PooledConnection>();
            _size = size;
            _locker = new object();
            _sync = new Semaphore(_size, _size);
        }

        public IPooledConnection Acquire(ILogger logger, SessionParameters parameters)
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Connection pool is disposed");

            // The permit taken here stays taken on a successful return and is given back only by
            // Release or by the catch below.
            _sync.WaitOne();

            try
            {
                lock (_locker)
                {
                    // Pruning first means an expired, closed or unauthenticated idle connection is
                    // never handed out, and it frees room in the list.
                    CleanupConnections(logger);

                    if (SelectAvailableConnection(parameters, out var connection))
                    {
                        connection.IsInUse = true;
                        logger.LogInformation($"Using existing connection: Server={connection.Parameters.ServiceBaseUrl} UserName={connection.Parameters.UserName}");

                        return (connection);
                    }

                    // Example: size 2 with two idle connections for other parameters, so the first
                    // is closed to make room; this throws only when the list is full and every
                    // entry is in use.
                    if (_connections.Count >= _size && !DropNextInactiveConnection())
                        throw new Exception("Connection Pool has no available connections");

                    connection = PooledConnection.Create(logger, this, parameters);
                    connection.IsInUse = true;
                    _connections.Add(connection);
                    logger.LogInformation($"Added new connection. Count={_connections.Count}");

                    return (connection);
                }
            }
            catch
            {
                // Any failure here, including a failed creation, returns the permit so the
                // semaphore count stays matched to connections actually held.
                _sync.Release();
                throw;
            }
        }

        /// <summary>
        /// Each successful Acquire must be paired with exactly one call here, because the permit is
        /// returned every time; a closed connection is also dropped from the list so it cannot be
        /// reused.
        /// </summary>
        public void Release(PooledConnection connection)
        {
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
        /// Runs under _locker; it takes the first idle connection in list order whose parameters
        /// match by SessionParameters.AreEqual and marks it in use.
        /// </summary>
        private bool SelectAvailableConnection(SessionParameters session_parameters, out PooledConnection connection)
        {
            foreach (var check_connection in _connections)
            {
                if (check_connection.IsInUse)
                    continue;

                if (!SessionParameters.AreEqual(session_parameters, check_connection.Parameters))
                    continue;

                connection = check_connection;
                connection.IsInUse = true;

                return (true);
            }

            connection = null;
            return (false);
        }

        private bool DropNextInactiveConnection()
        {
            // Loops over a copy because the list is changed inside the loop; new connections are
            // appended, so the first idle entry is the earliest added one still present.
            foreach (var connection in new List<PooledConnection>(_connections))
            {
                if (connection.IsInUse)
                    continue;

                connection.Close();
                _connections.Remove(connection);
                return (true);
            }

            return (false);
        }

        public void CleanupConnections(ILogger logger)
        {
            // The lock is re-entrant, so Acquire can call this while it already holds _locker.
            lock (_locker)
            {
                foreach (var connection in new List<PooledConnection>(_connections))
                {
                    if (connection.IsInUse)
                        continue;

                    var good = true;

                    try
                    {
                        // ExpiresAt is fixed at creation time (15 minutes in PooledConnection), so
                        // idle connections are dropped on a schedule even if they are still
                        // working.
                        if (connection.IsDisposed || DateTime.Now > connection.ExpiresAt)
                        {
                            good = false;
                        }
                        else if (!connection.Session.IsAuthenticated)
                        {
                            good = false;
                        }
                    }
                    catch (Exception exception)
                    {
                        // If the check itself throws, good stays true and the connection is kept,
                        // to be checked again on the next cleanup.
                        logger.LogWarning(exception, exception.ToString());
                    }

                    if (good)
                        continue;

                    try
                    {
                        // The connection is removed before Close, so it is out of the pool even if
                        // closing fails.
                        _connections.Remove(connection);
                        logger.LogInformation($"Removed connection. Count={_connections.Count}");
                        connection.Close();
                    }
                    catch (Exception exception)
                    {
                        logger.LogWarning(exception, exception.ToString());
                    }
                }
            }
        }

        public bool IsDisposed { get; private set; }

        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            // The flag is set before the loop, so each connection's Dispose sees a disposed pool
            // and closes itself rather than calling Release.
            IsDisposed = true;

            if (disposing)
            {
                foreach (var connection in _connections)
                {
                    try
                    {
                        connection.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }
    }
}
