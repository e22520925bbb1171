/*
 * Shows the BBREAPI7 search screen so a user can pick an appeal, campaign, constituent, fund or
 * package, and wraps the chosen data object in the matching wrapper type. The constructor
 * initialises an REServices instance with the session context and creates one search screen from
 * it. Every Select method reuses that screen: each call clears the search types, adds the one type
 * it wants, shows the form and maps SelectedOption to a result. Only constituent selection can add
 * a new record, through AddNewConstituent and a ConstituentForm. Dispose closes down the search
 * screen and then the services object.
 */
using System;
using System.Reflection;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    [Obfuscation(Exclude = true)]
    internal class SearchForm : IDisposable
    {
        private readonly ILogger _logger;
        /// <summary>
        /// The session is held for the wrappers built from selected objects and for new
        /// constituents; this class never closes it.
        /// </summary>
        private RESession _session;
        private BBREAPI7.REServices _services;
        private BBREAPI7.IBBSearchScreen _searchScreen;
        private bool _isDisposed;

        #region Internal Methods

        internal SearchForm(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;

            _logger.LogInformation("Initialising REServices");

            _services = new BBREAPI7.REServices();
            _services.Init(_session.SessionContext);

            _logger.LogInformation("Initialising SearchScreen");

            // The search screen is created through the services object initialised just above,
            // then initialised with the same session context. Every Select method depends on both
            // steps having run.
            _searchScreen = (BBREAPI7.IBBSearchScreen)_services.CreateServiceObject(BBREAPI7.bbServiceObjects.bbsoSearchScreen);
            _searchScreen.Init(_session.SessionContext);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true only when the user opens an appeal, with selected_object wrapping the
        /// chosen CAppeal. Cancel, open-as-list, the add-new variants and any caught exception give
        /// false. An option that no case matches leaves result true and selected_object null.
        /// </summary>
        public bool SelectAppeal(out Appeal selected_object)
        {
            var result = true;
            selected_object = null;

            try
            {
                // The types are cleared before SEARCH_AP is added because all Select methods share
                // this one search screen instance and each adds its own type.
                _searchScreen.ClearSearchTypes();
                _searchScreen.AddSearchType(BBREAPI7.bbSearchTypes.SEARCH_AP);
                // SEARCH_ALL is set on every call because SelectConstituent may have set it to
                // true on this shared screen.
                _searchScreen[BBREAPI7.bbSearchTypes.SEARCH_ALL] = false;

                _logger.LogInformation("Displaying appeal search screen");
                _searchScreen.ShowSearchForm();

                // Process search result type
                switch (_searchScreen.SelectedOption)
                {
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPEN:
                        _logger.LogInformation("Getting selected object");

                        // SelectedDataObject is typed as object. If the cast to CAppeal fails it
                        // throws InvalidCastException, which the catch turns into a false result.
                        object obj = _searchScreen.SelectedDataObject;
                        selected_object = new Appeal(_session, (BBREAPI7.CAppeal)obj);
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_CANCELLED:
                        _logger.LogInformation("Form cancelled");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPENASLIST:
                        _logger.LogInformation("Open as list not supported");
                        result = false;
                        break;

                    // Appeals cannot be added from here, so each listed add-new variant is
                    // refused. The organisation add-new option has no case here and passes through
                    // the switch with result still true.
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_INDIVIDUAL:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_CONSTITUENT:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_NONCONSTITUENT:
                        _logger.LogInformation("AddNew not supported for Appeals");
                        result = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the COM calls or from the cast, is logged as a warning with
                // its full text and turned into false instead of being thrown.
                _logger.LogWarning(ex, ex.ToString());
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Follows the same flow as SelectAppeal, but restricted to SEARCH_CM, with the selection
        /// wrapped as a Campaign. Add-new and open-as-list are refused.
        /// </summary>
        public bool SelectCampaign(out Campaign selected_object)
        {
            var result = true;
            selected_object = null;

            try
            {
                _searchScreen.ClearSearchTypes();
                _searchScreen.AddSearchType(BBREAPI7.bbSearchTypes.SEARCH_CM);
                _searchScreen[BBREAPI7.bbSearchTypes.SEARCH_ALL] = false;

                _logger.LogInformation("Displaying campaign search screen");
                _searchScreen.ShowSearchForm();

                // Process search result type
                switch (_searchScreen.SelectedOption)
                {
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPEN:
                        _logger.LogInformation("Getting selected object");

                        object obj = _searchScreen.SelectedDataObject;
                        selected_object = new Campaign(_session, (BBREAPI7.CCampaign)obj);
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_CANCELLED:
                        _logger.LogInformation("Form cancelled");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPENASLIST:
                        _logger.LogInformation("Open as list not supported");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_INDIVIDUAL:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_CONSTITUENT:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_NONCONSTITUENT:
                        _logger.LogInformation("AddNew not supported for Campaigns");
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

        /// <summary>
        /// This is the only selector that passes the caller's allow_add_new into SEARCH_ALL and
        /// handles add-new choices. The generic, individual and constituent variants create an
        /// individual and the organisation variant an organisation, each through AddNewConstituent.
        /// Returns true when a record is opened or a new constituent is saved; false on cancel,
        /// open-as-list, non-constituent add or a caught exception.
        /// </summary>
        public bool SelectConstituent(bool allow_add_new, out Constituent selected_object)
        {
            var result = true;
            selected_object = null;

            try
            {
                _searchScreen.ClearSearchTypes();
                _searchScreen.AddSearchType(BBREAPI7.bbSearchTypes.SEARCH_RECORD);
                // Unlike the other selectors, this flag follows allow_add_new. Because the screen
                // is shared, the value stays set until the next Select call overwrites it.
                _searchScreen[BBREAPI7.bbSearchTypes.SEARCH_ALL] = allow_add_new;

                _logger.LogInformation("Displaying constituent search screen");
                _searchScreen.ShowSearchForm();

                // Process search result type
                switch (_searchScreen.SelectedOption)
                {
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPEN:
                        _logger.LogInformation("Getting selected object");

                        object obj = _searchScreen.SelectedDataObject;
                        // Here the selected CRecord is wrapped directly, with no reload by ID as
                        // in the record-finder search.
                        selected_object = new Constituent(_logger, _session, (BBREAPI7.CRecord)obj);
                        break;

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

        /// <summary>
        /// Follows the same flow as SelectAppeal with SEARCH_FN; the chosen CFund is wrapped as a
        /// Fund and no add-new option is accepted.
        /// </summary>
        public bool SelectFund(out Fund selected_object)
        {
            var result = true;
            selected_object = null;

            try
            {
                _searchScreen.ClearSearchTypes();
                _searchScreen.AddSearchType(BBREAPI7.bbSearchTypes.SEARCH_FN);
                _searchScreen[BBREAPI7.bbSearchTypes.SEARCH_ALL] = false;

                _logger.LogInformation("Displaying fund search screen");
                _searchScreen.ShowSearchForm();

                // Process search result type
                switch (_searchScreen.SelectedOption)
                {
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPEN:
                        _logger.LogInformation("Getting selected object");

                        object obj = _searchScreen.SelectedDataObject;
                        selected_object = new Fund(_session, (BBREAPI7.CFund)obj);
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_CANCELLED:
                        _logger.LogInformation("Form cancelled");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPENASLIST:
                        _logger.LogInformation("Open as list not supported");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_INDIVIDUAL:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_CONSTITUENT:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_NONCONSTITUENT:
                        _logger.LogInformation("AddNew not supported for Funds");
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

        /// <summary>
        /// Follows the same flow as SelectAppeal with SEARCH_PK; the chosen CPackage is wrapped as
        /// a Package, which also receives the logger.
        /// </summary>
        public bool SelectPackage(out Package selected_object)
        {
            var result = true;
            selected_object = null;

            try
            {
                _searchScreen.ClearSearchTypes();
                _searchScreen.AddSearchType(BBREAPI7.bbSearchTypes.SEARCH_PK);
                _searchScreen[BBREAPI7.bbSearchTypes.SEARCH_ALL] = false;

                _logger.LogInformation("Displaying package search screen");
                _searchScreen.ShowSearchForm();

                // Process search result type
                switch (_searchScreen.SelectedOption)
                {
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPEN:
                        _logger.LogInformation("Getting selected object");

                        object obj = _searchScreen.SelectedDataObject;
                        selected_object = new Package(_logger, _session, (BBREAPI7.CPackage)obj);
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_CANCELLED:
                        _logger.LogInformation("Form cancelled");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_OPENASLIST:
                        _logger.LogInformation("Open as list not supported");
                        result = false;
                        break;

                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_INDIVIDUAL:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_CONSTITUENT:
                    case BBREAPI7.bbSearchScreenOption.SRCH_FRM_ADDNEW_NONCONSTITUENT:
                        _logger.LogInformation("AddNew not supported for Packages");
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

        /// <summary>
        /// Builds an empty constituent of the requested type and lets ConstituentForm fill it in.
        /// ShowForm takes the constituent by ref, so the instance that comes back may differ from
        /// the one created. When the form reports failure or throws, the finally block disposes and
        /// nulls whatever instance is held. Callers therefore get a non-null constituent only
        /// together with true, and then they own it.
        /// </summary>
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

                // The form is disposed as soon as ShowForm returns, before finally checks the
                // outcome.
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
        /// Closes the search screen before the services object that created it, and sets
        /// _isDisposed so later calls are ignored. The disposing flag is not read, so the finalizer
        /// path makes the same close-down calls.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (_searchScreen != null)
                {
                    _searchScreen.CloseDown();
                    _searchScreen = null;
                }

                if (_services != null)
                {
                    _services.CloseDown();
                    _services = null;
                }

                _isDisposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~SearchForm()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // Suppressing finalization after the close-down keeps the finalizer from repeating it;
            // _isDisposed would also make a second pass do nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
