using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System.Windows;
using PriraTor.Connectors.RaisersEdge.Common;

namespace PriraTor.Connectors.RaisersEdge.Library
{
    namespace Wrappers
    {
        /// <summary>
        /// Disposable wrapper around the *CConstituentForm* object.
        /// This class is intended as an automatic reference counter,
        /// ensuring that CloseDown is called when it goes out of scope.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal class ConstituentForm : IDisposable
        {
            readonly ILogger _logger;
            RESession _session;
            BBREAPI7.CConstituentForm _constituentForm;

            bool _isDisposed;

            internal ConstituentForm(ILogger logger, RESession session)
            {
                _logger = logger;
                _session = session;

                _logger.LogInformation("Initialising RecordFinder");
                _constituentForm = new BBREAPI7.CConstituentForm();
                // The form needs the session context before a constituent object can be assigned
                // to it.
                _constituentForm.Init(_session.SessionContext);
            }

            /*
             * Shows the form with the specified constituent loaded.
             * Returns: True on form close since the DataObject is merely updated in place
             */
            public bool ShowForm(ref Constituent constituent)
            {
                bool ret = true;

                try
                {
                    _logger.LogInformation("Setting ConstituentForm data object");
                    _constituentForm.ConstituentObject = constituent.DataObject;

                    _logger.LogInformation("Showing ConstituentForm");
                    object unused = null;
                    // ShowFormOKCancel returns true only when the user closes the form with OK.
                    // The ref argument is required by the call and is passed as null.
                    ret = _constituentForm.ShowFormOKCancel(ref unused);
                    if (ret)
                    {
                        _logger.LogInformation("Getting ConstituentForm data object");
                        // The data object is copied back from the form only on OK. On Cancel the
                        // constituent keeps the reference it already had.
                        constituent.DataObject = _constituentForm.ConstituentObject;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while setting, showing or reading back the form is logged and
                    // reported as false rather than rethrown. Callers cannot tell a failure from a
                    // Cancel.
                    _logger.LogWarning(ex, ex.ToString());
                    ret = false;
                }

                return ret;
            }

            // NOTE: Leave out the finalizer altogether if this class doesn't
            // own unmanaged resources, but leave the other methods
            // exactly as they are.
            ~ConstituentForm()
            {
                // Finalizer calls Dispose(false)
                Dispose(false);
            }

            // Implement IDisposable.
            // Do not make this method virtual.
            // A derived class should not be able to override this method.
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                // from executing a second time.
                GC.SuppressFinalize(this);
            }

            // Dispose(bool disposing) executes in two distinct scenarios.
            // If disposing equals true, the method has been called directly
            // or indirectly by a user's code. Managed and unmanaged resources
            // can be disposed.
            // If disposing equals false, the method has been called by the 
            // runtime from inside the finalizer and you should not reference 
            // other objects. Only unmanaged resources can be disposed.
            protected virtual void Dispose(bool disposing)
            {
                // Check to see if Dispose has already been called.
                if (!_isDisposed)
                {
                    // CloseDown runs at most once: the field is nulled afterwards, and _isDisposed
                    // stops any later Dispose or finalizer call from reaching it again.
                    if (_constituentForm != null)
                    {
                        _constituentForm.CloseDown();
                        _constituentForm = null;
                    }

                    _isDisposed = true;
                }
            }
        }

