/*
 * Wraps one Raiser's Edge API session and the gift-batch and constituent operations that run on
 * it. Connect initialises an REAPI session and then builds REServices, the attribute-type server
 * and the code-tables server from that session's context. CloseAPI and Dispose release them, with
 * the session closed last. Each batch method opens its own CBatchAPI on the session context, loads
 * a batch by number, and closes it in a finally block. Every member except the constructor,
 * Connect, Disconnect and IsConnected dereferences the session, so a successful Connect must come
 * first.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Utilities;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.RaisersEdge.Common;
using Microsoft.Extensions.Logging;
using System.Windows.Forms;
using PriraTor.Connectors.RaisersEdge.Library;
using BBREAPI7;
using Eltelix.PIA.RE7.BatchData;

namespace PriraTor.Connectors.RaisersEdge.Library
{
    /// <summary>
    /// Raiser's Edge database interface object
    /// </summary>
    partial class RESession : IDisposable
    {
        /// <summary>
        /// Passed together with VENDOR_NAME to both REAPI.Init calls in Connect.
        /// </summary>
        private const string API_SERIAL_NUMBER = "XXXX-XXXX-XXXX-XXXX-XXXX";
        private const string VENDOR_NAME = "PriraTor";

        /// <summary>
        /// COM VARIANT_BOOL convention: -1 is true and 0 is false. IsBatchDeleted compares the
        /// parsed DELETED batch field against VARIANT_TRUE.
        /// </summary>
        private const int VARIANT_TRUE = -1;
        private const int VARIANT_FALSE = 0;

        private readonly ILogger _logger;
        private bool _isDisposed = false;
        /// <summary>
        /// Null whenever no session is open. Connect sets it, and CloseAPI or Dispose clear it.
        /// </summary>
        private REAPI _session;
        private REServices _reServices;
        private CAttributeTypeServer _attributeTypeServer;
        private CCodeTablesServer _codeTablesServer;
        /// <summary>
        /// Set from the result of REAPI.Init and cleared on any connect failure or disconnect.
        /// IsConnected also checks the live session context.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Holds -1 after Disconnect. It is set to the requested database number only after Init
        /// succeeds.
        /// </summary>
        private int _databaseId;
        private string _username;
        private string _password;

        public RESession(ILogger logger)
        {
            _logger = logger;
        }

        #region Accessors

        /// <summary>
        /// These return the values captured by the last successful Connect. After Disconnect they
        /// return -1 and empty strings.
        /// </summary>
        internal int DatabaseID { get { return _databaseId; } }
        internal string UserName { get { return _username; } }
        internal string Password { get { return _password; } }

        /// <summary>
        /// Dereferences _session directly, so it throws NullReferenceException before Connect or
        /// after Disconnect.
        /// </summary>
        internal IBBSessionContext SessionContext { get { return _session.SessionContext; } }
        internal REServices REServices { get { return _reServices; } }
        /// <summary>
        /// Returns the same REServices object, cast to its IBBUtilityCode interface. It is null
        /// before Connect.
        /// </summary>
        internal IBBUtilityCode UtilityCode { get { return (IBBUtilityCode)_reServices; } }
        internal CAttributeTypeServer AttributeTypeServer { get { return _attributeTypeServer; } }
        internal CCodeTablesServer CodeTablesServer { get { return _codeTablesServer; } }

        #endregion

        #region Connection

        /// <summary>
        /// Returns true only if REAPI.Init succeeds and all three service objects initialise. On
        /// failure, error_message holds the API or exception text and everything partly opened is
        /// closed. A null or empty username starts the session with empty credentials, which is the
        /// mode logged as Prompt.
        /// </summary>
        public bool Connect(string username, string password, int database_number, ref string error_message)
        {
            // Cleared first so that a successful call leaves an empty string rather than an
            // earlier message.
            error_message = "";

            // Disconnect runs before the new Init, so calling Connect again never leaves two REAPI
            // sessions open on this object.
            try
            {
                // Close prior to reconnecting
                Disconnect();

                if (!string.IsNullOrEmpty(username))
                {
                    _logger.LogInformation("Initialising REAPI (Credentials)");
                    _session = new BBREAPI7.REAPI();
                    _isConnected = _session.Init(API_SERIAL_NUMBER, username, password, database_number, VENDOR_NAME, BBREAPI7.AppMode.amStandalone);
                }
                else
                {
                    _logger.LogInformation("Initialising REAPI (Prompt)");
                    _session = new REAPI();
                    _isConnected = _session.Init(API_SERIAL_NUMBER, "", "", database_number, VENDOR_NAME, AppMode.amStandalone);
                }

                // Credentials and database number are stored only for a session that actually
                // opened.
                if (_isConnected)
                {
                    _databaseId = database_number;
                    _username = username;
                    _password = password;

                    _logger.LogInformation("Initialising REServices");
                    _reServices = new REServices();
                    // Init takes the context by ref, so it is copied into a local. The local is
                    // re-read from the session before each later Init in case a ref call replaced
                    // it.
                    IBBSessionContext session_context = _session.SessionContext;
                    _reServices.Init(ref session_context);

                    _logger.LogInformation("Initialising CAttributeTypeServer");
                    _attributeTypeServer = _reServices.CreateServiceObject(bbServiceObjects.bbsoAttributeTypeServer);
                    session_context = _session.SessionContext;
                    _attributeTypeServer.Init(ref session_context);

                    _logger.LogInformation("Initialising CCodeTablesServer");
                    _codeTablesServer = _reServices.CreateServiceObject(bbServiceObjects.bbsoCodeTablesServer);
                    session_context = _session.SessionContext;
                    _codeTablesServer.Init(ref session_context);
                }
                else
                {
                    // Init reported failure without throwing, so the reason comes from the API's
                    // last error text.
                    error_message = _session.LastErrorMessage;
                }
            }
            catch (Exception e)
            {
                // Exceptions from any Init or CreateServiceObject call are turned into a false
                // return with the message in error_message. They are not rethrown.
                _logger.LogWarning(e, e.ToString());
                error_message = e.Message;
                _isConnected = false;
            }
            finally
            {
                // Runs for both the false-from-Init path and the exception path. For example, if
                // the code-tables Init throws, the session and REServices created earlier are
                // still closed by CloseAPI.
                if (!_isConnected)
                {
                    CloseAPI();
                    _isConnected = false;
                }
            }

            return _isConnected;
        }

        /// <summary>
        /// Always resets the stored credentials. It closes objects only when a session exists, so a
        /// repeated call just resets the fields again.
        /// </summary>
        public void Disconnect()
        {
            _databaseId = -1;
            _username = "";
            _password = "";

            if (_session != null)
            {
                _logger.LogInformation("Disconnecting session");
                CloseAPI();
                _isConnected = false;
            }
        }

        /// <summary>
        /// Requires the flag, a live session context and a non-zero CurrentUserID. Any COM
        /// exception while reading these is logged and reported as not connected.
        /// </summary>
        public bool IsConnected()
        {
            try
            {
                if (_session != null && _isConnected && _session.SessionContext != null && _session.SessionContext.CurrentUserID != 0)
                    return true;
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, e.ToString());
            }

            return false;
        }

        #endregion

        #region Gift Batches

        /// <summary>
        /// Ensures the batch exists, creating it from template_batch_number if it does not. It then
        /// reopens the batch by number, refuses deleted batches, and passes the batch's TempRecords
        /// to AddGiftBatchRecord. The records are saved only when that call returns true. Every
        /// exception becomes a false return with its message in error_message.
        /// </summary>
        public bool AddGiftBatch(string batch_number, string template_batch_number, bool included_for_deposit, Wrappers.Constituent constituent, Financial financial, NameValueCollection fields, IEnumerable<GiftSplit> gift_splits, IEnumerable<SoftCredit> soft_credits, IEnumerable<SolicitorCredit> solicitor_credits, IEnumerable<Tribute> tributes, bool check_for_outstanding_recurring_gifts, ref string error_message)
        {
            bool is_loaded = true;
            CBatchAPI batch_api = null;
            // Starts as null. CreateGiftBatch and AddGiftBatchRecord overwrite it through their
            // out parameters.
            error_message = null;

            try
            {
                // BatchExists treats any failure to load the number as a missing batch, which
                // triggers creation.
                if (!BatchExists(batch_number))
                    is_loaded = CreateGiftBatch(batch_number, template_batch_number, included_for_deposit, out error_message);

                _logger.LogInformation("Initialising gift batch api");
                batch_api = new CBatchAPI();
                batch_api.Init(_session.SessionContext);
                _logger.LogInformation("Loading gift batch: {0}", batch_number);
                batch_api.LoadByNumber(batch_number);

                // IsBatchDeleted parses the DELETED field. A value that is not an integer throws
                // here and is reported through the catch below.
                if (IsBatchDeleted(batch_api))
                    throw new Exception(string.Format("Unable to add records to deleted gift batch"));

                _logger.LogInformation("Getting existing gift batch records");
                // Holds the batch's pending records. Save commits any record that
                // AddGiftBatchRecord added to this collection.
                CTempRecords records = (CTempRecords)batch_api.TempRecords;

                is_loaded = AddGiftBatchRecord(batch_api, records, constituent, financial, fields, gift_splits, soft_credits, solicitor_credits, tributes, check_for_outstanding_recurring_gifts, out error_message);

                if (is_loaded)
                {
                    _logger.LogInformation("Saving gift batch records");
                    records.Save();
                    is_loaded = true;
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, e.ToString());
                error_message = e.Message;
                is_loaded = false;
            }
            finally
            {
                // Closes the batch object on every path, including after a thrown exception.
                if (batch_api != null)
                {
                    _logger.LogInformation("Closing new batch");
                    batch_api.CloseDown();
                    batch_api = null;
                }
            }

            return is_loaded;
        }

        /// <summary>
        /// Scans the constituent's gifts for an active recurring gift whose next transaction date
        /// has already passed and whose appeal, campaign and fund match the new gift. For the first
        /// such gift it asks the user. Yes applies the new gift as a payment on it, No leaves it
        /// alone, and Cancel sets user_cancelled.
        /// </summary>
        private void CheckForOutstandingRecurringGift(CGift gift, CRecord constituent, out bool user_cancelled)
        {
            user_cancelled = false;
            _logger.LogInformation("Checking for recurring gifts");

            foreach (BBREAPI7.CGift row in constituent.Gifts)
            {
                try
                {
                    // A field that fails conversion throws out of the method. The finally block
                    // below still releases the current row first.
                    int id = Convert.ToInt32(row[BBREAPI7.EGiftFields.GIFT_fld_ID]);
                    string gift_status = Convert.ToString(row[BBREAPI7.EGiftFields.GIFT_fld_Gift_Status]);
                    string gift_type = Convert.ToString(row[BBREAPI7.EGiftFields.GIFT_fld_Type]);
                    DateTime next_date = Convert.ToDateTime(row[BBREAPI7.EGiftFields.GIFT_fld_NextTransactionDate]);

                    _logger.LogDebug($"Gift: Id={id} Status={gift_status} Type={gift_type} NextTransactionDate={next_date}");

                    // Make sure it is an active recurring gift
                    if (gift_status.Equals("Active", StringComparison.CurrentCultureIgnoreCase) && gift_type.Equals("Recurring Gift", StringComparison.CurrentCultureIgnoreCase) && next_date < DateTime.Now)
                    {
                        // Reached only for an active recurring gift whose next transaction date is
                        // earlier than now, meaning a payment is already due.
                        _logger.LogDebug("Found active recurring gift, checking if gift matches target");

                        if (IsMatchingGift(row, gift))
                        {
                            // These values are read only for the log line that follows.
                            object appeal = Convert.ToString(row[BBREAPI7.EGiftFields.GIFT_fld_Appeal]);
                            object campaign = Convert.ToString(row[BBREAPI7.EGiftFields.GIFT_fld_Campaign]);
                            object fund = Convert.ToString(row[BBREAPI7.EGiftFields.GIFT_fld_Fund]);
                            _logger.LogInformation($"Recurring gift is a match: Appeal={appeal}, Campaign={campaign}, and Fund={fund}");

                            // A modal dialog that blocks until the user chooses Yes, No or Cancel.
                            DialogResult result = MessageBox.Show("This constituent has a matching recurring gift with an outstanding payment.\n\nWould you like to apply this gift to the recurring gift?", "Outstanding Recurring Gift Found", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                            switch (result)
                            {
                                case DialogResult.Yes:
                                    _logger.LogInformation("Applying gift to recurring gift");
                                    // Copied to a local because ApplyToRecurringGift takes its
                                    // argument by ref.
                                    BBREAPI7.CGift recurring_gift = row;
                                    gift.PledgePayer.ApplyToRecurringGift(ref recurring_gift);
                                    break;
                                case DialogResult.No:
                                    _logger.LogInformation("Not applying gift to recurring gift");
                                    break;
                                case DialogResult.Cancel:
                                    _logger.LogInformation("Cancelling gift entry");
                                    // This only records the choice. The caller decides what
                                    // cancelling the gift entry means.
                                    user_cancelled = true;
                                    break;
                            }
                            // Leaves the foreach after the first match whatever the answer, so at
                            // most one recurring gift is offered to the user.
                            break;
                        }
                    }
                }
                finally
                {
                    // Runs for every row visited, including the matched row after a break. Each
                    // COM gift object is closed and its reference released.
                    row.CloseDown();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(row);
                }
            }
        }

        // Return true if left is a match of right
        private static bool IsMatchingGift(BBREAPI7.CGift left, BBREAPI7.CGift right)
        {
            // Appeal, Campaign and Fund must match
            if ((Convert.ToString(left[BBREAPI7.EGiftFields.GIFT_fld_Appeal]).Equals(Convert.ToString(right[BBREAPI7.EGiftFields.GIFT_fld_Appeal]), StringComparison.CurrentCultureIgnoreCase) &&
                Convert.ToString(left[BBREAPI7.EGiftFields.GIFT_fld_Campaign]).Equals(Convert.ToString(right[BBREAPI7.EGiftFields.GIFT_fld_Campaign]), StringComparison.CurrentCultureIgnoreCase) &&
                Convert.ToString(left[BBREAPI7.EGiftFields.GIFT_fld_Fund]).Equals(Convert.ToString(right[BBREAPI7.EGiftFields.GIFT_fld_Fund]), StringComparison.CurrentCultureIgnoreCase)))
                return true;

            // Reached unless all three fields are equal under a current-culture, case-insensitive
            // comparison. For example, funds "General" and "GENERAL" match. Convert.ToString turns
            // a null field into "", so two empty fields also count as equal.
            return false;
        }

        /// <summary>
        /// Returns a loaded CBatchAPI that the caller must CloseDown, or null if Init or
        /// LoadByNumber throws. On that failure the half-built object is closed here before null is
        /// returned.
        /// </summary>
        private CBatchAPI GetBatchByNumber(string batch_number)
        {
            CBatchAPI batch_api = null;

            try
            {
                batch_api = new CBatchAPI();
                batch_api.Init(_session.SessionContext);
                _logger.LogDebug("Looking up batch number: {0}", batch_number);
                batch_api.LoadByNumber(batch_number);
            }
            catch
            {
                if (batch_api != null)
                {
                    batch_api.CloseDown();
                    batch_api = null;
                }
            }

            return batch_api;
        }

        /// <summary>
        /// A batch counts as existing exactly when GetBatchByNumber can load it. The temporary
        /// batch object is always closed before returning.
        /// </summary>
        private bool BatchExists(string batch_number)
        {
            CBatchAPI batch_api = null;
            bool more_records = false;

            try
            {
                _logger.LogInformation("Looking up batch number: {0}", batch_number);
                batch_api = GetBatchByNumber(batch_number);
                more_records = batch_api != null;
            }
            catch
            {
                more_records = false;
            }
            finally
            {
                if (batch_api != null)
                {
                    batch_api.CloseDown();
                    batch_api = null;
                }
            }

            return more_records;
        }

        /// <summary>
        /// Parses the DELETED field and compares it with VARIANT_TRUE. For example, "-1" gives true
        /// and "0" gives false.
        /// </summary>
        private bool IsBatchDeleted(CBatchAPI batch_api)
        {
            string deleted = batch_api[EBatchAPIFields.BATCHAPI_fld_DELETED];
            _logger.LogDebug("Batch Deleted = {0}", deleted);
            return int.Parse(deleted) == VARIANT_TRUE;
        }

        /// <summary>
        /// Builds a new batch with the given number and deposit flag, then copies the template
        /// batch's field definitions into it. The batch is saved only when the template exists.
        /// Without a template, the new batch object is closed unsaved and the method returns false
        /// with a message.
        /// </summary>
        private bool CreateGiftBatch(string batch_number, string template_batch_number, bool included_for_deposit, out string error_message)
        {
            CBatchAPI new_batch_api = null;
            CBatchAPI template_batch_api = null;
            bool is_created = false;
            error_message = "";

            try
            {
                new_batch_api = new CBatchAPI();
                new_batch_api.Init(_session.SessionContext);

                _logger.LogInformation("Creating new gift batch: {0}", batch_number);
                // The field enum name is spelled as the API library defines it.
                new_batch_api[EBatchAPIFields.BATCHAPI_fld_BATCH_NUMER] = batch_number;

                _logger.LogInformation("Setting batch property: IncludedForDeposit={0}", included_for_deposit);
                // VariantBool converts the .NET bool to the COM boolean form that the batch field
                // expects.
                new_batch_api[EBatchAPIFields.BATCHAPI_fld_INCLUDED_FOR_DEPOSTIT] = VariantBool.ToVariantBool(included_for_deposit);

                // The template is loaded once here to test that it exists and then again by
                // GetBatchByNumber to keep it open.
                if (BatchExists(template_batch_number))
                {
                    _logger.LogInformation("Loading template batch: {0}", template_batch_number);
                    template_batch_api = GetBatchByNumber(template_batch_number);

                    try
                    {
                        _logger.LogInformation("Copying template batch field definitions to new batch");
                        // Both collections are cast with as, so an object of another type would
                        // give null and fail in the loop.
                        CBatchFields source_batch_fields = template_batch_api.BatchFields as CBatchFields;
                        CBatchFields dest_batch_fields = new_batch_api.BatchFields as CBatchFields;
                        foreach (var row in source_batch_fields)
                        {
                            // Reads the number, meta object, object id, sequence and hidden flag
                            // that are copied to the new field below.
                            BatchField batch_field = GiftBatchUtil.ReadBatchFieldInfo((BBREAPI7.CBatchField)row);

                            // Protect against exceptions resulting from some fields existing in the target batch
                            if (!GiftBatchUtil.Contains(dest_batch_fields, batch_field))
                            {                         
                                _logger.LogInformation($"Adding gift batch field: Name={batch_field.FieldName} Number={batch_field.FieldNumber} MetaObjectid={batch_field.MetaObjectId} ObjectId={batch_field.ObjectId} ObjectSequence={batch_field.ObjectSequence} Hidden={batch_field.IsHidden}");
                                // Adds an empty field definition to the new batch and fills it
                                // with the template field's identity and hidden flag.
                                CBatchField new_field = dest_batch_fields.Add();
                                new_field[EBatchFieldFields.BatchField_fld_FieldNumber] = batch_field.FieldNumber;
                                new_field[EBatchFieldFields.BatchField_fld_MetaObjectId] = batch_field.MetaObjectId;
                                new_field[EBatchFieldFields.BatchField_fld_ObjectID] = batch_field.ObjectId;
                                new_field[EBatchFieldFields.BatchField_fld_ObjectSequence] = batch_field.ObjectSequence;
                                new_field[EBatchFieldFields.BatchField_fld_Hidden] = VariantBool.ToVariantBool(batch_field.IsHidden);
                            }
                            else
                            {
                                _logger.LogInformation($"Skipping field '{batch_field.FieldName}', field already exists in target batch");
                            }
                        }

                        _logger.LogInformation("Saving new gift batch");
                        // Saves only after every template field has been copied, so a failure
                        // part-way through leaves nothing saved.
                        new_batch_api.Save();
                        is_created = true;
                    }
                    finally
                    {
                        _logger.LogInformation("Closing template batch");
                        // The template batch is closed even if copying or saving throws. That
                        // exception still reaches the outer catch.
                        template_batch_api.CloseDown();
                        template_batch_api = null;
                    }
                }
                else
                {
                    _logger.LogWarning("Template batch does not exist: {0}", template_batch_number);
                    error_message = string.Format("Template batch does not exist: {0}", template_batch_number);
                    is_created = false;
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, e.ToString());
                error_message = e.Message;
                is_created = false;
            }
            finally
            {
                // The new batch object is closed on every path, whether or not it was saved.
                if (new_batch_api != null)
                {
                    _logger.LogInformation("Closing new batch");
                    new_batch_api.CloseDown();
                    new_batch_api = null;
                }
            }

            return is_created;
        }

        /// <summary>
        /// Returns two parallel lists, where entry i of field_names belongs to entry i of
        /// field_numbers. Only visible fields whose meta object is a gift or a gift attribute are
        /// included. For a batch with a visible gift field, a hidden gift field and a visible field
        /// of another meta object, each list gets one entry. A missing batch returns false with an
        /// error message and empty lists.
        /// </summary>
        public bool GetBatchFieldNames(string batch_number, out List<string> field_names, out List<int> field_numbers, out string error_message)
        {
            bool is_loaded = true;
            CBatchAPI batch_api = null;
            field_names = new List<string>();
            field_numbers = new List<int>();
            error_message = "";

            try
            {
                _logger.LogInformation("Loading batch: {0}", batch_number);
                batch_api = GetBatchByNumber(batch_number);

                // GetBatchByNumber returns null instead of throwing when the number cannot be
                // loaded.
                if (batch_api == null)
                {
                    _logger.LogWarning("Batch does not exist: {0}", batch_number);
                    error_message = string.Format("Batch does not exist: {0}", batch_number);
                    is_loaded = false;
                }

                if (is_loaded)
                {
                    CBatchFields batch_fields = batch_api.BatchFields as CBatchFields;
                    foreach (var row in batch_fields)
                    {
                        BatchField batch_field = GiftBatchUtil.ReadBatchFieldInfo((BBREAPI7.CBatchField)row);
                        _logger.LogDebug($"BatchField: Name='{batch_field.FieldName}' Number={batch_field.FieldNumber} MetaObjectId={batch_field.MetaObjectId} ObjectId={batch_field.ObjectId} ObjectSequence={batch_field.ObjectSequence} Hidden={batch_field.IsHidden}");

                        if (!batch_field.IsHidden)
                        {
                            // Visible fields of any other meta object are logged and left out of
                            // both lists.
                            if (batch_field.MetaObjectId == bbMetaObjects.bbmoGIFT || batch_field.MetaObjectId == bbMetaObjects.bbmoGIFT_ATTRIBUTE)
                            {
                                field_names.Add(batch_field.FieldName);
                                field_numbers.Add(batch_field.FieldNumber);
                            }
                            else
                            {
                                _logger.LogDebug($"Skipping field - meta object type is not supported");
                            }
                        }
                        else
                        {
                            _logger.LogDebug($"Skipping field - hidden fields are not supported");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, e.ToString());
                error_message = e.Message;
                is_loaded = false;
            }
            finally
            {
                if (batch_api != null)
                {
                    batch_api.CloseDown();
                    batch_api = null;
                }
            }

            return is_loaded;
        }

        #endregion

        #region Constituents

        /// <summary>
        /// Obtain the constitutent information based on the supplied Constituent ID
        /// </summary>
        /// <param name="constituent_id">Constituent ID</param>
        /// <returns>Constituent object populated with constituent information</returns>
        public Wrappers.Constituent GetConstituentById(string constituent_id)
        {
            // On any load failure, the partly built wrapper is disposed and a new exception naming
            // the ID is thrown, with the original exception as its inner exception. A returned
            // wrapper belongs to the caller, who must dispose it.
            Wrappers.Constituent constituent = null;

            try
            {
                // The wrapper receives this session so that it can load through the same API
                // objects.
                constituent = new Wrappers.Constituent(_logger, this);
                _logger.LogInformation("Getting constituent by id: {0}", constituent_id);
                constituent.LoadByConstituentId(constituent_id);

                return constituent;
            }
            catch (Exception e)
            {
                if (constituent != null)
                {
                    constituent.Dispose();
                    constituent = null;
                }

                throw new Exception(string.Format("Constituent ID not found: {0}", constituent_id), e);
            }
        }

        /// <summary>
        /// Obtain the constitutent information based on the supplied Constituent record ID
        /// </summary>
        /// <param name="record_id">Constituent record Id</param>
        /// <returns>Constituent object populated with constituent information</returns>
        public Wrappers.Constituent GetConstituentByRecordId(int record_id)
        {
            // Follows the same pattern as GetConstituentById, but loads by numeric record id.
            Wrappers.Constituent constituent = null;

            try
            {
                constituent = new Wrappers.Constituent(_logger, this);
                _logger.LogInformation("Getting constituent by record id: {0}", record_id);
                constituent.LoadByRecordId(record_id);

                return constituent;
            }
            catch (Exception e)
            {
                if (constituent != null)
                {
                    constituent.Dispose();
                    constituent = null;
                }

                throw new Exception(string.Format("Constituent record ID not found: {0}", record_id), e);
            }
        }

        #endregion

        #region Custom Properties

        /// <summary>
        /// Reads straight from the session context, so it throws when no session is open.
        /// IsConnected treats a value of 0 as not logged in.
        /// </summary>
        public int CurrentUserID
        {
            get { return _session.SessionContext.CurrentUserID; }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Releases the API objects in a fixed order, with the session last, because the service
        /// objects were initialised from its context. Each field is nulled, so a second call skips
        /// everything already released. It does not change _isConnected, so callers reset that
        /// themselves.
        /// </summary>
        private void CloseAPI()
        {
            if (_attributeTypeServer != null)
            {
                _logger.LogInformation("Closing CAttributeTypeServer");
                _attributeTypeServer = null;
            }

            if (_codeTablesServer != null)
            {
                _logger.LogInformation("Closing CCodeTablesServer");
                _codeTablesServer.CloseDown();
                _codeTablesServer = null;
            }

            if (_reServices != null)
            {
                _logger.LogInformation("Closing REServices");
                _reServices.CloseDown();
                _reServices = null;
            }

            if (_session != null)
            {
                _logger.LogInformation("Closing REAPI session");
                ((IBBDisposable)_session).CloseDown();
                _session = null;
            }
        }

        /// <summary>
        /// The _isDisposed flag makes repeated calls do nothing. It releases the code-tables
        /// server, then REServices, then the session, the same order used by CloseAPI. This also
        /// runs from the finalizer, with disposing set to false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (_codeTablesServer != null)
                {
                    _codeTablesServer.CloseDown();
                    _codeTablesServer = null;
                }

                if (_reServices != null)
                {
                    _reServices.CloseDown();
                    _reServices = null;
                }

                if (_session != null)
                {
                    ((IBBDisposable)_session).CloseDown();
                    _session = null;
                }

                _isDisposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~RESession()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(false);
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(true);
            // Cleanup has already run, so the finalizer is removed from the queue.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Data Setters

        /// <summary>
        /// Logs the field and value, then writes the value through the soft-credit entry's indexer.
        /// A null value is also logged and written.
        /// </summary>
        private void SetSoftCreditProperty(EGiftSoftCreditFields field, object value, CGiftSoftCredit soft_credit_entry)
        {
            _logger.LogInformation(string.Format("Setting field '{0}' = '{1}'", field, value));
            soft_credit_entry[field] = value;
        }

        /// <summary>
        /// Logs the field and value, then assigns it through the solicitor entry's indexer, the
        /// same way as the soft-credit setter.
        /// </summary>
        private void SetSolicitorCreditProperty(ERecordSolicitorFields field, object value, IBBRecordSolicitor solicitor_entry)
        {
            _logger.LogInformation(string.Format("Setting field '{0}' = '{1}'", field, value));
            solicitor_entry[field] = value;
        }

        /// <summary>
        /// Skips null or empty values, so the tribute field keeps whatever value it already had
        /// instead of being blanked.
        /// </summary>
        private void SetTributeProperty(BBREAPI7.EGiftTributeFields field, string value, CGiftTribute tribute_entry)
        {
            if (!string.IsNullOrEmpty(value))
            {
                _logger.LogInformation($"Setting field '{field}' = '{value}'");
                tribute_entry[field] = value;
            }
        }

        #endregion
    }
}
