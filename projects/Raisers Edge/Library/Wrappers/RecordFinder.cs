/*
 * Wraps the BBREAPI7 record finder service to look up a constituent by a query string and hand
 * back a loaded Constituent wrapper. The constructor initialises an REServices instance with the
 * session context, then creates and initialises the record finder from it. SearchForConstituent
 * configures the finder, runs the search and maps the selected option to a result. It sends
 * add-new choices to AddNewConstituent, which shows a ConstituentForm. Dispose closes down the
 * finder and then the services object; the session passed in is not closed here.
 */
using System;
using System.Reflection;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    [Obfuscation(Exclude = true)]
    internal partial class RecordFinder : IDisposable
    {
        private readonly ILogger _logger;
        private RESession _session;
        private BBREAPI7.REServices _services;
        private BBREAPI7.IBBRecordFinder _recordFinder;
        private bool _isDisposed;

        #region Internal Methods

        internal RecordFinder(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;

            _logger.LogInformation("Initialising REServices");

            _services = new BBREAPI7.REServices();
            _services.Init(session.SessionContext);

            _logger.LogInformation("Initialising RecordFinder");

            // The finder is created through the services object initialised just above, and is
            // then initialised with the same session context before any search runs.
            _recordFinder = (BBREAPI7.IBBRecordFinder)_services.CreateServiceObject(BBREAPI7.bbServiceObjects.bbsoRecordFinder);
            _recordFinder.Init(session.SessionContext);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true with selected_object set when an existing record is opened or a new
        /// constituent is saved through the form. Cancel, open-as-list, add non-constituent and any
        /// caught exception give false. An option that no case matches leaves result true and
        /// selected_object null.
        /// </summary>
        public bool SearchForConstituent(bool allow_add_new, string query_string, out Constituent selected_object)
        {
            var result = true;
            selected_object = null;

            try
            {
                _recordFinder.AllowAddNew = allow_add_new;
                // These options are set on every call because allow_add_new can differ between
                // calls on the same finder instance. Non-constituent records are excluded and no
                // prompt is shown when nothing matches.
                _recordFinder.ForceSearchForEmptyString = true;
                _recordFinder.ForceSearchForSingleRecord = true;
                _recordFinder.IncludeNonConstituent = false;
                _recordFinder.PromptIfNoMatch = false;

                _logger.LogInformation("Searching for constituent: {0}", query_string);
                _recordFinder.Search(query_string);

                // Process search result type
                switch (_recordFinder.SelectedOption)
                {
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPEN:
                        _logger.LogInformation("Getting selected object");

                        selected_object = new Constituent(_logger, _session);
                        // Only the ID comes back from the finder, so a fresh Constituent wrapper
                        // is created on the session and loaded by that ID.
                        selected_object.LoadByConstituentId(_recordFinder.ConstituentID);
                        break;

                    // The generic, individual and constituent add-new choices all create an
                    // individual; only the organisation option below creates an organisation.
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_INDIVIDUAL:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_CONSTITUENT:
                        result = AddNewConstituent(ConstituentTypes.Individual, out selected_object);
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_ORGANIZATION:
                        result = AddNewConstituent(ConstituentTypes.Organisation, out selected_object);
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_CANCELLED:
                        _logger.LogInformation("Form cancelled");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPENASLIST:
                        _logger.LogInformation("Open as list not supported");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_NONCONSTITUENT:
                        _logger.LogInformation("Add non-constituent not supported");
                        result = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                result = false;
            }

            return result;
        }

        private bool AddNewConstituent(ConstituentTypes constituent_type, out Constituent constituent)
        {
            var result = false;
            constituent = null;

            try
            {
                _logger.LogInformation("Creating new constituent: {0}", constituent_type);

                constituent = new Constituent(_logger, _session)
                {
                    Type = constituent_type
                };

                using (ConstituentForm form = new ConstituentForm(_logger, _session))
                {
                    _logger.LogInformation("Showing ConstituentForm");
                    result = form.ShowForm(ref constituent);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                result = false;
            }
            finally
            {
                // On failure or a caught exception, the constituent that is held is disposed and
                // nulled, including one the form may have replaced, so the caller never receives a
                // half-made record. On success the caller owns it.
                if (!result && constituent != null)
                {
                    constituent.Dispose();
                    constituent = null;
                }
            }

            return result;
        }

        #endregion

        #region IDisposable Methods

        /// <summary>
        /// Closes the finder before the services object that created it, and _isDisposed makes
        /// repeated calls do nothing. The explicit and finalizer paths run the same close-down.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (_recordFinder != null)
                {
                    _recordFinder.CloseDown();
                    _recordFinder = null;
                }

                if (_services != null)
                {
                    _services.CloseDown();
                    _services = null;
                }

                _isDisposed = true;
            }
        }

        ~RecordFinder()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
