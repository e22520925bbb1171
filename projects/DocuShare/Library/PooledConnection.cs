using System;

namespace PriraTor.Connectors.DocuShare.Library
{
    /// <summary>
    /// A signed-in web client lent from the connector's pool; disposing it hands the client back.
    /// </summary>
    internal class PooledConnection : IPooledConnection
    {
        private readonly Action<PooledConnection> _release;

        public PooledConnection(IWebClient instance, ConnectionParams parameters, Action<PooledConnection> release)
        {
            Instance = instance;
            Parameters = parameters;
            _release = release;
        }

        public IWebClient Instance { get; }

        public ConnectionParams Parameters { get; }

        public void Dispose()
        {
            _release(this);
        }
    }
}
