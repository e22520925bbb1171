/*
 * Gives callers access to a loaded connector's instance and action descriptors for the span of one
 * operation. Connector.GetOperationContext creates it after raising the connector's open-context
 * count, and Dispose lowers that count once, which lets Unload and SendHeartbeat proceed. Optional
 * features are found by type tests on the connector instance.
 */
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Integrations.Connectors.Client
{
    internal class OperationContext : IOperationContext
    {
        private readonly Connector _connector;
        private bool _isDisposed;

        public OperationContext(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <inheritdoc />
        public IConnector ConnectorInstance
        {
            get
            {
                ThrowIfDisposed();
                // Read from the connector on every access, so it throws NullReferenceException
                // after the connector is disposed and ObjectDisposedException after this context
                // is disposed; the methods and ConnectionTestable inherit both behaviours.
                return _connector.ConnectorInstance ?? throw new NullReferenceException(nameof(ConnectorInstance) + " is null");
            }
        }
        public IReadOnlyList<IActionDescriptor> ActionDescriptors
        {
            get
            {
                ThrowIfDisposed();
                return _connector.ActionDescriptors ?? throw new NullReferenceException(nameof(ConnectorInstance) + " is null");
            }
        }

        /// <inheritdoc />
        public bool ConnectionSettings(IContext context, ISettings connection_settings)
        {
            return ConnectorInstance.SettingDefinitions(context, connection_settings);
        }

        /// <inheritdoc />
        public OAuth2AuthenticationOptions? GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            // Returns null when the connector does not implement IAuthenticationFeature.
            return (ConnectorInstance as Authentication.IAuthenticationFeature)?.GetAuthenticationOptions(context, connection_settings);
        }

        /// <inheritdoc />
        public bool ConnectionTestable => ConnectorInstance is IConnectionTestFeature;

        /// <inheritdoc />
        public async Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            // A connector without IConnectionTestFeature gets a failed result with a message
            // instead of an exception.
            if (ConnectorInstance is IConnectionTestFeature feature)
            {
                return await feature.TestConnection(context, connection_settings, cancellation_token).ConfigureAwait(continueOnCapturedContext: false);
            }

            return (false, $"Connector does not support Connection testing");
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(GetType().Name);
        }

        #region Dispose

        /// <summary>
        /// Free
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The _isDisposed guard means repeated Dispose calls lower the connector's count only
            // once; a context that is never disposed keeps the count raised and blocks Unload.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    _connector.DecrementReadLockCount();
                }

                _isDisposed = true;
            }
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(disposing: true);
        }

        #endregion
    }
}
