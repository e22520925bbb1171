using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Linq;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    /// <summary>
    /// This is a read-only list of Appeal wrappers over a single CAppeals. Dispose disposes each
    /// Appeal first and then closes the collection down.
    /// </summary>
    [SuppressMessage("Design", "CA1063:Implement IDisposable Correctly",
        Justification = "No unmanaged resources used")]
    [Obfuscation(Exclude = true)]
    internal class Appeals : ReadOnlyCollection<Appeal>, IDisposable
    {
        private readonly ILogger _logger;

        private readonly CAppeals _dataObject;

        private bool _isDisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="Appeals"/> class over the
        /// given Raisers Edge collection and its wrapped Appeals.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="data_object">The Raisers Edge COM collection.</param>
        /// <param name="appeals">The wrapped Appeals.</param>
        private Appeals(ILogger logger, ref CAppeals data_object, IList<Appeal> appeals) : base(appeals)
        {
            // Only LoadAll creates instances, after the collection is initialised and fully
            // wrapped.
            _logger = logger;
            _dataObject = data_object;
        }

        /// <summary>
        /// Loads the Appeals, optionally with a
        /// filter applied to index the collection by active Appeals only.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="session">Raisers Edge session.</param>
        /// <param name="active_only">Whether to include active Appeals only.</param>
        /// <param name="read_only">Whether the collection is opened read only.</param>
        public static Appeals LoadAll(ILogger logger, RESession session, bool active_only, bool read_only)
        {
            CAppeals data_object = null;

            try
            {
                // When active_only is false, every appeal is loaded.
                var filter = active_only ? TopViewFilter_Appeal.tvf_Appeal_ActiveAppeals : TopViewFilter_Appeal.tvf_Appeal_All;
                logger.LogInformation($"Initialising CAppeals: Filter={filter} ReadOnly={read_only}");
                data_object = new CAppeals();
                data_object.Init(session.SessionContext, filter, read_only);

                logger.LogDebug("Sorting items by Appeal ID ascending");
                // The sort is set before the Cast below enumerates the collection, so the wrapped
                // list comes out in ascending Appeal ID order.
                data_object.SortField = EAPPEALFields.Appeal_fld_Appeal_ID;
                data_object.SortOrder = bbSortOrders.Ascending;

                logger.LogDebug("Converting items to Appeal type");
                // ToList enumerates now, so every item is wrapped before the collection is handed
                // to the new instance.
                var appeals = data_object.Cast<CAppeal>().Select(appeal => new Appeal(session, appeal)).ToList();

                return new Appeals(logger, ref data_object, appeals);
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, $"{ex}");
                // If the CAppeals constructor threw, there is nothing to close. Otherwise the
                // collection is closed down before the exception is rethrown.
                if (data_object != null)
                {
                    logger.LogInformation("Disposing CAppeals");
                    data_object.CloseDown();
                }
                throw;
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> release both managed and unmanaged resources; otherwise, just unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                // The Appeals are disposed only on an explicit Dispose. From the finalizer, each
                // Appeal is left to its own finalizer.
                if (disposing)
                {
                    // Dispose each Appeal in the collection
                    foreach (Appeal Appeal in this)
                    {
                        Appeal.Dispose();
                    }
                }
                if (_dataObject != null)
                {
                    // The collection is closed after the Appeals, since they wrap items taken from
                    // it.
                    _dataObject.CloseDown();
                }
                _isDisposed = true;
            }
        }

        ~Appeals()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
