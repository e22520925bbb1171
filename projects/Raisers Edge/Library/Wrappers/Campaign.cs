using System;
using System.Reflection;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    [Obfuscation(Exclude = true)]
    internal class Campaign : IDisposable
    {
        private readonly ILogger _logger;

        private RESession _session;

        /// <summary>
        /// This is set to null after CloseDown, so the record is closed down at most once.
        /// </summary>
        private CCampaign _dataObject;

        private bool _isDisposed;

        /// <summary>
        /// Initialises a new instance of the <see cref="Campaign" /> class. Intended for internal use only.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="session">The Raiser's Edge session.</param>
        internal Campaign(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
            _logger.LogInformation("Initialising Campaign");
            // Init must bind the new record to the session context before any Load call can use
            // it.
            _dataObject = new CCampaign();
            _dataObject.Init(session.SessionContext);
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="Campaign" /> class. Intended for internal use only.
        /// </summary>
        /// <param name="session">The Raiser's Edge session.</param>
        /// <param name="campaign">The Raiser's Edge data object.</param>
        internal Campaign(RESession session, CCampaign campaign)
        {
            // This wraps an existing record, and disposing this Campaign then closes that record
            // down.
            _session = session;
            _dataObject = campaign;
        }

        /// <summary>
        /// Loads the record by record id. The purpose of this method is to allow for
        /// direct population of the record in preparation for Save.
        /// </summary>
        /// <param name="record_id">The record id.</param>
        public void LoadByRecordId(int record_id)
        {
            // This loads by the numeric system record id, not by the Campaign ID that LoadById
            // takes.
            _dataObject.Load(record_id);
        }

        /// <summary>
        /// Loads a campaign by ID.
        /// </summary>
        /// <param name="campaign_id">The campaign id.</param>
        internal void LoadById(string campaign_id)
        {
            // This looks up the record by a unique field, so the value must match the Campaign ID
            // exactly.
            _dataObject.LoadByField(bbCampaignUniqueFields.cufCAMPAIGN_ID, campaign_id);
        }

        /// <summary>
        /// Loads a campaign by description.
        /// </summary>
        /// <param name="description">The description matching the description field of the campaign record.</param>
        internal void LoadByDescription(string description)
        {
            _dataObject.LoadByField(bbCampaignUniqueFields.cufCAMPAIGN_DESCRIPTION, description);
        }

        /// <summary>
        /// Gets or sets the underlying data object. Intended for internal use only.
        /// </summary>
        internal IBBDataObject DataObject
        {
            get { return (IBBDataObject)_dataObject; }

            // The setter casts, so any object that is not a CCampaign throws InvalidCastException.
            // The record it replaces is not closed down here.
            set { _dataObject = (CCampaign)value; }
        }

        /* Properties */

        public string Id
        {
            get { return (string)_dataObject[ECAMPAIGNFields.CAMPAIGN_fld_CampaignID]; }
        }

        public string Description
        {
            get { return (string)_dataObject[ECAMPAIGNFields.CAMPAIGN_fld_DESCRIPTION]; }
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

        ~Campaign()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose there is nothing left for the finalizer to close, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
