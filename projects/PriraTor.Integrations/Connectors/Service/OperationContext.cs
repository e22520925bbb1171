using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Manifest.Service;
using System;
using System.Collections.Generic;

namespace PriraTor.Integrations.Connectors.Service
{
    /// <summary>
    /// Holds information to do with a connector operation.
    /// </summary>
    internal class OperationContext : IOperationContext
    {
        private readonly Connector _connector;
        private bool _isDisposed;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connector">The connector to perform any action on.</param>
        public OperationContext(Connector connector)
        {
            // The connector is required. A null argument fails at construction rather than on
            // first use.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// A connector instance.
        /// </summary>
        public IConnector ConnectorInstance
        {
            get
            {
                ThrowIfDisposed();
                // A connector with no live instance surfaces here as an exception instead of
                // returning null to the caller.
                return _connector.ConnectorInstance ?? throw new NullReferenceException("ConnectorInstance is null");
            }
        }

        public IReadOnlyList<IActionDescriptor> ActionDescriptors
        {
            get
            {
                ThrowIfDisposed();
                return _connector.ActionDescriptors ?? throw new NullReferenceException("ActionDescriptors is null");
            }
        }

        /// <summary>
        /// The work is delegated to SettingDefinitions on the instance. The ConnectorInstance
        /// getter still throws if this context has been disposed.
        /// </summary>
        public bool ConnectionSettings(IContext context, ISettings connection_settings)
        {
            return ConnectorInstance.SettingDefinitions(context, connection_settings);
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            return ConnectorInstance.CheckUserAuth(context, connection_settings, client_authorisation);
        }

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            return ConnectorInstance.InteractiveAuthorisationParameters(context, connection_settings, authorisation_parameters);
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        /// <summary>
        /// Dispose implementation.
        /// </summary>
        /// <param name="disposing">This is set to false if being called from the finaliser.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Release the connector
                    _connector.DecrementReadLockCount();
                }
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Dispose the instance.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing)
            Dispose(true);
        }
    }
}
