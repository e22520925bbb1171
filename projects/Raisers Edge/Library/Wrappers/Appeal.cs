using System;
using System.Collections.Generic;
using System.Reflection;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    /// <summary>
    /// Each Appeal owns one CAppeal record, and disposing the Appeal closes that record down.
    /// </summary>
    [Obfuscation(Exclude = true)]
    internal class Appeal : IDisposable
    {
        private ILogger _logger;

        private RESession _session;

        /// <summary>
        /// This is set to null after CloseDown, so the record is closed down at most once.
        /// </summary>
        private CAppeal _dataObject;

        private bool _isDisposed;

        /// <summary>
        /// Initialises a new instance of the <see cref="Appeal" /> class. Intended for internal use only.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="session">The Raiser's Edge session.</param>
        internal Appeal(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
            _logger.LogInformation("Initialising Appeal");
            // Init must bind the new record to the session context before any Load call can use
            // it.
            _dataObject = new CAppeal();
            _dataObject.Init(session.SessionContext);
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="Appeal" /> class. Intended for internal use only.
        /// </summary>
        /// <param name="session">The Raiser's Edge session.</param>
        /// <param name="appeal">The Raiser's Edge data object.</param>
        internal Appeal(RESession session, CAppeal appeal)
        {
            // This wraps an existing record, such as an item of a CAppeals collection. Disposing
            // this Appeal then closes that record down.
            _session = session;
            _dataObject = appeal;
        }

        /// <summary>
        /// Gets or sets the underlying data object. Intended for internal use only.
        /// </summary>
        internal IBBDataObject DataObject
        {
            get { return (IBBDataObject)_dataObject; }

            // The setter casts, so any object that is not a CAppeal throws InvalidCastException.
            // The record it replaces is not closed down here.
            set { _dataObject = (CAppeal)value; }
        }

        /* Methods */


        /// <summary>
        /// Loads an Appeal by its Appeal RecordId
        /// </summary>
        /// <param name="record_id">The record id, provided SYSTEM_RECORD_ID.</param>
        internal void LoadByRecordId(int record_id)
        {
            _dataObject.Load(record_id);
        }

        /// <summary>
        /// Loads a appeal by ID.
        /// </summary>
        /// <param name="appeal_id">The appeal id.</param>
        internal void LoadById(string appeal_id)
        {
            // This looks up the record by a unique field, so the value must match the Appeal ID
            // exactly.
            _dataObject.LoadByField(bbAppealUniqueFields.aufAPPEAL_ID, appeal_id);
        }

        /// <summary>
        /// Loads a appeal by description.
        /// </summary>
        /// <param name="description">The description matching the description field of the Appeal record.</param>
        internal void LoadByDescription(string description)
        {
            _dataObject.LoadByField(bbAppealUniqueFields.aufAPPEAL_DESCRIPTION, description);
        }

        /* Properties */

        public string Id
        {
            get { return (string)_dataObject[EAPPEALFields.Appeal_fld_Appeal_ID]; }
        }

        /// <summary>
        /// The system record id is returned as a string, while LoadByRecordId takes the same id as
        /// an int.
        /// </summary>
        public string RecordId
        {
            get { return (string)_dataObject[EAPPEALFields.Appeal_fld_ID]; }
        }

        public string Description
        {
            get { return (string)_dataObject[EAPPEALFields.Appeal_fld_DESCRIPTION]; }
        }

        public List<Package> Packages
        {
            get
            {
                // Every read builds new Package wrappers, so two reads give different wrapper
                // instances over the same packages.
                var packages = new List<Package>();
                foreach (CPackage package in _dataObject.Packages)
                {
                    packages.Add(new Package(_logger, _session, package));
                }
                return packages;
            }
        }

        /* IDisposable members */

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> release both managed and unmanaged resources; otherwise, just unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // This guard makes a second Dispose call, or the finalizer after an explicit Dispose,
            // do nothing.
            if (!_isDisposed)
            {
                if (_dataObject != null)
                {
                    // This runs whether or not disposing is true, because the API record is the
                    // only resource closed down here.
                    _dataObject.CloseDown();
                    _dataObject = null;
                }
                _isDisposed = true;
            }
        }

        ~Appeal()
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
