/*
 * Wraps a ServiceClient and its Session together with the parameters they were built from, plus an
 * in-use flag and a 15-minute expiry that ConnectionPool reads when it picks, prunes and evicts
 * connections. Dispose is how a caller hands the connection back: while the pool is alive and the
 * connection is marked in use, it calls the pool's Release, and once the pool is disposed it
 * closes the client. Close disposes the client once and marks this object disposed, after which
 * the Instance, Session and Parameters accessors throw ObjectDisposedException.
 */
using System;
using PriraTor.Connectors.MelriDex.Library;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Service
{
    internal class PooledConnection : IPooledConnection, IDisposable
    {
        private readonly ConnectionPool _pool;
        private readonly ServiceClient _connection;
        private readonly Session _session;
        private readonly SessionParameters _parameters;

        public PooledConnection(ConnectionPool pool, ServiceClient connection, Session session, SessionParameters parameters)
        {
            _pool = pool ?? throw new ArgumentNullException("pool");
            _connection = connection ?? throw new ArgumentNullException("connection");
            _session = session ?? throw new ArgumentNullException("session");
            _parameters = parameters ?? throw new ArgumentNullException("parameters");

            CreatedAt = DateTime.Now;
            // The lifetime is counted from creation, not from last use, so a busy connection still
            // expires and is pruned once it is next idle.
            ExpiresAt = CreatedAt.AddMinutes(15);
        }

        public static PooledConnection Create(ILogger logger, ConnectionPool pool, SessionParameters parameters)
        {
            if (pool == null)
                throw new ArgumentNullException("pool");
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            var session = new Session(parameters);
            var connection = new ServiceClient(logger, session, null);
            
            return (new PooledConnection(pool, connection, session, parameters));
        }

        public ServiceClient Instance
        {
            get
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(nameof(PooledConnection));

                return (_connection);
            }
        }

        public Session Session
        {
            get
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(nameof(PooledConnection));

                return (_session);
            }
        }

        public SessionParameters Parameters
        {
            get
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(nameof(PooledConnection));

                return (_parameters);
            }
        }

        /// <summary>
        /// Set by the pool when it hands the connection out and cleared in Release.
        /// </summary>
        public bool IsInUse { get; set; }

        public void Close()
        {
            if (IsDisposed)
                return;

            try
            {
                // Errors from the client are swallowed, so IsDisposed is still set and the pool
                // can drop the connection.
                _connection.Dispose();
            }
            catch
            {
            }

            IsDisposed = true;
        }

        public DateTime CreatedAt { get;  }

        public DateTime ExpiresAt { get; }
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only explicit disposal acts; a connection that is idle while the pool is alive does
            // nothing, so a repeated Dispose after Release cannot return a permit twice.
            if (!disposing)
                return;

            // This is checked first, so disposing the pool closes connections whether they are in
            // use or idle.
            if (_pool.IsDisposed)
            {
                Close();
            }
            else if (IsInUse)
            {
                _pool.Release(this);
            }
        }
    }
}
