/*
 * Wraps a native Objective client API behind methods that log failures and return a bool, an empty
 * string or -1 instead of throwing, with a few exceptions noted on the methods themselves. The
 * constructor reads the version of objpb.dll from disk, and that version later selects between
 * newer and older native calls and picks the date format. Connect must succeed first: it stores
 * the server, port and credentials that ConnectEx reuses when a second session is opened on demand
 * for keyword and validation-policy calls. Most methods follow one pattern: get a native handle
 * for an object ID, read attributes into null-filled StringBuilder buffers of a fixed size, and
 * free the handle in a finally block. Keyword library contents are cached in one field, keyed by
 * library ID, across calls on the same instance.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using PriraTor.PluginUtils.Common;
using ObjectivePlugin.Plugin;

namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// The ObjectiveAPI calls are static and take no session argument, so the server session lives
    /// outside this object. The two flags below only record whether Connect and ConnectEx have
    /// succeeded since the last Disconnect.
    /// </summary>
    internal class Objective_Class
    {
        private readonly PluginLogger _pluginLogger;

        /// <summary>
        /// Set to true only by a successful Connect and cleared by Disconnect. IsConnected reports
        /// this flag alone, after ValidateConnection has had a chance to clear it.
        /// </summary>
        private bool _objPbConnected;
        /// <summary>
        /// Set by ConnectEx. GetFieldValidValues and SetObjectKeywords call ConnectEx whenever this
        /// flag is false, so the second session opens lazily on first use. Disconnect closes it
        /// together with the main session.
        /// </summary>
        private bool _oiApiConnected;
        /// <summary>
        /// Assigned once, from the constructor. It is never null after construction, because every
        /// failure path in GetObjectiveApiFileVersion falls back to DEFAULT_OBJECTIVE_VERSION.
        /// </summary>
        private Version _apiVersion;

        // Used for keyword lookups
        private KeywordLibrary _lastObjectiveKeywordResults;

        /// <summary>
        /// GetObjectiveDllLocation looks for this file in the assembly directory, in a derived
        /// parent directory and in each PATH entry. The version read comes from this file, not from
        /// whichever DLL the native calls actually load.
        /// </summary>
        private const string OBJECTIVE_DLL_NAME = "objpb.dll";
        /// <summary>
        /// Used when the DLL cannot be found or read. With 7.0.0, ApiVersion &gt;= 7.5 and &gt;=
        /// 7.0.5 are both false and Major is below 8, so the older catalogue and folder calls and
        /// slash-separated dates are used.
        /// </summary>
        private const string DEFAULT_OBJECTIVE_VERSION = "7.0.0";
            
        #region Properties

        /// <summary>
        /// These connection properties are written only by Connect on success and reset to "" or 0
        /// by Disconnect. Before the first Connect, the string properties are null.
        /// </summary>
        internal string Server { get; private set; }
        internal int Port { get; private set; }
        internal string Username { get; private set; }
        internal string Password { get; private set; }
        internal string CurrentUserID { get; private set; }
        internal string HomeFolderId { get; private set; }
        /// <summary>
        /// Read-only view of _apiVersion. It is compared against 7.5 in GetCatalogueFields, against
        /// 7.0.5 in CreateFolder, and its Major part is checked in FormatDateValue.
        /// </summary>
        internal Version ApiVersion { get { return _apiVersion; } }
        #endregion

        /// <summary>
        /// Connection and helper methods for Objective API function calls
        /// </summary>
        /// <param name="logger"></param>
        internal Objective_Class(PluginLogger logger)
        {
            // The logger must be assigned before the version lookup, because
            // GetObjectiveApiFileVersion logs through it.
            _pluginLogger = logger;
            // Reads only file metadata, so it needs no server connection and can run at
            // construction time.
            GetObjectiveApiFileVersion();
        }


        /// <summary>
        /// Connect to Objective using objpb.dll
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        internal bool Connect(string server, int port, string username, string password, ref string error_message)
        {
            // Only FileNotFoundException is caught. Any other exception thrown by the native calls
            // or the logger propagates to the caller.
            try
            {                
                // Disconnect runs first, so any earlier session is closed and every stored
                // credential is wiped even when the validation below rejects the new arguments.
                Disconnect();
                if (String.IsNullOrWhiteSpace(server))
                {
                    error_message = "Server name is required";
                    return false;
                }
                // Only zero and negative ports are rejected here. Any positive value is passed to
                // the server as given.
                if (port <= 0)
                {
                    error_message = "Invalid port specified";
                    return false;                
                }

                
                // Pre-filling with '\0' gives each builder a length and capacity of 32 characters,
                // which is the buffer the native call can write the user ID and home folder ID
                // into.
                var currentUserId = new StringBuilder(new string('\0', 32));
                var homeFolderId = new StringBuilder(new string('\0', 32));
                
                // Up to three attempts, with no pause between them. Each failure overwrites
                // error_message, so after three failures the caller sees the message from the
                // third attempt.
                for (int loginAttempt = 1; loginAttempt <= 3; loginAttempt++)
                {
                    _pluginLogger.LogInfoNormal(string.Format("Logging in to Objective Server {0} on port {1}. Attempt No# {2}", server, port, loginAttempt));
                    // A return of 0 means success for every native call in this class. The three
                    // empty strings are passed positionally and are not otherwise used.
                    if (ObjectiveAPI.ObjPBConnectObjective(username, password, server, port, "", "", "", currentUserId, homeFolderId) == 0)
                    {
                        _pluginLogger.LogInfoNormal("Successfully logged into Objective Server");
                        // State is stored only after a successful login. Because Disconnect ran at
                        // the start, a failed Connect leaves every property empty.
                        _objPbConnected = true;
                        Server = server;
                        Port = port;
                        Username = username;
                        Password = password;
                        CurrentUserID = currentUserId.ToString();
                        HomeFolderId = homeFolderId.ToString();
                        return true;
                    }
                    // The API error text is read immediately after the failed call, before the
                    // next attempt can replace it.
                    error_message = ObjectiveHelper.GetApiErrorMessage();
                    _pluginLogger.LogWarnNormal(error_message);                    
                }
            }
            catch (FileNotFoundException fileNotFoundEx)
            {
                _pluginLogger.LogException(fileNotFoundEx);
                // The "\n" splits the user-facing message over two lines.
                error_message = "Unable to connect to Objective Server.\nMissing Objective API files.";
            }
            // Reached after three failed attempts, or after the missing-file exception.
            return false;
        }


        /// <summary>
        /// Connect to Objective using OI_ObjAPI2.dll
        /// </summary>        
        private bool ConnectEx()
        {
            // retVal starts false, so any path that does not reach the success branch reports
            // failure.
            bool retVal = false;
            try
            {
                // The stored Server, Username, Password and Port from the last successful Connect
                // are reused. If Connect has not succeeded, these values are empty (or null before
                // any Connect), and the native call receives them unchanged.
                _pluginLogger.LogInfoNormal("Attempting to connect user '{0}' to Objective Server '{1}' via OI_ObjAPI2.dll", Username, Server);
                if (ObjectiveAPI.ObjectiveAPIConnect(Username, Password, Server, Port) == 0)
                {
                    _pluginLogger.LogInfoNormal("Connected to Objective using OI_ObjAPI2.dll");
                    _oiApiConnected = true;
                    retVal = true;
                }
                else
                {
                    // Failures of the ObjectiveAPI* calls in this class read their text through
                    // GetApiErrorMessageEx, while the ObjPB* calls use GetApiErrorMessage.
                    _pluginLogger.LogErrorSevere("Failed to connect to Objective via OI_ObjAPI2.dll: {0}", ObjectiveHelper.GetApiErrorMessageEx());
                    retVal = false;
                }          
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                retVal = false;
            }
            return retVal;
        }


        /// <summary>
        /// Verify that the current connection is still valid by performing a knock-knock test
        /// </summary>
        private void ValidateConnection()
        {
            // The check runs only for the main session. When _objPbConnected is false, nothing is
            // called and the flag stays false.
            try
            {
                if (_objPbConnected)
                {
                    _pluginLogger.LogInfoDetail("Checking connection to server is alive: UserId={0}; HomeFolderId={1}", CurrentUserID, HomeFolderId);
                    // The home folder ID stored by Connect serves as a probe: a handle of 0 is
                    // taken as a sign that the session is no longer usable.
                    int hFolder = ObjectiveAPI.ObjPBGetObjectHdl(HomeFolderId);
                    try
                    {
                        if (hFolder == 0)
                        {
                            _pluginLogger.LogWarnNormal("Check connection failed - {0}", ObjectiveHelper.GetApiErrorMessage());
                            // Disconnect clears both flags and every stored property, so a later
                            // IsConnected returns false without another probe succeeding.
                            Disconnect();
                        }
                    }
                    finally
                    {
                        // The handle is freed in finally even when it is 0, so the probe never
                        // leaves a handle open whichever branch ran.
                        ObjectiveHelper.FreeObjectHandle(ref hFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failed probe that throws leaves the
                // connection flags as they were.
                _pluginLogger.LogException(ex);
            }
        }


        /// <summary>
        /// Checks whether connected to Objective
        /// </summary>
        internal bool IsConnected
        {
            get
            {
                // Each read of IsConnected makes a server round trip through ValidateConnection.
                // The second session's flag is not part of the result.
                ValidateConnection();
                return (_objPbConnected);
            }
        }


        /// <summary>
        /// Disconnect from Objective
        /// </summary>
        internal void Disconnect()
        {
            // Each session is closed only if its own flag is set, so calling Disconnect when
            // nothing is connected makes no native calls.
            try
            {
                if (_objPbConnected || _oiApiConnected)
                {
                    _pluginLogger.LogInfoNormal("Disconnecting existing existing Objective session");
                    if (_objPbConnected)
                        ObjectiveAPI.ObjPBDisconnectObjective();

                    if (_oiApiConnected)
                        ObjectiveAPI.ObjectiveAPICloseSession();
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
            finally
            {
                // The finally block resets every property and flag even when a native disconnect
                // throws, so after Disconnect the object always reports itself as not connected.
                Server = "";
                Port = 0;
                Username = "";
                Password = "";
                CurrentUserID = "";
                HomeFolderId = "";
                _objPbConnected = false;
                _oiApiConnected = false;
            }
            
        }


        /// <summary>
        /// Given a field name, determine the object ID
        /// </summary>
        /// <param name="field_name"></param>
        /// <returns></returns>
        internal string GetFieldIdByName(string field_name)
        {
            // Returns "" on an API failure or an exception. GetFieldObjectType passes the result
            // straight on without checking for "".
            try
            {
                string retValue;

                var idTypeSB = new StringBuilder(new string('\0', 32));
                // The builder's capacity of 32 is passed as the buffer size, so a field ID longer
                // than that cannot be returned whole.
                if (ObjectiveAPI.ObjPBGetFieldIdByName(field_name, idTypeSB, idTypeSB.Capacity) == 0)
                {
                    retValue = idTypeSB.ToString();
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Get Field By Name error: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = "";
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
        }


        /// <summary>
        /// Given an object type name, determine the object ID
        /// </summary>
        /// <param name="type_name"></param>
        /// <returns></returns>
        internal string GetObjectTypeIdByName(string type_name)
        {
            // The buffer is created before the try block. Only the native call and the logging are
            // protected by the catch.
            var typeNameSB = new StringBuilder(new string('\0', 32));
            try
            {
                _pluginLogger.LogInfoDetail("Getting object type by name: {0}", type_name);
                string retValue;

                // Success returns the ID text. Failure returns "" after logging, so callers cannot
                // tell an unknown type name apart from an API error.
                if (ObjectiveAPI.ObjPBGetObjTypeIdByName(type_name, typeNameSB, typeNameSB.Capacity) == 0)
                {
                    retValue = typeNameSB.ToString();
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Get Object Type ID By Name error: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = "";
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            
        }


        /// <summary>
        /// Fetch the properties of an Objective field
        /// </summary>
        /// <param name="field_id"></param>
        /// <param name="field_type"></param>
        /// <param name="max_length"></param>
        /// <returns></returns>
        internal bool GetFieldProperties(string field_id, ref string field_type, ref int max_length)
        {
            // On failure, field_type and max_length keep the values the caller passed in, except
            // in the case noted at the Parse line.
            bool retValue = false;
            StringBuilder sbf;
            int hndObjectTypeField = 0;
            try
            {                             
                hndObjectTypeField = ObjectiveAPI.ObjPBGetObjectHdl(field_id);                
                // Only a positive handle counts as success here. Some other methods in this class
                // accept any non-zero handle.
                if (hndObjectTypeField > 0)
                {
                    sbf = new StringBuilder(new string('\0', 32));
                    // The return codes of the attribute reads are not checked. An unreadable
                    // attribute comes back as whatever the buffer holds.
                    ObjectiveAPI.ObjPBGetObjectAttr(hndObjectTypeField, "id_type", sbf, sbf.Capacity);
                    field_type = sbf.ToString();
                    sbf = new StringBuilder(new string('\0', 32));
                    ObjectiveAPI.ObjPBGetObjectAttr(hndObjectTypeField, "num_max_length", sbf, sbf.Capacity);
                    // If num_max_length is empty or not numeric, Int32.Parse throws, the catch
                    // returns false, and field_type has already been overwritten with the new
                    // value.
                    max_length = Int32.Parse(sbf.ToString());
                    retValue = true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Get Field Properties error: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hndObjectTypeField);
            }
        }


        /// <summary>
        /// Fetch a set catalogue field Ids and translate into names
        /// </summary>
        /// <param name="catalogue_id"></param>
        /// <param name="field_names"></param>
        /// <param name="field_ids"></param>
        /// <returns></returns>
        internal bool GetCatalogueFields(string catalogue_id, out string[] field_names, out string[] field_ids)
        {
            // Both out arrays start as null and stay null on every failure path, so callers must
            // check the return value before using them.
            int res;
            var hndCat = 0;
            int searchResults = 0;
            StringBuilder catFieldsSB;
            StringBuilder catFieldValuesSB;

            bool retVal = false;
            field_names = null;
            field_ids = null;

            try
            {
                // 25000-character buffers leave room for a long comma-separated list of field IDs.
                catFieldsSB = new StringBuilder(new string('\0', 25000));
                catFieldValuesSB = new StringBuilder(new string('\0', 25000));
                res = -1;

                // The Version comparison counts 7.5.0 and any 8.x as at least 7.5, so they use the
                // definition call. The default 7.0.0 takes the older branch.
                if (ApiVersion >= new Version(7, 5))
                {
                    // From API v7.5 onwards use ObjPBGetCatDefinition
                    _pluginLogger.LogInfoDetail("Getting catalogue fields using ObjPBGetCatDefinition");
                    res = ObjectiveAPI.ObjPBGetCatDefinition(catalogue_id, catFieldsSB, catFieldsSB.Capacity, ref searchResults);                    
                }
                else
                {
                    // For API versions before 7.5, use the deprecated ObjPBGetCatData method
                    _pluginLogger.LogInfoDetail("Getting catalogue fields using ObjPBGetCatData");                   
                    // In this branch the catalogue handle is taken against the fixed object ID
                    // "fA0". In the other branch hndCat stays 0, and the finally block still
                    // passes it to FreeCatalogueHandle.
                    hndCat = ObjectiveAPI.ObjPBGetCatHandle("fA0", catalogue_id);
                    if (hndCat > 0)
                    {
                        res = ObjectiveAPI.ObjPBGetCatData(hndCat, catFieldsSB, catFieldsSB.Capacity, catFieldValuesSB, catFieldValuesSB.Capacity, ref searchResults);                        
                    }
                    else
                    {
                        // After this error, res is still -1, so the check below also takes its
                        // failure branch and logs a second message.
                        _pluginLogger.LogErrorSevere("Error in Get Catalogue Fields: Unable to get Catalogue Handle: {0}", ObjectiveHelper.GetApiErrorMessage());
                        retVal = false;
                    }
                }                

                if (res == 0)
                {
                    // The result is a comma-separated list. For example, "X1,X2" yields two IDs,
                    // each of which costs one handle lookup in GetObjectNameUsingID.
                    field_ids = catFieldsSB.ToString().Split(',');
                    if (field_ids.Length > 0)
                    {
                        field_names = new String[field_ids.Length];
                        for (int i = 0; i < field_ids.Length; i++)
                        {
                            // A name that cannot be resolved comes back as "" and an error is
                            // logged. The two arrays stay the same length and index-aligned.
                            field_names[i] = GetObjectNameUsingID(field_ids[i]);
                        }
                    }
                    retVal = true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Get Catalogue Fields: Unable to get Catalogue Handle: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retVal = false;
                }

                return retVal;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // Runs on every path, including early returns and exceptions, so a handle obtained
                // in the older branch is always released.
                ObjectiveHelper.FreeCatalogueHandle(ref hndCat);
            }
        }


        /// <summary>
        /// Returns "" when the handle lookup fails, when the name attribute cannot be read, or when
        /// an exception is thrown. When log_errors is false, the first two cases are silent.
        /// </summary>
        internal string GetObjectNameUsingID(string object_id, bool log_errors = true)
        {
            var hndObject = 0;
            try
            {
                hndObject = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                if (hndObject == 0)
                {
                    if (log_errors)
                    {
                        _pluginLogger.LogErrorSevere("Unable to retrieve Object Name: {0}", ObjectiveHelper.GetApiErrorMessage());
                    }
                    return "";
                }
                else
                {
                    // Names get a 255-character buffer, while IDs elsewhere in this class get 32.
                    var sbObjName = new StringBuilder(new string('\0', 255));
                    if (ObjectiveAPI.ObjPBGetObjectAttr(hndObject, "name", sbObjName, sbObjName.Capacity) == 0)
                    {
                        return sbObjName.ToString();
                    }
                    else
                    {
                        if (log_errors)
                        {
                            _pluginLogger.LogErrorSevere("Unable to retrieve Object Name: {0}", ObjectiveHelper.GetApiErrorMessage());
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            finally
            {
                // The handle is freed on every path. This includes the zero handle from a failed
                // lookup.
                ObjectiveHelper.FreeObjectHandle(ref hndObject);
            }
        }


        /// <summary>
        /// Returns the id_supertype attribute of a type object, or "" if no handle could be
        /// obtained. The attribute read's return code is ignored, so an empty attribute also yields
        /// "".
        /// </summary>
        internal string GetSuperTypeId(string object_type_id)
        {
            string retValue = "";
            StringBuilder sbf;
            int hndObjectType = 0;
            try
            {
                hndObjectType = ObjectiveAPI.ObjPBGetObjectHdl(object_type_id);
                if (hndObjectType > 0)
                {
                    sbf = new StringBuilder(new string('\0', 32));
                    ObjectiveAPI.ObjPBGetObjectAttr(hndObjectType, "id_supertype", sbf, sbf.Capacity);
                    retValue = sbf.ToString();
                }
                else
                {
                    retValue = "";
                    _pluginLogger.LogErrorSevere("Unable to retrieve Super Type ID: {0}", ObjectiveHelper.GetApiErrorMessage());                    
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hndObjectType);
            }

        }

        /// <summary>
        /// Same handle-then-attribute pattern as GetSuperTypeId, here reading id_type_catalogue.
        /// Failure is reported only as "" plus a log entry.
        /// </summary>
        internal string GetObjectCatalogueId(string object_id)
        {
            string retValue = "";
            StringBuilder sbf;
            int hndObjectType = 0;
            try
            {
                hndObjectType = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                if (hndObjectType > 0)
                {
                    sbf = new StringBuilder(new string('\0', 32));
                    ObjectiveAPI.ObjPBGetObjectAttr(hndObjectType, "id_type_catalogue", sbf, sbf.Capacity);
                    retValue = sbf.ToString();
                }
                else
                {
                    retValue = "";
                    _pluginLogger.LogErrorSevere("Unable to retrieve Catalogue ID: {0}", ObjectiveHelper.GetApiErrorMessage());
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hndObjectType);
            }
        }

        /// <summary>
        /// Three-way result: 1 when a parent ID was read, 0 when the attribute is empty (for
        /// example a top-level object), and -1 when no handle was obtained or an exception was
        /// thrown.
        /// </summary>
        internal int GetObjectParentId(string object_id, ref string parent_id)
        {
            int retVal = -1;
            StringBuilder sbf;
            int hndObjectType = 0;
            try
            {
                hndObjectType = ObjectiveAPI.ObjPBGetObjectHdl(object_id);
                if (hndObjectType > 0)
                {
                    sbf = new StringBuilder(new string('\0', 32));
                    ObjectiveAPI.ObjPBGetObjectAttr(hndObjectType, "id_parent", sbf, sbf.Capacity);
                    parent_id = sbf.ToString();

                    // An empty parent_id gives 0 and a non-empty one gives 1. The attribute read's
                    // own return code plays no part.
                    retVal = String.IsNullOrEmpty(parent_id) ? 0 : 1;           
                }
                else
                {
                    parent_id = "";
                    retVal = -1;
                    _pluginLogger.LogErrorSevere("Unable to retrieve Object Parent ID: {0}", ObjectiveHelper.GetApiErrorMessage());
                }
                return retVal;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hndObjectType);
            }
        }

        /// <summary>
        /// The catalogue handle is obtained for the object and catalogue pair, then the named field
        /// is read from it. Returns true only if both steps succeed.
        /// </summary>
        internal bool GetObjectCatalogueFieldValue(string object_id, string catalogue_id, string field_name, ref string out_field_value)
        {
            var hCat = 0;
            bool retValue = false;
            try
            {
                _pluginLogger.LogInfoNormal("Getting field value from: ObjectID = {0}, CatalogueID = {1}, FieldName = {2}", object_id, catalogue_id, field_name);
                // Cleared first so that every failure path except an exception thrown by the
                // logger leaves out_field_value empty.
                out_field_value = "";
                hCat = ObjectiveAPI.ObjPBGetCatHandle(object_id, catalogue_id);
                if (hCat > 0)
                {
                    var valueSB = new StringBuilder(new string('\0', 255));
                    if (ObjectiveAPI.ObjPBGetCatFieldValue(hCat, field_name, valueSB, valueSB.Capacity) == 0)
                    {
                        out_field_value = valueSB.ToString();
                        _pluginLogger.LogInfoDetail("Field {0} value = {1}", field_name, out_field_value);
                        retValue = true;
                    }
                    else
                    {
                        out_field_value = "";
                        retValue = false;
                        _pluginLogger.LogErrorSevere("Error in Get Object Catalogue Field Value: Unable to get field {0} value from object = {1}: {2}", field_name, object_id, ObjectiveHelper.GetApiErrorMessage());
                    }
                }
                else
                {
                    retValue = false;
                    _pluginLogger.LogErrorSevere("Unable to retrieve catalogue handle: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // The catalogue handle is freed in finally, even when it is 0 after a failed
                // lookup.
                ObjectiveHelper.FreeCatalogueHandle(ref hCat);
            }
        }


        /// <summary>
        /// Format a date string to the format expected by Objective based on 
        /// the API version
        /// </summary>
        /// <param name="date_string"></param>
        /// <returns></returns>
        internal string FormatDateValue(string date_string)
        {
            // Returns date_string unchanged when it cannot be parsed or when formatting throws, so
            // callers always get a string back.
            try
            {
                DateTime parsedDate;

                // The first attempt is the culture-dependent general parse. The exact formats
                // below are tried only if this fails.
                if (!DateTime.TryParse(date_string, out parsedDate))
                {                    
                    // DefaultThreadCurrentCulture is null unless it has been set. TryParseExact
                    // then falls back to the current thread culture.
                    var cultureInfo = CultureInfo.DefaultThreadCurrentCulture;
                    var formats = new[] {  "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "dd-MM-yyyy", "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" };
                    
                    // n.b. AssumeLocal seems to make no difference here                                                
                    if (!DateTime.TryParseExact(date_string, formats, cultureInfo, DateTimeStyles.AssumeLocal, out parsedDate))
                    {
                        _pluginLogger.LogWarnNormal("Unable to parse date value '" + date_string + "' to apply formatting");
                        return date_string;
                    }
                }

                bool timeProvided = false;
                // Matches a trailing space followed by a time such as " 0915", " 09:15" or "
                // 09:15:30". Only then does the output keep a time part. A value parsed with a
                // time in any other form loses that time.
                if (CommonFunctions.StringContainsRegex(date_string, @" (\d\d\:?\d\d(\:?\d\d)?)$", true))
                {
                    _pluginLogger.LogInfoDetail("Date string has time component");
                    timeProvided = true;
                }

                string formatterString;
                // Only the major version matters here. 8.x produces dashes, while 7.x and the
                // 7.0.0 default produce slashes.
                if (ApiVersion.Major >= 8)
                {
                    // Objective 8 uses dd-mm-yyyy format
                    formatterString = timeProvided ? "dd-MM-yyyy HH:mm:ss" : "dd-MM-yyyy";
                }
                else
                {
                    // Objective 7 uses dd/mm/yyyy format
                    formatterString = timeProvided ? "dd/MM/yyyy HH:mm:ss" : "dd/MM/yyyy";
                }                

                // In .NET custom formats, '/' is replaced by the current culture's date separator
                // while '-' is written literally. The slash form therefore depends on the thread
                // culture.
                var retVal = parsedDate.ToString(formatterString);
                _pluginLogger.LogInfoDetail("Date after conversion = {0}", retVal);
                return retVal;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return date_string;
            }
        }

        
        /// <summary>
        /// Search for objects in Objective that match the given search conditions
        /// </summary>
        /// <param name="search_object_type"></param>
        /// <param name="search_conditions"></param>
        /// <param name="max_search_results"></param>
        /// <param name="include_parent_info"></param>
        /// <param name="search_results"></param>
        /// <returns></returns>
        internal bool SearchObjects(string search_object_type, SearchConditions search_conditions, int max_search_results, bool include_parent_info, out ObjectivePlugin.Objective.Types.SearchResult[] search_results)
        {
            // search_results stays null unless the native search succeeds. After a successful
            // search it is never null, though it may be empty.
            bool retValue = false;
            search_results = null;
            try
            {
                var queryStr = search_conditions.GetQueryString();
                var hSearch = 0;
                var numResults = 0;

                _pluginLogger.LogInfoNormal("Search Query = {0}", queryStr);
                // One native call returns both a search handle and the hit count. The results are
                // then read one by one from the handle.
                var res = ObjectiveAPI.ObjPBSearchObject2(search_object_type, queryStr, max_search_results, ref hSearch, ref numResults);
                _pluginLogger.LogInfoNormal("Search returned {0} results", numResults);

                if (res == 0)
                {
                    try
                    {
                        var results = new List<ObjectivePlugin.Objective.Types.SearchResult>();
                        // Result indexes are 1-based, running from 1 to numResults inclusive.
                        for (int i = 1; i <= numResults; i++)
                        {
                            int hResult = 0;
                            res = ObjectiveAPI.ObjPBGetSearchResult(hSearch, i, ref hResult);
                            // A result that cannot be fetched is skipped without a log entry, so
                            // the returned array can be shorter than numResults.
                            if (res != 0)
                                continue;

                            ObjectivePlugin.Objective.Types.SearchResult searchResult;
                            searchResult = new ObjectivePlugin.Objective.Types.SearchResult();
                            // A fresh, null-filled buffer is used for each attribute, so a short
                            // value never carries over text from the previous read. IDs get 32
                            // characters, names 255.
                            var sbAttr = new StringBuilder(new string('\0', 32));
                            res = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "id_object", sbAttr, sbAttr.Capacity);
                            searchResult.ItemId = sbAttr.ToString().Trim();

                            sbAttr = new StringBuilder(new string('\0', 255));
                            res = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "name", sbAttr, sbAttr.Capacity);
                            searchResult.ItemName = sbAttr.ToString().Trim();

                            // Including parent info costs one more attribute read and one more
                            // handle lookup per result, through GetObjectNameUsingID.
                            if (include_parent_info)
                            {
                                sbAttr = new StringBuilder(new string('\0', 32));
                                res = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "id_parent", sbAttr, sbAttr.Capacity);
                                searchResult.ParentId = sbAttr.ToString().Trim();
                                // ParentName is resolved only when the id_parent read succeeded.
                                // Otherwise it keeps the SearchResult default.
                                if (res == 0)
                                {
                                    searchResult.ParentName = GetObjectNameUsingID(searchResult.ParentId);
                                }
                            }
                            
                            results.Add(searchResult);
                        }

                        search_results = results.ToArray();
                        retValue = true;
                    }
                    finally
                    {
                        // The search handle is released once every result has been copied out,
                        // including when the loop throws.
                        ObjectiveHelper.FreeSearchResults(ref hSearch);
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Search Objects: {0}", ObjectiveHelper.GetApiErrorMessage());
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }


        /// <summary>
        /// Search for a child item in the given folder based on the name value
        /// </summary>
        /// <param name="parent_folder_id"></param>
        /// <param name="search_child_name"></param>
        /// <param name="object_type_id"></param>
        /// <returns></returns>
        internal string GetFolderChildIdByName(string parent_folder_id, string search_child_name, string object_type_id)
        {
            // Outcomes: the matching child's ID, "" when there is no match, no children or an
            // exception, and "-1" when the children listing itself failed. Callers must tell ""
            // and "-1" apart.
            int max_children = 5000;            
            int hSearch = 0;
            int numResults = 0;
            StringBuilder sbf;
            bool performedMatch = false;
            string retValue = "";
            try
            {
                // The ID list for up to max_children (5000) children must fit in 25000 characters.
                var folderContents = new StringBuilder(new string('\0', 25000));                

                _pluginLogger.LogInfoNormal("Getting folder {0} child objects", parent_folder_id);
                if (ObjectiveAPI.ObjPBGetObjectChildren(parent_folder_id, max_children, folderContents, folderContents.Capacity, ref numResults) == 0)
                {
                    if (numResults > 0)
                    {
                        string[] folderChilds = folderContents.ToString().Split(',');

                        // The loop stops at the first child whose type and name both match, so
                        // with duplicate names the earliest in the list wins.
                        for (int i = 0; !performedMatch && i < folderChilds.Length; i++)
                        {
                            performedMatch = false;
                            string childId = folderChilds[i];

                            int hChild = ObjectiveAPI.ObjPBGetObjectHdl(childId);
                            if (hChild > 0)
                            {
                                sbf = new StringBuilder(new string('\0', 32));
                                ObjectiveAPI.ObjPBGetObjectAttr(hChild, "id_type_definition", sbf, sbf.Capacity);
                                // An empty object_type_id accepts children of any type. Type and
                                // name comparisons both ignore case under the current culture.
                                if (String.Equals(sbf.ToString(), object_type_id, StringComparison.CurrentCultureIgnoreCase) || String.IsNullOrEmpty(object_type_id))
                                {
                                    sbf = new StringBuilder(new string('\0', 255));
                                    ObjectiveAPI.ObjPBGetObjectAttr(hChild, "name", sbf, sbf.Capacity);

                                    performedMatch = String.Equals(sbf.ToString(), search_child_name, StringComparison.CurrentCultureIgnoreCase);

                                    if (performedMatch)
                                    {
                                        retValue = childId;
                                    }                                  
                                }

                                // Each child handle is freed inside the loop before the next
                                // lookup. A child whose handle is 0 is skipped.
                                ObjectiveHelper.FreeObjectHandle(ref hChild);
                            }
                        }

                        if (!performedMatch)
                        {
                            _pluginLogger.LogInfoNormal("Search for child '{0}' in folder '{1}' returned no matches.", search_child_name, parent_folder_id);
                        }
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Search for child '{0}' in folder {1} returned no results.", search_child_name, parent_folder_id);
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Get Folder Child ID By Name: Get object children failed: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = "-1";
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeSearchResults(ref hSearch);
            }
        }


        /// <summary>
        /// Create a new Objective folder within the specified parent folder
        /// </summary>
        /// <param name="parent_folder_id"></param>
        /// <param name="new_folder_name"></param>
        /// <param name="type_definition_id"></param>
        /// <param name="new_folder_id"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        internal bool CreateFolder(string parent_folder_id, string new_folder_name, string type_definition_id, ref string new_folder_id,  ref string error_message)
        {
            // new_folder_id is written only on success. error_message is "" on success and on
            // exceptions, and holds the API text when the native call fails.
            bool retValue = false;
            try
            {
                int returnCode;
                var nsbNewFolderId = new StringBuilder(new string('\0', 32));
                error_message = "";

                // From API v7.0.5 onwards use ObjPBAddFolder
                if (ApiVersion >= new Version(7, 0, 5))
                {
                    _pluginLogger.LogInfoDetail("Executing ObjPBAddFolder, FolderName = {0}, ParentId={1}", new_folder_name, parent_folder_id);
                    returnCode = ObjectiveAPI.ObjPBAddFolder(new_folder_name, parent_folder_id, "", type_definition_id, 0, "", nsbNewFolderId);
                }
                else
                {
                    // For API versions before 7.0.5, use the deprecated ObjPBAddFolderOld
                    _pluginLogger.LogInfoDetail("Executing ObjPBAddFolderOld, FolderName = {0}, ParentId={1}", new_folder_name, parent_folder_id);
                    returnCode = ObjectiveAPI.ObjPBAddFolderOld(new_folder_name, parent_folder_id, "", type_definition_id, 0, nsbNewFolderId);
                }

                if (returnCode == 0)
                {
                    new_folder_id = nsbNewFolderId.ToString();
                    _pluginLogger.LogInfoNormal("Created folder '{0}', Id={1}", new_folder_name, new_folder_id);
                    retValue = true;
                }
                else
                {
                    error_message = ObjectiveHelper.GetApiErrorMessage();
                    _pluginLogger.LogWarnSevere("Add folder failed - {0}", error_message);
                    retValue = false;
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }


        /// <summary>
        /// Create a new file in the specified folder
        /// </summary>
        /// <param name="create_options"></param>
        /// <param name="new_file_id"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        internal bool CreateFile(CreateSubFileOptions create_options, out string new_file_id, out string error_message)
        {
            // Both out parameters are set before the try block, so they are "" on every failure
            // path, including exceptions.
            bool retValue = false;
            new_file_id = "";
            error_message = "";
            try
            {                
                var sbNewFileId = new StringBuilder(new string('\0', 32));
                error_message = "";

                _pluginLogger.LogInfoDetail("Executing ObjPBAddPhysicalFile2, FileName = {0}, ParentId={1}", create_options.SubFileName, create_options.ParentFolderId);
                // All arguments are positional. Only the CreateSubFileOptions values vary per
                // call, and the literals in between must stay in the order the ObjectiveAPI
                // declaration expects.
                var returnCode = ObjectiveAPI.ObjPBAddPhysicalFile2(
                    create_options.SubFileName, create_options.ParentFolderId, create_options.HomeLocationId, create_options.FileNumber, create_options.SubFileTypeId, create_options.DisposalScheduleId, "", 0, create_options.PrimaryKeyword, "v", "", "", "", "", "", "", "r", create_options.FileSeriesId, "", "", "", "n", sbNewFileId);                
                    
                if (returnCode == 0)
                {
                    new_file_id = sbNewFileId.ToString();
                    _pluginLogger.LogInfoNormal("Created file '{0}', Id={1}", create_options.SubFileName, new_file_id);
                    retValue = true;
                }
                else
                {
                    error_message = ObjectiveHelper.GetApiErrorMessage();
                    _pluginLogger.LogWarnSevere("Add file failed - {0}", error_message);
                    retValue = false;
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }            
        }

        /// <summary>
        /// Upload a document file to a specified folder
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="parent_id"></param>
        /// <param name="document_name"></param>
        /// <param name="object_type_id"></param>
        /// <param name="comment"></param>
        /// <param name="owner_id"></param>
        /// <param name="status"></param>
        /// <param name="corporate_value"></param>
        /// <param name="classification_id"></param>
        /// <param name="new_document_id"></param>
        /// <returns></returns>
        internal bool AddDocument(string file_path, string parent_id, string document_name, string object_type_id, string comment, string owner_id, DocumentStates status, bool corporate_value, int classification_id, out string new_document_id)
        {
            // The state code is computed with an empty document ID. A Current state therefore
            // becomes Draft with a warning, and an unknown state throws and is caught below,
            // returning false.
            bool retValue = false;
            new_document_id = "";
            try
            {
                string sStatus = DocumentStateToCode(status, "");
                // The corporate value flag is sent as "Y" or "N".
                string sCV = corporate_value ? "Y" : "N";
                var sbDocId = new StringBuilder(new string('\0', 32));

                if (ObjectiveAPI.ObjPBAddDocument2(file_path, parent_id, document_name, object_type_id, comment, owner_id, sStatus, sCV, "", classification_id, sbDocId) == 0)
                {
                    _pluginLogger.LogInfoNormal("Successfully added document '{0}' to objective", document_name);
                    new_document_id = sbDocId.ToString();
                    retValue = true;
                }
                else
                {
                    _pluginLogger.LogWarnSevere("Failed to add document '{0}' to parent '{1}'. {2}", document_name, parent_id, ObjectiveHelper.GetApiErrorMessage());
                    // The extended hint is logged over three entries and also sent once, in full,
                    // as the user-facing message.
                    _pluginLogger.LogWarnSevere(" (Check that you have specified a valid document type, that the user has permissions to use that document type,");
                    _pluginLogger.LogWarnSevere(" the document type can be applied to the target folder, the user has permissions to write to the target folder, and that any mandatory values for status, corporate value or classification are being set.");
                    _pluginLogger.LogWarnSevere(" An error at this point is not caused by custom attributes. Try saving a document using the Objective Client with similar settings and see if that works!)");
                    _pluginLogger.LogUserErrorMessage("Add Document error: {0} (Check that you have specified a valid document type, that the user has permissions to use that document type, the document type can be applied to the target folder, the user has permissions to write to the target folder, and that any mandatory values for status, corporate value or classification are being set. An error at this point is not caused by custom attributes. Try saving a document using the Objective Client with similar settings and see if that works!)", ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// Flow: resolve the name if it is missing, download the current version to the temp
        /// directory, append file_path's pages into that copy through document_tools, then upload
        /// the copy as a new version through UpdateDocument.
        /// </summary>
        internal bool AppendDocument(DocumentTools document_tools, string file_path, string document_id, string document_name, string change_reason, string note, DocumentStates document_status)
        {
            bool retValue = false;
            try
            {
                // An empty document_name is replaced by the server name. That name is also used as
                // the download file name and is passed to UpdateDocument, so the title is sent
                // explicitly.
                document_name = !String.IsNullOrEmpty(document_name) ? document_name : GetObjectNameUsingID(document_id);
                var tempDirectory = Path.GetTempPath();
                string downloadedFilePath = "";

                // GetTempPath ends with a separator, which TrimEnd removes before the directory is
                // passed to the native download.
                if (GetDocumentFile(document_id, tempDirectory.TrimEnd('\\'), document_name, out downloadedFilePath))
                {
                    _pluginLogger.LogInfoDetail("Appending file '{0}' to temp file '{1}'", file_path, downloadedFilePath);

                    // Extensions are compared ignoring case, so ".PDF" matches ".pdf". Appending
                    // is attempted only for files of the same type.
                    if (Path.GetExtension(file_path).Equals(Path.GetExtension(downloadedFilePath), StringComparison.InvariantCultureIgnoreCase))
                    {
                        document_tools.AppendPages(file_path, downloadedFilePath);
                        // The return value reflects the upload only. AppendPages either completes
                        // or throws, and a throw is caught below.
                        retValue = UpdateDocument(downloadedFilePath, document_id, document_name, change_reason, note, document_status);
                    }
                    else
                    {
                        _pluginLogger.LogWarnNormal("Target file type does not match source file type - {0}", ObjectiveHelper.GetApiErrorMessage());
                        retValue = false;
                    }
                    
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Unable to retrieve parent document - {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                retValue = false;
            }
            return retValue;
        }


        /// <summary>
        /// Reads the document's version ID with an empty version argument, then uploads file_path
        /// against that version ID through ObjPBUploadDocument. Returns false if either native call
        /// fails.
        /// </summary>
        internal bool ReplaceDocument(string file_path, string document_id)
        {
            bool retValue = false;
            try
            {
                var sbVersionId = new StringBuilder(new string('\0', 32));

                _pluginLogger.LogInfoNormal("Getting document {0} version id", document_id);
                if (ObjectiveAPI.ObjPBGetVersionID(document_id, "", sbVersionId, sbVersionId.Capacity) == 0)
                {
                    var versionId = sbVersionId.ToString();
                    _pluginLogger.LogInfoNormal("Replacing document version: {0}", versionId);

                    if (ObjectiveAPI.ObjPBUploadDocument(document_id, versionId, file_path) == 0)
                    {
                        _pluginLogger.LogInfoNormal("Document replaced successfully");
                        retValue = true;;
                    }
                    else
                    {
                        _pluginLogger.LogWarnNormal("Unable to replace document - {0}", ObjectiveHelper.GetApiErrorMessage());
                        retValue = false;
                    }
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Unable to get document version id - {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }            
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                retValue = false;
            }

            return retValue;
        }


        /// <summary>
        /// The comment is written through an object handle. A zero handle means the document could
        /// not be located, which is logged at info level and returns false.
        /// </summary>
        internal bool UpdateDocumentComment(string document_id, string comment)
        {
            bool retValue = false;
            var hDocument = 0;
            try
            {
                _pluginLogger.LogInfoDetail("Adding comment to existing document {0}", document_id);
                hDocument = ObjectiveAPI.ObjPBGetObjectHdl(document_id);
                if (hDocument > 0)
                {
                    if (ObjectiveAPI.ObjPBSetObjectComment(hDocument, comment) == 0)
                    {
                        _pluginLogger.LogInfoNormal("Comment successfully");
                        retValue = true;
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Failed to update comment: {0}", ObjectiveHelper.GetApiErrorMessage());
                        retValue = false;
                    }
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Update comment failed: Unable to locate document: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }

                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // The handle is released on every path, including when the lookup returned 0.
                ObjectiveHelper.FreeObjectHandle(ref hDocument);
            }
        }


        internal bool UpdateDocument(string file_path, string document_id, string document_name, string change_reason, string note, DocumentStates document_status)
        {
            bool retValue = false;
            try
            {
                // If a document title is not explicitly provided, assume:
                // - we are uploading a new document version, and
                // - the new version should retain the existing version title

                string objectiveDocumentState = DocumentStateToCode(document_status, document_id);

                if (String.IsNullOrEmpty(document_name))
                {
                    _pluginLogger.LogInfoNormal("Uploading version to existing document {0}, retaining existing title", document_id);
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Uploading version to existing document {0}, updating title to '{1}'", document_id, document_name);
                }

                // An empty document_name is passed through as "", which the log above describes as
                // keeping the existing title.
                if (ObjectiveAPI.ObjPBUpdateDocument(document_id, document_name, file_path, change_reason, note, objectiveDocumentState) == 0)
                {
                    _pluginLogger.LogInfoNormal("Version uploaded successfully");
                    retValue = true;
                }
                else
                {
                    var error_string = "Failed to upload version to document: " + ObjectiveHelper.GetApiErrorMessage();
                    _pluginLogger.LogWarnNormal(error_string);
                    _pluginLogger.LogUserErrorMessage(error_string);
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                retValue = false;
            }

            return retValue;
        }


        /// <summary>
        /// Unlike most methods here, this one throws on failure instead of returning a flag, so
        /// callers need their own try/catch. version_no appears only in the error messages; the
        /// native call always receives "".
        /// </summary>
        internal string GetVersionId(string document_id, string version_no)
        {
            _pluginLogger.LogInfoNormal("Getting document {0} version id", document_id);
            var sbVersionId = new StringBuilder(new string('\0', 32));
            if (ObjectiveAPI.ObjPBGetVersionID(document_id, "", sbVersionId, sbVersionId.Capacity) == 0)
            {
                var versionId = sbVersionId.ToString();
                // A zero return with an empty ID is treated as a failure and thrown as an
                // exception.
                if (string.IsNullOrEmpty(versionId))
                {
                    _pluginLogger.LogWarnNormal("ObjPBGetVersionID was successful but returned an empty version id.");
                    throw new Exception("Unexpected version id returned from server for document " + document_id + ", version '" + version_no + "'.");
                }
                _pluginLogger.LogInfoNormal("Document version id = " + versionId);
                return versionId;
            }

            throw new Exception("Could not version id for document '" + document_id + "' version no '" + version_no + "'. Error = " + ObjectiveHelper.GetApiErrorMessage());
        }


        internal bool SetCorporateValue(string document_id, bool corporate_value)
        {
            // The argument check sits outside the try block, so ArgumentNullException reaches the
            // caller for a null or empty ID instead of becoming false.
            if (String.IsNullOrEmpty(document_id))
                throw new ArgumentNullException("document_id");
        
            // retValue starts true and is cleared by each failure branch. Reaching the end without
            // a failure means success.
            bool retValue = true;
            var hDocument = 0;
            
            try
            {
                _pluginLogger.LogInfoDetail("Getting handle for object id " + document_id);
                hDocument = ObjectiveAPI.ObjPBGetObjectHdl(document_id);                
                if (hDocument > 0)
                {
                    _pluginLogger.LogInfoNormal(String.Format("Setting corporate value flag = '{0}'", corporate_value));

                    if (ObjectiveAPI.ObjPBChangeCorporateValue(hDocument, corporate_value) != 0)
                    {
                        _pluginLogger.LogWarnNormal("Failed to set corporate value flag: " + ObjectiveHelper.GetApiErrorMessage());
                        retValue = false;
                    }
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Set corporate value flag failed: Unable to locate document: " + ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                retValue = false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hDocument);
            }
            return retValue;
        }


        /// <summary>
        /// Finds a file by exact file number. The query is built with BuildSimpleSearchQuery, and
        /// the search type is the name resolved from the fixed ID "dotdA11". Both out values are ""
        /// unless exactly one hit is found.
        /// </summary>
        internal bool GetFileByNumber(string file_number, out string file_id, out string file_name)
        {
            bool retValue = false;
            var hObject = 0; 
            int hSearch = 0;
            int numResults = 0;
            StringBuilder sbf;
            string queryStr = "";
            string fileObjectType = "";
            file_id = "";
            file_name = "";
            try
            {
                queryStr = BuildSimpleSearchQuery("file number", "is exactly", file_number);
                fileObjectType = GetObjectNameUsingID("dotdA11");

                _pluginLogger.LogInfoNormal("Search Query = {0}", queryStr);
                // Requests at most one result, so the numResults == 1 check below is the success
                // condition.
                if (ObjectiveAPI.ObjPBSearchObject2(fileObjectType, queryStr, 1, ref hSearch, ref numResults) == 0)
                {
                    if (numResults == 1)
                    {                        
                        _pluginLogger.LogInfoDetail("Extracting search result object handle");
                        ObjectiveAPI.ObjPBGetSearchResult(hSearch, 1, ref hObject);

                        sbf = new StringBuilder(new string('\0', 32));
                        ObjectiveAPI.ObjPBGetObjectAttr(hObject, "id_object", sbf, sbf.Capacity);
                        file_id = sbf.ToString();

                        sbf = new StringBuilder(new string('\0', 255));
                        ObjectiveAPI.ObjPBGetObjectAttr(hObject, "name", sbf, sbf.Capacity);
                        file_name = sbf.ToString();

                        _pluginLogger.LogInfoNormal("Found file '{0}' ID={1}", file_name, file_id);
                        
                        retValue = true;
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Search returned no results");
                        retValue = false;
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Get File By Number: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // The search handle is freed on every path.
                ObjectiveHelper.FreeSearchResults(ref hSearch);
            }
        }

        
        /// <summary>
        /// Wraps each part in double quotes. For example, ("file number", "is exactly", "F1") gives
        /// "file number" "is exactly" "F1" with those quotes in the string. Quotes inside the
        /// values are not altered.
        /// </summary>
        internal string BuildSimpleSearchQuery(string field_name, string comparison_type, string field_value)
        {
            return String.Format("\"{0}\" \"{1}\" \"{2}\"", field_name, comparison_type, field_value);
        }


        /// <summary>
        /// folder_items is created before the try block, so it is never null. It may be empty or
        /// partly filled when false is returned after an exception.
        /// </summary>
        internal bool GetFolderContents(string folder_id, out List<ObjectivePlugin.Objective.Types.FolderItem> folder_items, int max_search_results)
        {
            bool retValue = false;
            var hObject = 0;
            folder_items = new List<ObjectivePlugin.Objective.Types.FolderItem>();
            try
            {
                int numResults = 0;
                var sbf = new StringBuilder(new string('\0', 25000));
                if (ObjectiveAPI.ObjPBGetObjectChildren(folder_id, max_search_results, sbf, sbf.Capacity, ref numResults) == 0)
                {
                    if (numResults > 0)
                    {
                        // The child IDs arrive as one comma-separated string, and the loop below
                        // reads the first numResults entries of the split.
                        var folderResults = sbf.ToString().Split(',');

                        _pluginLogger.LogInfoDetail("Parent Folder ID: {0}, Result Count: {1}", folder_id, numResults);

                        for (int i = 0; i < numResults; i++)
                        {
                            var item = new ObjectivePlugin.Objective.Types.FolderItem();
                            item.ID = folderResults[i];
                            
                            hObject = ObjectiveAPI.ObjPBGetObjectHdl(folderResults[i]);

                            sbf = new StringBuilder(new string('\0', 255));
                            ObjectiveAPI.ObjPBGetObjectAttr(hObject, "name", sbf, sbf.Capacity);
                            item.Name = sbf.ToString();

                            // IDs starting with A or B are treated as documents and get a file
                            // type. Every other child gets a child count instead.
                            if (HasDocumentIDPrefix(item.ID))
                            {
                                _pluginLogger.LogInfoDetail("Found document {0} in parent folder", item.ID);
                                sbf = new StringBuilder(new string('\0', 255));
                                ObjectiveAPI.ObjPBGetObjectAttr(hObject, "type_file_vers_curr", sbf, sbf.Capacity);
                                item.FileType = sbf.ToString();                             
                            }
                            else
                            {
                                item.FileType = "";
                                sbf = new StringBuilder(new string('\0', 32));
                                ObjectiveAPI.ObjPBGetObjectAttr(hObject, "num_child_count", sbf, sbf.Capacity);
                                // An empty num_child_count leaves ChildCount at 0. A non-numeric
                                // value makes Parse throw, which ends the whole listing with
                                // false.
                                item.ChildCount = 0;
                                if (!string.IsNullOrWhiteSpace(sbf.ToString()))
                                {
                                    item.ChildCount = Int32.Parse(sbf.ToString());
                                }


                            }
                            folder_items.Add(item);
                            // Each item's handle is freed before the next lookup. The finally
                            // block frees whatever handle is current if the loop is cut short.
                            ObjectiveHelper.FreeObjectHandle(ref hObject);
                        }
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Search for contents of folder {0} returned no results", folder_id);
                    }

                    // Success includes an empty folder, so true with an empty list means the
                    // listing worked and found nothing.
                    retValue = true;
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Search Parent Folder For Children Objects Failed");
                    retValue = false;
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);                
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hObject);
            }
        }


        /// <summary>
        /// Create a new electronic object with a comment 
        /// </summary>
        /// <param name="parent_id"></param>
        /// <param name="object_name"></param>
        /// <param name="object_type_id"></param>
        /// <param name="comment"></param>
        /// <param name="classification_id"></param>
        /// <param name="new_object_id"></param>
        /// <returns></returns>
        internal bool AddElectronicObject(string parent_id, string object_name, string object_type_id, string comment, int classification_id, out string new_object_id)
        {
            // new_object_id is "" on every failure path. It is written only after a zero return.
            bool retValue = false;
            new_object_id = "";
            try
            {                
                var sbfObjId = new StringBuilder(new string('\0', 32));

                if (ObjectiveAPI.ObjPBAddElectronicObject(object_name, parent_id, comment, object_type_id, classification_id, sbfObjId) == 0)
                {
                    _pluginLogger.LogInfoNormal("Successfully added electronic object '{0}' to objective", object_name);
                    new_object_id = sbfObjId.ToString();
                    retValue = true;
                }
                else
                {
                    _pluginLogger.LogWarnSevere("Failed to add electronic object '{0}' to parent '{1}'! {2}", object_name, parent_id, ObjectiveHelper.GetApiErrorMessage());                    
                    _pluginLogger.LogUserErrorMessage("Add Electronic Object error: {0}", ObjectiveHelper.GetApiErrorMessage());
                    retValue = false;
                }                
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// Start an Objective workflow on the specified object
        /// </summary>
        /// <param name="workflow_id"></param>
        /// <param name="document_name"></param>
        /// <param name="document_id"></param>
        /// <param name="slip_owner"></param>
        /// <param name="slip_title_prefix"></param>
        /// <param name="slip_comment"></param>
        /// <returns></returns>
        internal bool RunWorkflow(string workflow_id, string document_name, string document_id, string slip_owner, string slip_title_prefix, string slip_comment)
        {
            // Returns false and reports the failure to the user both for a non-zero API result and
            // for any exception. This includes a null slip_title_prefix, on which StartsWith
            // throws.
            try
            {
                var sbSlipId = new StringBuilder(new string('\0', 32));                
                string slip_title;

                // If user has set the slip title prefix to "NO_NAME", generate a blank string
                // If the user has left the slip title prefix as-is, use the document name as the slip title
                // Otherwise generate a title like:
                // User-specified Slip Title Prefix + " " + Slip + " " + Date
                if (slip_title_prefix.StartsWith("NO_NAME", StringComparison.CurrentCultureIgnoreCase))
                {
                    // This effectively creates a blank workflow slip name
                    slip_title = " ";
                }
                else
                {
                    // DateTime.Now is formatted with '/', which .NET replaces with the current
                    // culture's date separator.
                    var dt = DateTime.Now.ToString("dd/MM/yyyy");                
                    // For example, an empty prefix with the document name "Plan" gives "Plan Slip
                    // " followed by today's date. A prefix "Review" gives "Review Slip " followed
                    // by the date.
                    slip_title_prefix = String.IsNullOrEmpty(slip_title_prefix) ? document_name : slip_title_prefix;
                    slip_title = String.Format("{0} Slip {1}", slip_title_prefix, dt);
                }

                _pluginLogger.LogInfoDetail("Slip before character escaping: Title: '{0}' Comment: '{1}'", slip_title, slip_comment);               
                
                // The title and comment are XML-escaped after the log entry above, so that entry
                // shows the unescaped text.
                slip_title = CommonFunctions.XmlEscape(slip_title);
                slip_comment = CommonFunctions.XmlEscape(slip_comment);
                _pluginLogger.LogInfoDetail("Slip after character escaping: Title: '{0}' Comment: '{1}'", slip_title, slip_comment);
                
                var objError = ObjectiveAPI.ObjPBRunWorkflow(workflow_id, slip_title, slip_owner, slip_comment, "", document_id, "", "", "", "", 0, sbSlipId);
                // The error text is read straight after the call, before any logging can issue
                // another API request.
                var errorString = objError != 0 ? ObjectiveHelper.GetApiErrorMessage() : "";

                if (objError == 0)
                {                    
                    // The slip ID builder is formatted through its ToString, which shows the new
                    // slip's ID.
                    _pluginLogger.LogInfoNormal(String.Format("Successfully started workflow slip '{0}'", sbSlipId));
                    return true;
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Run workflow " + workflow_id + " failed. Error = " + errorString);
                    _pluginLogger.LogUserErrorMessage("Run workflow " + workflow_id + " failed. Error = " + errorString);
                    return false;
                }                
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                _pluginLogger.LogUserErrorMessage("Run workflow " + workflow_id + " failed. Exception = " + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Link APS Object to specified object(s)
        /// </summary>
        /// <param name="source_object_id">The Objective ID of the object to be linked to</param>
        /// <param name="source_version_number">The Objective version number of the object to be linked to</param>
        /// <param name="object_links">An array of document links to other objects</param>        
        /// <returns></returns>
        internal bool LinkObjects(string source_object_id, int source_version_number, List<ObjectivePlugin.Objective.Types.DocumentLink> object_links)
        {
            // There is currently no tag for secondary TypeId in the Aps structure, just PrimaryTypeId and LinkType (name)
            // Typically if LinkType is set, we should lookup the ObjectID for the object type
            // But for now we require the ObjectID (TypeId) to be set directly - note that the Type (link name) will be set too
            // ie caller must do the object/keyword lookup for now
            // So we'll take primary from first one in list - and ignore for multiple calls 

            if ((object_links == null) || (object_links.Count == 0))
                return true;

            // Source Document ID, Document ID list and Primary Object Type (Link type ID)
            // needed for the objPBLinkObjects call
            // object_links is passed in from Aps Document - ie could be multiple for one document
            try
            {   
                // Determine the primary type of doc link we are setting
                // Objective API seems to only support lists of document IDs in each call
                // so get the ids
                // But they seem to require all the links to be the same primary type
                ObjectivePlugin.Objective.Types.LinkTypes primary_link_type = object_links.First().Type;
            
                // One native call links the source to all targets at once, so the IDs are
                // collected first and joined below.
                List<string> iDs = new List<string>();
                List<string> iTypeIds = new List<string>();
                // Every link must share the first link's Type. A mix is rejected before any native
                // call, and both a log entry and a user message are written.
                if (object_links.Any(obj => obj.Type != primary_link_type))
                {
                    _pluginLogger.LogWarnNormal("Objective API does not support linking objects with different link types");
                    _pluginLogger.LogUserErrorMessage("Objective API does not support linking objects with different link types");
                    return false;

                }
                foreach (var doc_link in object_links)
                {
                    iDs.Add(doc_link.ObjectId);
                    iTypeIds.Add(doc_link.TypeId);
                }
            
            
                // For example, links to X1 and X2 produce the targets string "X1,X2".
                string targets = string.Join(",", iDs);
                // Only the first link's TypeId is sent, so it stands for every target in the call.
                string target_primary_type = object_links.First().TypeId;

                // source_version_number is passed as given to the native call, together with the
                // source ID.
                var linkResult = ObjectiveAPI.ObjPBLinkObjects(source_object_id, source_version_number, targets, target_primary_type);
                if (linkResult == 0)
                {
                    _pluginLogger.LogInfoDetail("Successfully linked object '{0}' to target object(s) '{1}' using link type '{2}'", source_object_id, targets, target_primary_type);
                    return true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Link Objects: Failed to link to object(s) '{0}' using link type '{1}' - {2}", targets, target_primary_type, ObjectiveHelper.GetApiErrorMessage());
                  
                    return false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }

        
        }

        /// <summary>
        /// Both out arrays start empty, not null. A true result with empty arrays means the search
        /// worked but no catalogue lists the type.
        /// </summary>
        internal bool GetObjectTypeCatalogues(string object_type_id, out string[] catalogue_names, out string[] catalogue_ids)
        {
            var hSearch = 0;
            int searchResults = 0;
            int hResult = 0;
            bool retVal = false;

            catalogue_names = new string[0];
            catalogue_ids = new string[0];
            try
            {
                // Up to three searches are made. The loop stops as soon as one returns at least
                // one result, and retries both after a search error and after an empty result.
                const int maxRetries = 3;
                const string catalogueObjectTypeId = "cA"; //catalogue
                // Produces the query "object id" begins "cA", with the quotes, to match catalogue
                // objects by ID prefix. The search type is the name of the fixed ID "dotdA25".
                var queryStr = String.Format("\"object id\" begins \"{0}\"", catalogueObjectTypeId);
                var catalogueSearchTypeObjectId = GetObjectNameUsingID("dotdA25");

                for (int retry = 0; retry < maxRetries && !retVal; retry++)
                {
                    _pluginLogger.LogInfoNormal("GetObjectTypeCatalogues #{0}, Type={1}, Search={2}", retry + 1, catalogueSearchTypeObjectId, queryStr);
                    if (ObjectiveAPI.ObjPBSearchObject2(catalogueSearchTypeObjectId, queryStr, 5000, ref hSearch, ref searchResults) == 0)
                    {
                        _pluginLogger.LogInfoDetail("Catalogue Search returned Success. Results Count = {0}", searchResults);
                        if (searchResults > 0)
                        {
                            // Results are read with 1-based indexes. A result that cannot be
                            // fetched is skipped.
                            for (int i = 1; i <= searchResults; i++)
                            {
                                _pluginLogger.LogInfoDetail("Fetching result number {0}", i);
                                if (ObjectiveAPI.ObjPBGetSearchResult(hSearch, i, ref hResult) == 0)
                                {
                                    _pluginLogger.LogInfoDetail("Result fetching returned Success");
                                    var sbAttrId = new StringBuilder(new string('\0', 32));
                                    ObjectiveAPI.ObjPBGetObjectAttr(hResult, "id_object", sbAttrId, sbAttrId.Capacity);
                                    var catalogueId = sbAttrId.ToString();

                                    var sbAttrName = new StringBuilder(new string('\0', 255));
                                    ObjectiveAPI.ObjPBGetObjectAttr(hResult, "name", sbAttrName, sbAttrName.Capacity);
                                    var catalogueName = sbAttrName.ToString();

                                    var sbAttrObjs = new StringBuilder(new string('\0', 255));
                                    ObjectiveAPI.ObjPBGetObjectAttr(hResult, "type_objects", sbAttrObjs, sbAttrObjs.Capacity);
                                    // type_objects is a comma-separated list of type IDs, each
                                    // compared exactly and case-sensitively with object_type_id.
                                    var catalogueObjTypes = sbAttrObjs.ToString().Split(',');
                                    _pluginLogger.LogInfoNormal("Catalogue ID: {0}, Catalogue Name: {1}, Object Types: {2}", catalogueId, catalogueName, sbAttrObjs);

                                    for (int j = 0; j < catalogueObjTypes.Length; j++)
                                    {
                                        _pluginLogger.LogInfoDetail("Checking catalogue object type results");
                                        if (catalogueObjTypes[j] == object_type_id)
                                        {
                                            _pluginLogger.LogInfoDetail("Appending catalogue results");
                                            ArrayUtil.Append(ref catalogue_ids, catalogueId);
                                            ArrayUtil.Append(ref catalogue_names, catalogueName);
                                            // Stops after the first match, so each catalogue is
                                            // appended at most once. ArrayUtil.Append on both
                                            // arrays keeps the IDs and names index-aligned.
                                            break;
                                        }
                                    }
                                }
                            }

                            // Set to true once results exist, whether or not any catalogue matched
                            // the type.
                            retVal = true;
                        }
                        else
                        {
                            _pluginLogger.LogInfoNormal("Search returned no results");
                            retVal = false;
                        }
                    }
                    else
                    {
                        _pluginLogger.LogErrorSevere("Error in Search Objects: {0}", ObjectiveHelper.GetApiErrorMessage());
                        retVal = false;
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeSearchResults(ref hSearch);
            }
        }


        /// <summary>
        /// Update the provided object with the specified catalogue values
        /// </summary>
        /// <param name="object_id"></param>
        /// <param name="catalogue_ids"></param>
        /// <param name="field_names"></param>
        /// <param name="field_values"></param>
        /// <param name="ignore_blank_values"></param>
        /// <returns></returns>
        internal bool UpdateObjectCatalogue(string object_id, string[] catalogue_ids, string[] field_names, string[] field_values, bool ignore_blank_values)
        {
            // The three arrays are parallel and indexed up to field_names.Length. If catalogue_ids
            // or field_values is shorter, the index error is caught and reported as false.
            try
            {
                _pluginLogger.LogInfoNormal("Updating object '" + object_id + "' catalogue fields");
                // Each field is handled on its own: get the handle, set the value, commit, then
                // free. Processing stops at the first failure, and fields committed before it stay
                // committed.
                for (int i = 0; i < field_names.Length; i++)
                {                    
                    string catalogueId = catalogue_ids[i];
                    string fieldName = field_names[i];
                    string fieldValue = field_values[i];

                    if (ignore_blank_values && String.IsNullOrWhiteSpace(fieldValue))
                    {
                        _pluginLogger.LogInfoDetail("Skipping blank field. CatalogueId='" + catalogueId + "' FieldName='" + fieldName + "'");
                    }
                    else
                    {
                        _pluginLogger.LogInfoDetail("Getting handle for catalogue " + catalogueId);
                        // A new catalogue handle is taken for every field, even when consecutive
                        // fields share a catalogue ID.
                        var catalogueHandle = ObjectiveAPI.ObjPBGetCatHandle(object_id, catalogueId);
                        if (catalogueHandle == 0)
                        {
                            var apiError = ObjectiveHelper.GetApiErrorMessage();
                            _pluginLogger.LogWarnNormal("Get catalogue handle failed. CatalogueId='" + catalogueId + "' Error='" + apiError + "'");
                            _pluginLogger.LogUserErrorMessage("Get catalogue handle failed - " + apiError);
                            return false;
                        }
                        try
                        {
                            int commitCode;
                            // Multi-value mode applies when the value contains "||", with an
                            // optional single space on either side. Single values go through
                            // ValidateFieldValue; multi-values are not validated.
                            if (Regex.IsMatch(fieldValue.NonNull(), @" ?\|\| ?"))
                            {
                                // N.B. order is important here, as this rule modifies comma separators to escaped chars "\,"
                                // so the next rule needs to replace both "\,"s anf "||"s

                                // escape any '\' characters with '\\' before splitting multi-values by commas.
                                fieldValue = fieldValue.Replace(@"\", @"\\");
                                // apply remaining escaping to commas too
                                fieldValue = fieldValue.Replace(",", "\\,");
                                // replace '||' with commas to enable multi-value operations
                                fieldValue = Regex.Replace(fieldValue, @" ?\|\| ?", ",");
                                
                                // Worked example: "a,b || c\d" becomes "a,b || c\\d", then "a\,b
                                // || c\\d", then "a\,b,c\\d". Original commas and backslashes stay
                                // escaped, and only the former "||" separators become bare commas.
                                _pluginLogger.LogInfoNormal("ObjPBSetCatFieldMultiValue: FieldName='" + fieldName + "' FieldValue='" + fieldValue + "'");
                                commitCode = ObjectiveAPI.ObjPBSetCatFieldMultiValue(catalogueHandle, fieldName, fieldValue);
                            }
                            else
                            {                                
                                string fieldValidationErrorMsg;
                                // Validation runs before any value is written for this field, so a
                                // rejected keyword ID leaves this field unchanged.
                                if (!ValidateFieldValue(fieldName, fieldValue, out fieldValidationErrorMsg))
                                {
                                    _pluginLogger.LogWarnNormal(fieldName + " field validation failed: " + fieldValidationErrorMsg);
                                    _pluginLogger.LogUserErrorMessage(fieldName + " field validation failed: " + fieldValidationErrorMsg);
                                    return false;
                                }                                    
                                        
                                _pluginLogger.LogInfoNormal("ObjPBSetCatFieldValue: FieldName='" + fieldName + "' FieldValue='" + fieldValue + "'");
                                commitCode = ObjectiveAPI.ObjPBSetCatFieldValue(catalogueHandle, fieldName, fieldValue);
                            }
                       
                            if (commitCode != 0)
                            {
                                var apiError = ObjectiveHelper.GetApiErrorMessage();
                                _pluginLogger.LogWarnNormal("Failed to update catalogue field '" + fieldName + "' with value '" + fieldValue + "'. CatalogueId='" + catalogueId + "' Error=" + apiError);
                                _pluginLogger.LogUserErrorMessage("Update catalogue field '" + fieldName + "' failed - " + apiError);                            
                                return false;
                            }
                            _pluginLogger.LogInfoNormal("Successfully updated Catalogue '" + catalogueId + "' Field '" + fieldName + "' with value '" + fieldValue + "'");

                            // A commit follows every successful set, so each field is saved
                            // separately.
                            commitCode = ObjectiveAPI.ObjPBCommitCatalogueData(catalogueHandle);
                            // A failed commit is logged, reported to the user and ends the method
                            // with false.
                            if (commitCode != 0)
                            {
                                var apiError = ObjectiveHelper.GetApiErrorMessage();
                                _pluginLogger.LogWarnNormal("Commit catalogue data failed. CatalogueId='" + catalogueId + "' Error='" + apiError + "'");
                                _pluginLogger.LogUserErrorMessage("Commit catalogue data failed - " + apiError);
                                return false;
                            }
                        }
                        finally
                        {
                            ObjectiveHelper.FreeCatalogueHandle(ref catalogueHandle);
                        }
                    }
                }                
                return true;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                _pluginLogger.LogUserErrorMessage("UpdateObjectCatalogue Ex: " + ex.Message);                
                return false;
            }
        }

        /// <summary>
        /// Verify that the provided keyword ID's exist in Objective
        /// </summary>
        /// <param name="field_name"></param>
        /// <param name="field_value"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        internal bool ValidateFieldValue(string field_name, string field_value, out string error_message)
        {
            // Only a field whose type attribute equals the fixed ID "dotdA64" is checked, through
            // KeywordIdExists. Every other field passes. Each call costs a name lookup and an
            // attribute read on the server.
            try
            {

                var objectType = GetFieldObjectType(field_name);
                if (objectType == "dotdA64")
                {
                    var invalidKeywordId = "";
                    if (!KeywordIdExists(field_value, ref invalidKeywordId))
                    {
                        error_message = String.Format("Unable to find keyword with id {0}", invalidKeywordId);
                        return false;
                    }
                }
                error_message = "";
                return true;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                // An exception becomes a failed validation carrying the exception message, which
                // UpdateObjectCatalogue logs and shows to the user.
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Get the object type of the specified field
        /// </summary>
        /// <param name="field_name"></param>
        /// <returns></returns>
        internal string GetFieldObjectType(string field_name)
        {
            // Two lookups: the field name resolves to an ID, then that ID's id_type attribute is
            // read through ObjectiveHelper with a 32-character limit.
            try
            {
                _pluginLogger.LogInfoNormal("Getting field id by name: " + field_name);
                var field_id = GetFieldIdByName(field_name);

                _pluginLogger.LogInfoNormal("Getting field type by id: " + field_id);                
                return ObjectiveHelper.GetObjectAttributeValue(field_id, "id_type", 32);
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return "";
            }           
        }

        /// <summary>
        /// Fetch the relevant object subtypes given a set super type        
        /// </summary>
        /// <param name="supertype_id"></param>        
        /// <param name="object_types"></param>        
        /// <returns></returns>
        internal bool GetObjectSubTypes(string supertype_id, out ObjectTypes object_types)
        {
            // Probes 500 fixed IDs, dotdA1 to dotdA250 and then duotA1 to duotA250, each with its
            // own handle lookup. IDs that return no handle are skipped, so the list holds only
            // types that exist on the server.
            try
            {
                object_types = new ObjectTypes();

                // dotdA1-250 standard sub type values
                for (int i = 0; i < 250; i++)
                {
                    ObjectType object_type;
                    if (GetObjectTypeInfo(String.Format("dotdA{0}", i + 1), out object_type))
                    {
                        object_types.Add(object_type);
                    }
                }

                // duotA1-250 custom sub type values
                for (int i = 0; i < 250; i++)
                {
                    ObjectType object_type;
                    if (GetObjectTypeInfo(String.Format("duotA{0}", i + 1), out object_type))
                    {
                        object_types.Add(object_type);
                    }
                }


                // Remove any non-matching super types
                if (!String.IsNullOrEmpty(supertype_id))
                {
                    // The supertype match ignores case. An empty or null supertype_id keeps every
                    // type found.
                    object_types.RemoveAll(object_type => !String.Equals(object_type.SuperTypeId, supertype_id, StringComparison.CurrentCultureIgnoreCase));
                }
                
                return true;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                // object_types is null only after an exception. On success it is a list, possibly
                // empty.
                object_types = null;
                return false;
            }
        }


        /// <summary>
        /// Static helper that makes no log entries. It returns false with a null type when no
        /// handle is obtained, and the handle is freed only when one was obtained.
        /// </summary>
        private static bool GetObjectTypeInfo(string object_type_id, out ObjectType object_type)
        {
            var objectHandle = ObjectiveAPI.ObjPBGetObjectHdl(object_type_id);
            
            if (objectHandle > 0)
            {
                try
                {
                    var objSuperTypeId = new StringBuilder(new string('\0', 32));
                    ObjectiveAPI.ObjPBGetObjectAttr(objectHandle, "id_supertype", objSuperTypeId, objSuperTypeId.Capacity);
                    var objectName = new StringBuilder(new string('\0', 255));
                    ObjectiveAPI.ObjPBGetObjectAttr(objectHandle, "name", objectName, objectName.Capacity);

                    object_type = new ObjectType();
                    object_type.ObjectId = object_type_id;
                    // InternalName and DisplayName both receive the server name. This code reads
                    // no separate display label.
                    object_type.InternalName = objectName.ToString();
                    object_type.DisplayName = objectName.ToString();                    
                    object_type.SuperTypeId = objSuperTypeId.ToString();                    
                    
                    return true;
                }
                finally
                {
                    ObjectiveHelper.FreeObjectHandle(ref objectHandle);
                }
            }

            object_type = null;
            return false;
        }


        /// <summary>
        /// Fetch valid values for a given field
        /// </summary>
        /// <param name="field_id"></param>
        /// <param name="validation_type"></param>
        /// <param name="valid_values"></param>
        /// <returns></returns>
        internal bool GetFieldValidValues(string field_id, out PolicyType validation_type, out string[] valid_values)
        {
            // validation_type defaults to PolicyType_ListClosed, and valid_values stays null
            // unless the policy call succeeds.
            bool retValue = false;
            var hObjectTypeField = 0;
            validation_type = PolicyType.PolicyType_ListClosed;
            valid_values = null;

            try
            {
                if (!_oiApiConnected)
                {                    
                    // Opens the second session if needed. The result is ignored, so a failed
                    // connect shows up as a failed policy call below.
                    ConnectEx();
                }
                hObjectTypeField = ObjectiveAPI.ObjPBGetObjectHdl(field_id);
                if (hObjectTypeField > 0)
                {

                    var sbId = new StringBuilder(new string('\0', 32));
                    ObjectiveAPI.ObjPBGetObjectAttr(hObjectTypeField, "id_validation", sbId, sbId.Capacity);
                    string validationId = sbId.ToString();

                    var sbf = new StringBuilder(new String('\0', 2000));
                    int iPolicyType = (int)validation_type;
                    // A negative return is a failure. A positive return is used as the buffer size
                    // for a second call, and zero keeps the first 2000-character buffer.
                    int required_length = ObjectiveAPI.ObjectiveAPIGetValidationPolicy(validationId, ref iPolicyType, sbf, 2000);

                    if (required_length >= 0)
                    {
                        if (required_length > 0)
                        {
                            sbf = new StringBuilder(new String('\0', required_length));
                            required_length = ObjectiveAPI.ObjectiveAPIGetValidationPolicy(validationId, ref iPolicyType, sbf, required_length);
                        }
                        // The policy text is trimmed and split on commas. For example,
                        // "Open,Closed" gives two values.
                        valid_values = sbf.ToString().Trim().Split(',');
                        retValue = true;
                    }
                    else
                    {
                        var error = ObjectiveHelper.GetApiErrorMessageEx();
                        _pluginLogger.LogUserErrorMessage("Unable to get field valid values. Error = {0}", error);
                        retValue = false;
                    }

                    // validation_type is set from iPolicyType even when the policy call failed, so
                    // it may hold whatever the native call left there.
                    validation_type = (PolicyType)iPolicyType;
                    _pluginLogger.LogInfoDetail("Policy Type = {0}", iPolicyType);
                    _pluginLogger.LogInfoDetail("Valid Values = {0}", sbf);
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error getting field handle");
                    retValue = false;
                }

                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hObjectTypeField);
            }
        }
        
        
        /// <summary>
        /// Only IDs accepted by ObjectiveConstants.StartsWithDocumentIdPrefix are processed. The
        /// current version is read from the document, then that version is downloaded into
        /// target_directory under file_name.
        /// </summary>
        internal bool GetDocumentFile(string document_id, string target_directory, string file_name, out string out_file_path)
        {
            string sVersionNo;
            bool retValue = false;
            var hDoc = 0;           
            out_file_path = "";
            try
            {
                if (ObjectiveConstants.StartsWithDocumentIdPrefix(document_id))
                {
                    hDoc = ObjectiveAPI.ObjPBGetObjectHdl(document_id);
                    
                    if (hDoc != 0)
                    {
                        var sb = new StringBuilder(new string('\0', 255));
                        ObjectiveAPI.ObjPBGetObjectAttr(hDoc, "id_version_current", sb, sb.Capacity);
                        sVersionNo = sb.ToString();
                                        
                        var sbFilePath = new StringBuilder(new string('\0', 255));
                        int lengthRequired = 0;
                        // The native return code is not inspected. Success is judged solely by the
                        // file existing at the path written into sbFilePath.
                        ObjectiveAPI.ObjPBGetDocumentFile(document_id, sVersionNo, target_directory, file_name, sbFilePath, out lengthRequired);
                        out_file_path = sbFilePath.ToString();

                        // out_file_path is returned even when the file is absent, so callers must
                        // rely on the boolean. A zero handle returns false with no log entry.
                        retValue = File.Exists(out_file_path);
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Get Document File: The ID specified is not a document ID");
                    retValue = false;
                }

                return retValue;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hDoc);
            }
        }


        /// <summary>
        /// Throws when the handle lookup fails. Because that happens before the try block, there is
        /// no handle to free on that path.
        /// </summary>
        internal string GetDocumentVersionNumber(string document_id)
        {
            var hDoc = ObjectiveAPI.ObjPBGetObjectHdl(document_id);
            if (hDoc == 0)
            {
                throw new Exception("Get current version no for document " + document_id + " failed: " + ObjectiveHelper.GetApiErrorMessage());
            }
            try
            {
                _pluginLogger.LogInfoDetail("Getting document attribute 'id_version_current'");

                // Fetch version number of current version
                var sb = new StringBuilder(new string('\0', 255));
                ObjectiveAPI.ObjPBGetObjectAttr(hDoc, "id_version_current", sb, sb.Capacity);
                // Returns the id_version_current attribute as text, or "" if the attribute is
                // empty.
                return sb.ToString();
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hDoc);
            }
        }

        /// <summary>
        /// Both out strings start as "". The file type is filled, and lowercased, only for IDs
        /// starting with A or B.
        /// </summary>
        internal bool GetObjectInfo(string object_id, out string object_name, out string object_file_type)
        {
            bool retVal = false;
            var hDoc = 0;
            object_name = "";
            object_file_type = "";
            try
            {                
                hDoc = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

                if (hDoc != 0)
                {
                    // Name
                    var sb = new StringBuilder(new string('\0', 255));
                    ObjectiveAPI.ObjPBGetObjectAttr(hDoc, "name", sb, sb.Capacity);
                    object_name = sb.ToString();

                    // FileExtension
                    if (HasDocumentIDPrefix(object_id))                    
                    {
                        sb = new StringBuilder(new string('\0', 255));
                        ObjectiveAPI.ObjPBGetObjectAttr(hDoc, "type_file_vers_curr", sb, sb.Capacity);
                        object_file_type = sb.ToString().ToLower();
                    }
                    else
                    {
                        // We only consider "documents" to have actual file extensions
                        object_file_type = "";
                    }
                    
                    retVal = true;
                }
                else
                {                    
                    _pluginLogger.LogWarnNormal("Get object info failed.");
                    retVal = false;
                }

                return retVal;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hDoc);
            }
        }

        /// <summary>
        /// Returns 0 both for a folder with no children and for a failed handle lookup, and -1 only
        /// when an exception is thrown, such as Parse failing on a non-numeric count.
        /// </summary>
        internal int GetFolderChildCount(string folder_id)
        {
            int retVal = 0;
            var hChild = 0;
            try
            {
                hChild = ObjectiveAPI.ObjPBGetObjectHdl(folder_id);
                if (hChild != 0)
                {
                    var sb = new StringBuilder(new string('\0', 32));
                    ObjectiveAPI.ObjPBGetObjectAttr(hChild, "num_child_count", sb, sb.Capacity);
                    if (!string.IsNullOrWhiteSpace(sb.ToString()))
                    {
                        retVal = Int32.Parse(sb.ToString());
                    }
                }
                else
                {
                    var error = ObjectiveHelper.GetApiErrorMessage();
                    _pluginLogger.LogWarnNormal("Unable to retrieve Object Name: {0}", error);                    
                }

                return retVal;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return -1;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hChild);
            }

        }

        /// <summary>
        /// Lists up to 25000 children. On success with zero children, both out arrays remain null
        /// while true is returned, so callers must handle null.
        /// </summary>
        internal bool GetGroupContents(string parent_group_id, out string[] child_names, out string[] child_ids)
        {
            string[] arrFolderResults;            
            var sbf = new StringBuilder(new string('\0', 25000));
            var hObject = 0;
            int numResults = 0;
            bool retValue = false;
            child_names = null;
            child_ids = null;

            try
            {
                if (ObjectiveAPI.ObjPBGetObjectChildren(parent_group_id, 25000, sbf, sbf.Capacity, ref numResults) == 0)
                {
                    if (numResults > 0)
                    {
                        arrFolderResults = sbf.ToString().Split(',');

                        // Both arrays are sized by the native count and filled from the split ID
                        // list in order, so names match IDs by index.
                        child_ids = new String[numResults];
                        child_names = new String[numResults];
                        for (int i = 0; i < numResults; i++)
                        {
                            child_ids[i] = arrFolderResults[i];

                            hObject = ObjectiveAPI.ObjPBGetObjectHdl(child_ids[i]);

                            sbf = new StringBuilder(new string('\0', 255));
                            ObjectiveAPI.ObjPBGetObjectAttr(hObject, "name", sbf, sbf.Capacity);
                            child_names[i] = sbf.ToString();

                            // Each child handle is released inside the loop when it is non-zero.
                            if (hObject != 0)
                            {
                                ObjectiveHelper.FreeObjectHandle(ref hObject);
                            }
                        }
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Search for Group {0} returned no results", parent_group_id);
                    }

                    retValue = true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Get Group Contents: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return retValue;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref hObject);
            }
        }


        /// <summary>
        /// Fetch the workflows that will be auto-started based on the object type
        /// </summary>
        /// <returns></returns>
        internal bool GetAutoStartWorkflows(string object_type_id, out string[] workflow_names, out string[] workflow_ids)
        {            
            // Both arrays stay null on failure. On success, each workflow ID costs one name
            // lookup, and unresolved names come back as "".
            StringBuilder sbf;
            bool retValue = false;
            workflow_names = null;
            workflow_ids = null;
            try
            {
                sbf = new StringBuilder(new string('\0', 25000));
                if (ObjectiveAPI.ObjPBGetAutostartWorkflowsForObjectType(object_type_id, sbf, sbf.Capacity) == 0)
                {
                    workflow_ids = sbf.ToString().Split(',');

                    workflow_names = new String[workflow_ids.Length];
                    for (int i = 0; i < workflow_ids.Length; i++)
                    {
                        workflow_names[i] = GetObjectNameUsingID(workflow_ids[i]);
                    }

                    retValue = true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Get Auto Start Workflows: {0}", ObjectiveHelper.GetApiErrorMessage());                    
                }
                return retValue;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);                
                return false;
            }
        }

        /// <summary>
        /// Fetch a list of Objective keywords from all libraries
        /// </summary>
        /// <param name="keyword_library"></param>
        /// <returns></returns>
        internal bool GetKeywordLibraries(ref KeywordLibrary keyword_library)
        {            
            // An existing library passed in is reused and added to. A null one is replaced by a
            // new root with the fixed Id "dkw10" and the name "Keyword Libraries".
            var hSearch = 0;
            int searchResults = 0;
            int hResult = 0;
            StringBuilder sbf;
            int returnCode;
            string keyword_id;
            string keyword;
            bool retValue = false;

            try
            {
                _pluginLogger.LogInfoNormal("Initialising new objective keyword results cache");
                if (keyword_library == null)
                {
                    keyword_library = new KeywordLibrary(_pluginLogger);
                    keyword_library.Id = "dkw10";
                    keyword_library.Name = "Keyword Libraries";
                }
                const string keywordLibraryObjectTypeId = "dkwl";
                // Produces the query "object id" begins "dkwl", with the quotes, up to 25000
                // results. The search type is the name of the fixed ID "dotdA82".
                string queryStr = String.Format("\"object id\" begins \"{0}\"", keywordLibraryObjectTypeId);
                string keywordLibType = GetObjectNameUsingID("dotdA82");
                _pluginLogger.LogInfoNormal("GetKeywordLibraries Type={0}, Search={1}", keywordLibType, queryStr);

                returnCode = ObjectiveAPI.ObjPBSearchObject2(keywordLibType, queryStr, 25000, ref hSearch, ref searchResults);
                if (returnCode == 0)
                {                    
                    if (searchResults > 0)
                    {
                        var objKeywords = new List<ObjectiveKeyword>();
                        for (int i = 1; i <= searchResults; i++)
                        {
                            returnCode = ObjectiveAPI.ObjPBGetSearchResult(hSearch, i, ref hResult);
                            if (returnCode == 0)
                            {                           
                                sbf = new StringBuilder(new string('\0', 32));
                                returnCode = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "id_object", sbf, sbf.Capacity);
                                keyword_id = sbf.ToString();
                                
                                sbf = new StringBuilder(new string('\0', 255));
                                returnCode = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "name", sbf, sbf.Capacity);
                                keyword = sbf.ToString();

                                ObjectiveKeyword objkeyword = new ObjectiveKeyword();
                                objkeyword.ID = keyword_id;
                                objkeyword.Name = keyword;
                                // Each library entry is added directly to keyword_library and also
                                // collected with ChildKeywordIDs set to "n" for
                                // BuildKeywordLibrary.
                                objkeyword.ChildKeywordIDs = "n";                                
                                objKeywords.Add(objkeyword);

                                keyword_library.AddKeyword(keyword_id, keyword, "");                               
                            }
                        }

                        _pluginLogger.LogInfoNormal("Building {0} keyword libraries.", keyword_library.Items.Count);
                        // The tree is built after every result is read, so the first log entry
                        // gives the count before building and the second the count after.
                        keyword_library.BuildKeywordLibrary(objKeywords);                        
                        _pluginLogger.LogInfoNormal("Completed {0} keyword libraries.", keyword_library.Items.Count);

                        retValue = true;
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Search for Objective keyword libraries returned no results");
                        retValue = false;
                    }
                }
                else
                {
                    // Logs the raw return code rather than the API error text.
                    _pluginLogger.LogErrorSevere("Search for Objective keyword libraries failed with error code {0}", returnCode);
                    retValue = false;
                }

                return retValue;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeSearchResults(ref hSearch);
            }
        }
        


        /// <summary>
        /// Fetch keywords from the specified keyword library (and its children)
        /// </summary>
        /// <param name="keyword_library_id"></param>
        /// <param name="refresh_cache"></param>
        /// <param name="keyword_library_results"></param>
        /// <returns></returns>
        internal bool GetKeywordsLibraryContents(string keyword_library_id, bool refresh_cache, ref KeywordLibrary keyword_library_results)
        {            
            // Caching: refresh_cache discards the cache, and a different library ID also discards
            // it. For example, a call for L1 searches, a repeat call for L1 reuses the result, and
            // a call for L2 searches again.
            string name,
                   keyword_id,
                   keyword;
                   

            var hSearch = 0;
            int searchResults = 0;
            int hResult = 0;
            StringBuilder sbf;
            int returnCode;
            bool retValue = false;

            try
            {
                
                keyword_library_results = new KeywordLibrary(_pluginLogger);

                // Clear the existing cache if called with explicit refresh
                if (refresh_cache)
                {
                    _pluginLogger.LogInfoNormal("Refreshing Objective Keyword Cache");
                    _lastObjectiveKeywordResults = null;
                }

                // Clear the cache if we are being asked for a different keyword library
                if ((_lastObjectiveKeywordResults != null) && (_lastObjectiveKeywordResults.Id != keyword_library_id))
                {
                    _pluginLogger.LogInfoNormal("Clearing last keyword results cache due to change in Keyword Library ID");
                    _lastObjectiveKeywordResults = null;
                }

                // Perform a new search if no existing results
                if (_lastObjectiveKeywordResults == null)
                {
                    _pluginLogger.LogInfoNormal("Initialising new objective keyword results cache");

                    // Get the keyword library name
                    name = GetObjectNameUsingID(keyword_library_id);

                    // Initialise a new results cache
                    _lastObjectiveKeywordResults = new KeywordLibrary(_pluginLogger);
                    // The new cache takes the requested ID and the server name before searching,
                    // so the ID check above can recognise it on the next call.
                    _lastObjectiveKeywordResults.Id = keyword_library_id;
                    _lastObjectiveKeywordResults.Name = name;

                    const string keywordObjectTypeId = "k";
                    // Produces the query "object id" begins "k", with the quotes. This searches
                    // keywords across all libraries, up to 25000, and filters them to the
                    // requested library below.
                    string queryStr = String.Format("\"object id\" begins \"{0}\"", keywordObjectTypeId);
                    string keywordObjType = GetObjectNameUsingID("dotdA63");

                    _pluginLogger.LogInfoNormal("GetKeywordsLibraryContents Type={0}, Search={1}", keywordObjType, queryStr);

                    returnCode = ObjectiveAPI.ObjPBSearchObject2(keywordObjType, queryStr, 25000, ref hSearch, ref searchResults);
                    if (returnCode == 0)
                    {
                        _pluginLogger.LogInfoNormal("Success. Results Count = {0}", searchResults);
                        if (searchResults > 0)
                        {
                            var objKeywords = new List<ObjectiveKeyword>();
                            for (int i = 1; i <= searchResults; i++)
                            {
                                _pluginLogger.LogInfoNormal("Fetching Keyword {0}", i);

                                returnCode = ObjectiveAPI.ObjPBGetSearchResult(hSearch, i, ref hResult);                                                                       
                                if (returnCode == 0)
                                {
                                    _pluginLogger.LogInfoNormal("Keyword Library Search returned Success");

                                    sbf = new StringBuilder(new string('\0', 32));
                                    returnCode = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "id_object", sbf, sbf.Capacity);
                                    keyword_id = sbf.ToString();

                                    _pluginLogger.LogInfoNormal("Child Keyword ID: {0}, Prefix to match: {1}", keyword_id, keywordObjectTypeId);

                                    // The prefix is checked again on the client, so only IDs
                                    // starting with "k" are examined further.
                                    if (keyword_id.StartsWith(keywordObjectTypeId))
                                    {
                                        sbf = new StringBuilder(new string('\0', 32));
                                        returnCode = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "id_keyword_library", sbf, sbf.Capacity);

                                        // Only keywords whose id_keyword_library equals the
                                        // requested ID exactly are kept.
                                        if (sbf.ToString() == keyword_library_id)
                                        {
                                            sbf = new StringBuilder(new string('\0', 255));
                                            returnCode = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "name", sbf, sbf.Capacity);
                                            keyword = sbf.ToString();

                                            sbf = new StringBuilder(new string('\0', 255));
                                            // text_related_keywords is passed unparsed as
                                            // ChildKeywordIDs, and BuildKeywordLibrary uses it to
                                            // build the hierarchy.
                                            returnCode = ObjectiveAPI.ObjPBGetObjectAttr(hResult, "text_related_keywords", sbf, sbf.Capacity);
                                            var childKeywordIds = sbf.ToString();

                                            ObjectiveKeyword objkeyword = new ObjectiveKeyword();
                                            objkeyword.ID = keyword_id;
                                            objkeyword.Name = keyword;
                                            objkeyword.ChildKeywordIDs = childKeywordIds;
                                            objKeywords.Add(objkeyword);

                                            _pluginLogger.LogInfoNormal("Added Keyword {0}: {1}", keyword_id, keyword);
                                            _pluginLogger.LogInfoNormal("Related Keywords: {0}", childKeywordIds);
                                        }
                                    }                                                                
                                }
                            }

                            _pluginLogger.LogInfoNormal("Building Keyword Library");
                            _lastObjectiveKeywordResults.BuildKeywordLibrary(objKeywords);
                            retValue = true;
                        }
                        else
                        {
                            _pluginLogger.LogInfoNormal("Search for Objective keywords returned no results");
                            retValue = false;
                        }
                    }
                    else
                    {
                        _pluginLogger.LogErrorSevere("Error in Get Keywords Library Contents: Search for Objective keywords failed with error code {0}", returnCode);
                        retValue = false;
                    }
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Using existing Objective Keywords cache.");
                    retValue = true;
                }

                if (retValue == true)
                {                    
                    // The caller gets the cached instance itself, not a copy, so changes made
                    // through keyword_library_results also change the cache.
                    keyword_library_results = _lastObjectiveKeywordResults;
                }
                else
                {
                    keyword_library_results = null;
                }

                return retValue;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeSearchResults(ref hSearch);
            }            
        }


        /// <summary>
        /// Verify that a keyword exists in Objective for the keyword path specified
        /// </summary>
        /// <param name="keyword_id_path"></param>
        /// <param name="invalid_keyword_id"></param>
        /// <returns></returns>
        internal bool KeywordIdExists(string keyword_id_path, ref string invalid_keyword_id)
        {            
            // The path is split on '/' with empty segments dropped, so "/K1//K2/" checks K1 and
            // then K2. A path with no segments, such as "/", returns true.
            bool valid = true;
            var keywords = keyword_id_path.NonNull().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            int i = 0;
            
            try
            {                
                // Stops at the first segment that ObjectiveHelper.ObjectIsValid rejects and
                // reports that segment through invalid_keyword_id. Later segments are not checked.
                while (valid && (i < keywords.Length))
                {
                    if (!ObjectiveHelper.ObjectIsValid(keywords[i]))
                    {
                        invalid_keyword_id = keywords[i];
                        valid = false;
                    }
                    i++;
                }
                return valid;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
        }


        /// <summary>
        /// Order: ensure the second session, validate every keyword path, read the object's current
        /// keywords, then send only the IDs not already present. Any invalid ID aborts the call
        /// before anything is written.
        /// </summary>
        internal bool SetObjectKeywords(string object_id, string[] keyword_ids)
        {
            try
            {
                string[] existingKeywords = new string[0];
                string[] newKeywords = new string[0];                
                bool serverFailure = false;
                bool badKeyword = false;
                bool retVal = false;
                string invalidKeywordId = "";


                if (!_oiApiConnected)
                {
                    // serverFailure is true only when a connect was attempted and failed. An
                    // existing second session is reused.
                    serverFailure = !ConnectEx();
                }

                if (!serverFailure)
                {
                    // Validate that each keyword ID specified exists in Objective
                    // If any are invalid, abort
                    for (int i = 0; !badKeyword && i < keyword_ids.Length; i++)
                    {
                        _pluginLogger.LogInfoDetail("Verifying Keyword Ids '{0}' exist in Objective", keyword_ids[i]);
                        if (!KeywordIdExists(keyword_ids[i], ref invalidKeywordId))
                        {
                            badKeyword = true;
                            _pluginLogger.LogUserErrorMessage("Unable to validate Keyword ID: {0}", invalidKeywordId);
                        }
                    }

                    
                    // Only append keywords that don't already exist on the document                            
                    if (!badKeyword)
                    {                
                        _pluginLogger.LogInfoNormal("Attempting to update keywords on object '{0}'", object_id);
                        GetObjectKeywords(object_id, out existingKeywords);

                        for (int i = 0; i < keyword_ids.Length; i++)
                        {
                            // Membership is tested against the existing list, so an ID already on
                            // the object is not sent again.
                            if (!ArrayUtil.Contains(existingKeywords, keyword_ids[i]))
                            {
                                ArrayUtil.Append(ref newKeywords, keyword_ids[i]);
                            }
                        }
                      
                        
                        // The new IDs are sent as one comma-joined string. For example,
                        // ["K2","K3"] gives "K2,K3".
                        if (ObjectiveAPI.ObjectiveAPISetKeywords(object_id , string.Join(",", newKeywords)) == 0)
                        {
                            _pluginLogger.LogInfoNormal("Successfully applied keywords");
                            retVal = true;
                        }
                        else
                        {                            
                            _pluginLogger.LogErrorSevere("Error in Set Object Keyword: {0}", ObjectiveHelper.GetApiErrorMessageEx());
                            _pluginLogger.LogUserErrorMessage("Set object keywords failed: {0}", ObjectiveHelper.GetApiErrorMessageEx());
                            retVal = false;
                        }
                    }
                    else
                    {                        
                        _pluginLogger.LogUserErrorMessage("Set object keywords failed: {0}", ObjectiveHelper.GetApiErrorMessageEx());
                        retVal = false;
                    }
                }
                else
                {                    
                    _pluginLogger.LogUserErrorMessage("Unable to logon to Objective");
                    retVal = false;
                }
                return retVal;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
        }


        internal bool GetObjectKeywords(string object_id, out string[] keyword_ids)
        {
            int hSearch = 0;
            StringBuilder sbf;          
            bool retVal = false;
            keyword_ids = null;

            try
            {
                hSearch = 256;
                sbf = new StringBuilder(new string('\0', hSearch));
                hSearch = ObjectiveAPI.ObjectiveAPIGetKeywords(object_id, sbf, hSearch) + 1;

                if (hSearch >= 0)
                {
                    if (hSearch == 0)
                    {
                        hSearch = 25000;
                        sbf = new StringBuilder(new string('\0', hSearch));
                        hSearch = ObjectiveAPI.ObjectiveAPIGetKeywords(object_id, sbf, hSearch);
                        retVal = true;
                    }
                }
                else
                {
                    retVal = false;
                }               

                if (retVal) 
                {
                    // The keywords come back comma-separated. keyword_ids stays null whenever
                    // retVal is false.
                    keyword_ids = sbf.ToString().Split(',');
                }
                return retVal;
            }
            catch (Exception ex)
            {                
                _pluginLogger.LogException(ex);
                return false;
            }
        }


        private void GetObjectiveApiFileVersion()
        {
            try
            {
                // An empty location means objpb.dll was not found, and the default version is
                // used.
                string objDllLocation = GetObjectiveDllLocation();
                if (objDllLocation != "")
                {
                    _pluginLogger.LogInfoNormal("Getting API version info from Objective DLL '" + objDllLocation + "'");
                    var info = FileVersionInfo.GetVersionInfo(objDllLocation);

                    // Not sure which of these is most trustworthy, but we'll take the latest of the two
                    var fileVersion = new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart);
                    // Only the first three parts of each version are kept. The revision is dropped
                    // and the larger result wins; for example, a file version of 7.3.0 and a
                    // product version of 7.5.1 give 7.5.1.
                    var productVersion = new Version(info.ProductMajorPart, info.ProductMinorPart, info.ProductBuildPart);
                    _apiVersion = fileVersion > productVersion ? fileVersion : productVersion;

                    _pluginLogger.LogInfoNormal(String.Format("Using Objective API version {0} (FileVersion='{1}', ProductVersion='{2}')", _apiVersion, fileVersion, productVersion));
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Unable to determine Objective API version");
                    // The same fallback is used for a missing DLL and, in the catch below, for an
                    // unreadable one.
                    _apiVersion = new Version(DEFAULT_OBJECTIVE_VERSION);
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                _pluginLogger.LogWarnNormal("Unable to determine Objective API version");
                _apiVersion = new Version(DEFAULT_OBJECTIVE_VERSION);
            }
        }


        private string GetObjectiveDllLocation()
        {
            try
            {
                // Files should by default be copied into the Core directory, so the first paths checked will be around here somewhere
                // Then check %PATH%
                string[] pathsToCheck = new string[2];
                // Search order: the assembly's directory first, then the same path with
                // "\Core\Objective 7.X" removed, then each PATH entry in order. The first
                // directory containing the DLL wins.
                pathsToCheck[0] = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // String.Replace is case-sensitive. If the assembly path lacks that exact segment,
                // the second entry equals the first.
                pathsToCheck[1] = pathsToCheck[0].Replace(@"\Core\Objective 7.X", "");
                
                var envPath = Environment.GetEnvironmentVariable("PATH");
                // If PATH is unset, Split throws on null and the catch returns "". An empty PATH
                // entry makes Path.Combine yield the bare file name, which is checked relative to
                // the working directory.
                var envPathsToCheck = envPath.Split(';');

                pathsToCheck = ArrayUtil.Combine(pathsToCheck, envPathsToCheck);

                var objPath = pathsToCheck.FirstOrDefault(path => File.Exists(Path.Combine(path, OBJECTIVE_DLL_NAME)));

                if (!String.IsNullOrEmpty(objPath))
                {
                    objPath = Path.Combine(objPath, OBJECTIVE_DLL_NAME);
                }
                else
                {
                    // Don't throw for this, it defaults to the base version if this check fails
                    objPath = "";
                }
                
                return objPath;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);                
                return "";
            }
        }

        /// <summary>
        /// Validate whether document ID is a valid document (ie starts with A or B)
        /// </summary>
        /// <param name="document_id"></param>
        /// <returns></returns>
        private bool HasDocumentIDPrefix(string document_id)
        {
            // Case-sensitive, so "a1" is not a document ID. A null ID makes IsMatch throw
            // ArgumentNullException.
            var regexItem = new Regex("^[AB]");
            return regexItem.IsMatch(document_id);
        }

        /// <summary>
        /// Convert current Object state to a state code that Objective recognises
        /// </summary>
        /// <param name="document_state"></param>
        /// <param name="document_id"></param>
        /// <returns></returns>
        private string DocumentStateToCode(DocumentStates document_state, string document_id)
        {
            // Maps Publish to "P" and Draft to "D". Current is resolved as below, and any other
            // value throws, which AddDocument and UpdateDocument catch and turn into false.
            switch (document_state)
            {
                case DocumentStates.Publish:
                    return "P";
                case DocumentStates.Draft:
                    return "D";
                case DocumentStates.Current:
                    // With no document ID, as when adding a new document, Current falls back to
                    // Draft with a warning.
                    if (String.IsNullOrEmpty(document_id))
                    {
                        _pluginLogger.LogWarnNormal("Document state 'Current' is not available in this context, using Draft");
                        return "D";
                    }
                    else
                    {
                        // Use the draft state if the current version is not the last published version
                        // Otherwise use published state, so the new version will be immediately available
                        var currentVersion = ObjectiveHelper.GetObjectAttributeValue(document_id, "id_version_current", 255);
                        var publishedVersion = ObjectiveHelper.GetObjectAttributeValue(document_id, "id_last_published_version", 255);
                        _pluginLogger.LogInfoNormal("Checking if current version is published: CurrentVersionId=" + currentVersion + ", LastPublishedVersionId=" + publishedVersion);
                        // The two version IDs are compared as plain strings. For example, a
                        // current version X3 with last published version X3 gives "P", while X4
                        // against X3 gives "D".
                        return currentVersion != publishedVersion ? "D" : "P";                        
                    }
                default:
                    throw new Exception(String.Format("Unknown document state - {0}",document_state));
            }
        }


        /// <summary>
        /// Delete the specified object, including user access permissions check
        /// </summary>
        /// <param name="object_id"></param>
        /// <returns></returns>
        public bool DeleteObject(string object_id)
        {
            try
            {
                // The permission check uses the CurrentUserID stored by Connect, so it runs
                // against an empty ID when no session has been established.
                if (!ObjectiveHelper.UserHasPermission(object_id, CurrentUserID, PermissionTypes.CanDelete))
                {
                    _pluginLogger.LogWarnNormal("Current user does not have permission to delete object " + object_id);
                    return false;
                }

                _pluginLogger.LogInfoNormal("Deleting object " + object_id);

                // Deletion runs only after the permission check passes. A non-zero return is
                // logged with the API error and returns false.
                if (ObjectiveAPI.ObjPBDeleteObject(object_id) == 0)
                {
                    _pluginLogger.LogInfoNormal("Delete object successful");
                    return true;
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Delete object failed - " + ObjectiveHelper.GetApiErrorMessage());
                    return false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }
    }
}
