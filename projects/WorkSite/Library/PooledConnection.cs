/*
 * Wraps one connected WorkSiteClient together with the parameters that opened it and a fixed
 * expiry, so ConnectionPool can hand it out again. Create connects first and throws with the
 * connect error if that fails. Disposing the wrapper is how a caller gives it back: while the pool
 * is alive it is released to the pool, and once the pool is disposed the client is closed. After
 * Close, both Instance and Parameters throw ObjectDisposedException.
 */
using System;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.WorkSite.Library
{
    internal class PooledConnection : IPooledConnection, IDisposable
    {
        private readonly ConnectionPool _pool;
        private readonly WorkSiteClient _connection;
        private readonly ConnectParameters _parameters;

        private readonly DateTime _createdAt;
        private readonly DateTime _expiresAt;

        private readonly ILogger _logger;

        private bool _isDisposed;

        public PooledConnection(ILogger logger, ConnectionPool pool, WorkSiteClient connection, ConnectParameters parameters)
        {
            if (pool == null)
                throw new ArgumentNullException(nameof(pool));

            if (connection == null)
                throw new ArgumentNullException(nameof(connection));

            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));

            _pool = pool;
            _connection = connection;
            _parameters = parameters;

            _createdAt = DateTime.Now;
            // The expiry is fixed at creation and is not extended by use. A session created at T
            // is dropped by the pool's cleanup at the first idle check after T plus fifteen
            // minutes.
            _expiresAt = _createdAt.AddMinutes(15);

            _logger = logger;
        }

        public static PooledConnection Create(ILogger logger, ConnectionPool pool, ConnectParameters parameters)
        {
            if (pool == null)
                throw new ArgumentNullException(nameof(pool));

            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));

            var conn = new WorkSiteClient(logger, true);

            if (conn.Connect(parameters, out var error))
            {
                return new PooledConnection(logger, pool, conn, parameters);
            }

            // The client is disposed before throwing so a failed connect leaves nothing open, and
            // the connect error text becomes the exception message.
            conn.Dispose();
            throw new Exception(error);
        }

        public WorkSiteClient Instance
        {
            get
            {
                if (_isDisposed)
                    throw new ObjectDisposedException(nameof(PooledConnection));

                return _connection;
            }
        }

        public ConnectParameters Parameters
        {
            get
            {
                if (_isDisposed)
                    throw new ObjectDisposedException(nameof(PooledConnection));

                return _parameters;
            }
        }

        /// <summary>
        /// Set by ConnectionPool when it hands this out and cleared by ConnectionPool.Release.
        /// </summary>
        public bool IsInUse { get; set; }

        /// <summary>
        /// Errors while disposing the client are swallowed, and the wrapper is marked disposed
        /// regardless, so a second call does nothing. The pool removes a closed entry on its next
        /// Release or cleanup.
        /// </summary>
        public void Close()
        {
            if (!_isDisposed)
            {
                try
                {
                    _connection.Dispose();
                }
                catch { }

                _isDisposed = true;
            }
        }

        public DateTime CreatedAt => _createdAt;

        public DateTime ExpiresAt => _expiresAt;

        public bool IsDisposed => _isDisposed;

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Once the pool is disposed there is nothing to return to, so the session is closed
        /// instead of released; a session already given back is not released again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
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
}