        /// <summary>
        /// Disposable wrapper around the *CRecords* BBREAPI7 record collection object.
        /// This class is intended as an automatic reference counter,
        /// ensuring that CloseDown is called when it goes out of scope.
        /// This is a read-only class wrapping over the Eltelix CRecords collection,
        /// implementing IEnumerable<> and the [] operator, with some
        /// auxiliary methods for capturing filtered collections.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal class Constituents : IEnumerable<Constituent>, IDisposable
        {
            ILogger _logger;
            RESession _session;
            BBREAPI7.CRecords _dataObject;
            List<Constituent> _constituents;

            bool _isDisposed = false;

            public Constituents(ILogger logger, RESession session)
            {
                // The plain constituent filter needs no where clause, so null is passed.
                Initialise(logger, session, BBREAPI7.TopViewFilter_Record.tvf_record_Constituents, null);
            }

            public Constituents(ILogger logger, RESession session, string constituent_id)
            {
                // The ID is placed inside a quoted SQL literal, so embedded quotes are doubled.
                // For example, O'Neil becomes O''Neil, giving CONSTITUENT_ID = 'O''Neil'.
                string whereClause = String.Format("CONSTITUENT_ID = '{0}'", EscapeSqlValue(constituent_id));
                Initialise(logger, session, BBREAPI7.TopViewFilter_Record.tvf_record_CustomWhereClause, whereClause);
            }

            public Constituents(ILogger logger, RESession session, string first_name, string last_name)
            {
                // Both names are escaped separately. A null name becomes an empty string and so
                // matches only an empty column value.
                string whereClause = String.Format("FIRST_NAME = '{0}' AND LAST_NAME = '{1}'", EscapeSqlValue(first_name), EscapeSqlValue(last_name));
                Initialise(logger, session, BBREAPI7.TopViewFilter_Record.tvf_record_CustomWhereClause, whereClause);
            }

            void Initialise(ILogger logger, RESession session, BBREAPI7.TopViewFilter_Record filter, string where_clause)
            {
                _logger = logger;
                _session = session;

                _logger.LogInformation("Initialising Constituents: Filter={0} WhereClause=\"{1}\"", filter, where_clause);
                _dataObject = new BBREAPI7.CRecords();
                _dataObject.Init(session.SessionContext, filter, where_clause, false);

                _constituents = new List<Constituent>(_dataObject.Count());
                // The CRecords collection is indexed from 1, while the wrapper list is indexed
                // from 0. Item 1 of the collection becomes this[0].
                for (int i = 1; i <= _dataObject.Count(); i++)
                {
                    _constituents.Add(new Constituent(logger, _session, _dataObject[i]));
                }
            }

            static string EscapeSqlValue(string input_value)
            {
                // Null input is treated as an empty string, so the where clause is always well
                // formed.
                string ret = (input_value ?? "").Replace("'", "''");
                return ret;
            }

            #region IEnumerable<Constituent>
            public Constituent this[int index]
            {
                get
                {
                    return _constituents[index];
                }
            }

            public int Count
            {
                get
                {
                    // This reads the live count from the COM collection, not the size of
                    // _constituents. The enumerator below evaluates it on every iteration.
                    return _dataObject.Count();
                }
            }

            IEnumerator<Constituent> IEnumerable<Constituent>.GetEnumerator()
            {
                for (int n = 0; n < Count; n++)
                {
                    // The index is 0-based into the wrapper list built in Initialise.
                    yield return this[n];
                }
            }

            /*
             * Required for IEnumerable<T>
             */
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<Constituent>)this).GetEnumerator();
            }
            #endregion

            #region Release
            protected virtual void Dispose(bool disposing)
            {
                if (!_isDisposed)
                {
                    // Child wrappers are disposed only on an explicit Dispose. When called from
                    // the finalizer, they may already have been finalized themselves.
                    if (disposing)
                    {
                        foreach (Constituent constituent in _constituents)
                        {
                            constituent.Dispose();
                        }
                    }

                    // The collection is closed after its children so that each record is released
                    // before the object that produced it.
                    if (_dataObject != null)
                    {
                        _dataObject.CloseDown();
                        _dataObject = null;
                    }

                    _isDisposed = true;
                }
            }

            // NOTE: Leave out the finalizer altogether if this class doesn't
            // own unmanaged resources, but leave the other methods
            // exactly as they are.
            ~Constituents()
            {
                // Finalizer calls Dispose(false)
                Dispose(false);
            }

            // Implement IDisposable.
            // Do not make this method virtual.
            // A derived class should not be able to override this method.
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                // from executing a second time.
                GC.SuppressFinalize(this);
            }
            #endregion
        }

        /// <summary>
        /// Disposable wrapper around the *CFund* BBREAPI7 fund object.
        /// This class is intended as an automatic reference counter,
        /// ensuring that CloseDown is called when it goes out of scope.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal class Fund : IDisposable
        {
            readonly ILogger _logger;
            RESession _session;
            BBREAPI7.CFund _dataObject;

            bool _isDisposed;

            internal Fund(ILogger logger, RESession session)
            {
                _logger = logger;
                _session = session;

                _logger.LogInformation("Initialising Fund");
                _dataObject = new BBREAPI7.CFund();
                _dataObject.Init(session.SessionContext);
            }

            /// <summary>
            /// Wraps an existing CFund from a collection without calling Init. No logger is set, so
            /// _logger stays null for wrappers built this way.
            /// </summary>
            internal Fund(RESession session, BBREAPI7.CFund fund)
            {
                _session = session;
                _dataObject = fund;
            }

            internal void LoadByRecordId(int record_id)
            {
                // The second argument is passed as false for every record-ID load.
                _dataObject.Load(record_id, false);
            }

            internal void LoadById(string fund_id)
            {
                _dataObject.LoadByField(BBREAPI7.bbFUNDUniqueFields.fufFUND_ID, fund_id);
            }

            internal void LoadByDescription(string description)
            {
                _dataObject.LoadByField(BBREAPI7.bbFUNDUniqueFields.fufFUND_DESCRIPTION, description);
            }

            internal BBREAPI7.IBBDataObject DataObject
            {
                get
                {
                    return _dataObject;
                }
                set
                {
                    // Any value that is not a CFund throws InvalidCastException here.
                    _dataObject = (BBREAPI7.CFund)value;
                }
            }

            public string Id
            {
                get
                {
                    return (string)_dataObject.Fields[BBREAPI7.EfundFields.fund_fld_FUND_ID];
                }
            }

            public string Description
            {
                get
                {
                    return (string)_dataObject.Fields[BBREAPI7.EfundFields.Fund_fld_DESCRIPTION];
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                // Check to see if Dispose has already been called.
                if (!_isDisposed)
                {
                    if (_dataObject != null)
                    {
                        // This also runs for funds taken from a CFunds collection, so each item is
                        // closed down separately from its collection.
                        _dataObject.CloseDown();
                        _dataObject = null;
                    }

                    _isDisposed = true;
                }
            }

            // NOTE: Leave out the finalizer altogether if this class doesn't
            // own unmanaged resources, but leave the other methods
            // exactly as they are.
            ~Fund()
            {
                Dispose(false);
            }

            // Implement IDisposable.
            // Do not make this method virtual.
            // A derived class should not be able to override this method.
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                // from executing a second time.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Disposable wrapper around the *CFunds* BBREAPI7 fund collection object.
        /// This class is intended as an automatic reference counter,
        /// ensuring that CloseDown is called when it goes out of scope.
        /// This is a read-only class wrapping over the Eltelix CFunds collection,
        /// the elements of which are Fund objects
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal class Funds : ReadOnlyCollection<Wrappers.Fund>, IDisposable
        {
            readonly BBREAPI7.CFunds _dataObject;

            bool _isDisposed;

            Funds(ref BBREAPI7.CFunds data_object, IList<Wrappers.Fund> funds) : base(funds)
            {
                _dataObject = data_object;
            }

            public static Funds LoadAll(ILogger logger, RESession session, bool active_only, bool read_only)
            {
                BBREAPI7.CFunds _dataObject = null;

                try
                {
                    // active_only selects between the active-funds and all-funds views of the same
                    // CFunds type.
                    BBREAPI7.TopViewFilter_Fund filter = active_only ? BBREAPI7.TopViewFilter_Fund.tvf_Fund_ActiveFunds : BBREAPI7.TopViewFilter_Fund.tvf_Fund_AllFunds;

                    logger.LogInformation($"Initialising CFunds: Filter={filter} ReadOnly={read_only}");
                    _dataObject = new BBREAPI7.CFunds();
                    _dataObject.Init(session.SessionContext, filter, read_only, "");

                    logger.LogDebug($"Sorting items by Fund ID ascending");
                    // The sort field and order are set before Cast enumerates the collection, so
                    // they are in place when the Fund wrappers are built.
                    _dataObject.SortField = BBREAPI7.EfundFields.fund_fld_FUND_ID;
                    _dataObject.SortOrder = BBREAPI7.bbSortOrders.Ascending;

                    logger.LogDebug($"Converting items to Fund type");
                    // ToList enumerates the collection immediately. This happens inside the try,
                    // so an enumeration failure still reaches the cleanup below.
                    List<Wrappers.Fund> funds = _dataObject.Cast<BBREAPI7.CFund>()
                        .Select(fund => new Wrappers.Fund(session, fund))
                        .ToList();

                    // The new Funds object now owns the CFunds and closes it down when disposed.
                    return new Funds(ref _dataObject, funds);
                }
                catch (Exception ex)
                {
                    logger.LogWarning(ex, ex.ToString());
                    // The CFunds is closed only if it was created, and the original exception is
                    // rethrown after logging.
                    if (_dataObject != null)
                    {
                        logger.LogInformation("Disposing CFunds");
                        _dataObject.CloseDown();
                    }

                    throw;
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                // Check to see if Dispose has already been called.
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Each Fund wrapper closes down its own CFund item before the collection
                        // itself is closed.
                        foreach (Fund fund in this)
                        {
                            fund.Dispose();
                        }
                    }

                    // _dataObject is readonly and cannot be nulled, so the _isDisposed flag is the
                    // only thing preventing a second CloseDown.
                    if (_dataObject != null)
                    {
                        _dataObject.CloseDown();
                    }

                    _isDisposed = true;
                }
            }

            // NOTE: Leave out the finalizer altogether if this class doesn't
            // own unmanaged resources, but leave the other methods
            // exactly as they are.
            ~Funds()
            {
                Dispose(false);
            }

            // Implement IDisposable.
            // Do not make this method virtual.
            // A derived class should not be able to override this method.
            public void Dispose()
            {
                Dispose(true);
                // Take yourself off the Finalization queue 
                // to prevent finalization code for this object
                // from executing a second time.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// A wrapper around the *CGiftEvents* BBREAPI7 class to join into gift events.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal class GiftEvents
        {
            readonly ILogger _logger;

            public GiftEvents(ILogger logger)
            {
                _logger = logger;
            }

            //* Prompt the user to ask if they want to mark the gift as completed * /
            private void PromptToCompleteGift(
                BBREAPI7.CGift oGift,
                ref bool bMarkAsCompleted)
            {
                _logger.LogInformation("PromptToCompleteGift event");
                // The handler only logs and pumps pending window messages. It leaves
                // bMarkAsCompleted at whatever value the API passed in.
                System.Windows.Forms.Application.DoEvents();
            }

            //* Confirm to the user we are going to automatically add a solicitor * /
            private void PromptToAddSolicitor(
                ref BBREAPI7.bbVbMsgBoxResult eMsgBoxResult)
            {
                // eMsgBoxResult is left unchanged, so the API receives the value it supplied.
                _logger.LogInformation("PromptToAddSolicitor event");
                System.Windows.Forms.Application.DoEvents();
            }

            /// Prompt the user to add an appeal (e.g. 'Raise funds for...')
            private void PromptToAddAppeal(
                string sAppealText,
                ref BBREAPI7.bbVbMsgBoxResult eMsgBoxResult,  /* VbMsgBoxResult */
                ref BBREAPI7.CGiftAppealPrompt oParams)       /* CGiftAppealPrompt, optional */
            {
                // Neither eMsgBoxResult nor oParams is changed here.
                _logger.LogInformation("PromptToAddAppeal event");
                System.Windows.Forms.Application.DoEvents();
            }

            /// Called if the system expects to be prompted for assignment values.
            private void PromptForAssignmentData(
                ref object oAssignment,			 /* REApi.SOLICITORSs */
                ref bool bAddSolicitor)
            {
                // oAssignment and bAddSolicitor are returned as received.
                _logger.LogInformation("PromptForAssignmentData event");
                System.Windows.Forms.Application.DoEvents();
            }

            /// Fires if any errors are encountered.
            private void DisplayMessage(
                string sMsg,							/* String */
                BBREAPI7.bbVbMsgBoxStyle eMsgBoxIcon)	/* BBVbMsgBoxStyle */
            {
                // Messages are written to the log instead of being shown to the user.
                _logger.LogInformation("DisplayMessage event: {0}", sMsg);
                System.Windows.Forms.Application.DoEvents();
            }

            private void ConfirmMatchingGift(ref BBREAPI7._IBBMatchingGift oMatchingGift, /* BBREAPI7._IBBMatchingGift */
                ref bool bRemove,
                ref bool bCancel)
            {
                // Every matching gift is removed without asking. bCancel is left as received, and
                // no messages are pumped here.
                _logger.LogInformation("Confirm matching gift requested. Forcing removal of matched gift");
                bRemove = true;
            }
        }

        /// <summary>
        /// Disposable wrapper around the *CPackage* BBREAPI7 package object.
        /// This class is intended as an automatic reference counter,
        /// ensuring that CloseDown is called when it goes out of scope.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal class Package : IDisposable
        {
            readonly ILogger _logger;
            RESession _session;
            BBREAPI7.CPackage _dataObject;

            bool _isDisposed;

            /// <summary>
            /// Wraps an existing CPackage child object without calling Init.
            /// </summary>
            internal Package(ILogger logger, RESession session, BBREAPI7.CPackage package)
            {
                _logger = logger;
                _session = session;
                _dataObject = package;
            }

            internal BBREAPI7.IBBDataObject DataObject
            {
                get
                {
                    return _dataObject;
                }
                set
                {
                    _dataObject = (BBREAPI7.CPackage)value;
                }
            }

            public string Id
            {
                get
                {
                    return (string)_dataObject[BBREAPI7.EPackageFields.Package_fld_Package_ID];
                }
            }

            public string RecordId
            {
                get
                {
                    return (string)_dataObject[BBREAPI7.EPackageFields.Package_fld_ID];
                }
            }

            public string Description
            {
                get
                {
                    return (string)_dataObject[BBREAPI7.EPackageFields.Package_fld_DESCRIPTION];
                }
            }

            public bool Inactive
            {
                get
                {
                    // The field value is converted to Int16 before VariantBool.ToBool. A null
                    // field converts to 0.
                    return VariantBool.ToBool(Convert.ToInt16(_dataObject[BBREAPI7.EPackageFields.Package_fld_INACTIVE]));
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                // Check to see if Dispose has already been called.
                if (!_isDisposed)
                {
                    // we don't need to dispose/closedown because it's a child object
                    if (disposing)
                    {
                        // Only the reference is dropped here; CloseDown is never called for a
                        // package. The class has no finalizer, so Dispose does not call
                        // SuppressFinalize.
                        _dataObject = null;
                    }

                    _isDisposed = true;
                }
            }

            // Implement IDisposable.
            // Do not make this method virtual.
            // A derived class should not be able to override this method.
            public void Dispose()
            {
                Dispose(true);
            }
        }

    }   // namespace Wrappers
}
