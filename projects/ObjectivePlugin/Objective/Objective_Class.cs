/*
 * Wraps a native session API loaded from objpb.dll so the plugin can log in, read object
 * attributes, search, create folders, files and documents, set catalogue fields, manage keywords
 * and start workflows through ObjPB* calls. The constructor records the DLL version in
 * _apiVersion, and later methods compare against it to pick older or newer native entry points.
 * Connect stores the server, credentials, user id and home folder id, which Disconnect clears and
 * ValidateConnection probes. Most methods open a native handle, read attributes into NUL-filled
 * StringBuilder buffers, and free the handle through ObjectiveHelper in a finally block. Keyword
 * and validation-policy work goes through a second client that receives this instance.
 */
using PriraTor.PluginUtils.Common.IndexFields;
using ObjectivePlugin.Objective.Types;
using ObjectivePlugin.Plugin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using static PriraTor.PluginUtils.Common.CommonFunctions;
using static PriraTor.PluginUtils.Common.ExtensionMethods;
using static ObjectivePlugin.Objective.ObjectiveAPI;

namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// Class to provide an interface to the native Objective ASAPI DLL, while maintaining
    /// an Objective session open to pass to ASAPI calls.
    /// </summary>
    internal class Objective_Class : IConnectionOptions
    {
        #region Constants

        /// <summary>
        /// The filename of the objective user api library
        /// </summary>
        const string OBJECTIVE_DLL_NAME = "objpb.dll";

        /// <summary>
        /// Default Objective API version fallback
        /// </summary>
        const string DEFAULT_OBJECTIVE_VERSION = "7.0.0";

        #endregion

        readonly PriraTor.PluginUtils.Common.PluginLogger _pluginLogger;
        /// <summary>
        /// Second client used for keyword and validation-policy calls. It is built with this
        /// instance as its IConnectionOptions, and callers run its EnsureConnected before using it.
        /// Disconnect closes it whenever its IsConnected reports true.
        /// </summary>
        readonly ObjectiveCppClient _cppClient;
        /// <summary>
        /// True only between a successful login in Connect and the next Disconnect.
        /// ValidateConnection can also drop it, through Disconnect, when the home folder probe
        /// fails. Disconnect skips the native logout while it is false.
        /// </summary>
        bool _objPbConnected;
        /// <summary>
        /// Set once in the constructor from the DLL's file or product version, or to 7.0.0 when the
        /// DLL is missing or unreadable. CreateFolder, GetCatalogueFields and FormatDateValue
        /// branch on it, so the fallback sends all three down their older code paths.
        /// </summary>
        System.Version _apiVersion;

        // Internal cache of get keyword library searches in this session connection (helps with performance 
        // whilst enabling site updates)

        KeywordLibrary _lastObjectiveKeywordResults;

        #region Session

        /// <summary>
        /// The Objective server connected to
        /// </summary>
        public string Server { get; private set; }

        /// <summary>
        /// The server port connected to
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// The username connected with
        /// </summary>
        public string Username { get; private set; }

        /// <summary>
        /// The password connected with
        /// </summary>
        public string Password { get; private set; }

        /// <summary>
        /// User id that the native login writes into its output buffer. DeleteObject passes it to
        /// the permission check, and Disconnect resets it to an empty string.
        /// </summary>
        internal string CurrentUserID { get; private set; }

        /// <summary>
        /// Home folder id returned by the native login. ValidateConnection opens a handle on this
        /// object to check that the session still answers.
        /// </summary>
        internal string HomeFolderId { get; private set; }

        /// <summary>
        /// Gets the objective api version as a .net version object
        /// </summary>
        internal System.Version ApiVersion { get { return _apiVersion; } }

        /// <summary>
        /// Initializes an Objective session instance
        /// </summary>
        /// <param name="logger">Plugin logger reference</param>
        internal Objective_Class(PriraTor.PluginUtils.Common.PluginLogger logger)
        {
            _pluginLogger = logger;
            // The client receives this instance as its IConnectionOptions before any login has
            // happened, so at this point Server, Port and the credentials are still null.
            _cppClient = new ObjectiveCppClient(logger, this);

            // Version detection runs once, before any Connect, so every version-dependent branch
            // in later calls uses the DLL located at construction time.
            GetObjectiveApiFileVersion();
        }

        /// <summary>
        /// Attempt to connect to the server
        /// </summary>
        /// <param name="server">The login server name</param>
        /// <param name="port">The login port number</param>
        /// <param name="username">The login username</param>
        /// <param name="password">The login password</param>
        /// <param name="error_message">Login error message</param>
        /// <returns>Returns True on login success or False on failure</returns>
        internal bool Connect(string server, int port, string username, string password, ref string error_message)
        {
            // Any open session is closed first, inside this try, so new details never reuse an old
            // login. Disconnect also wipes Server, Username, Password and both ids, so a failed
            // call leaves them empty rather than holding the previous session.
            try
            {
                // as we may be trying to connect with new connection details, first ensure we any established connection is closed
                Disconnect();

                // Validation runs after the disconnect, so rejecting a blank server still leaves
                // the instance logged out.
                if (string.IsNullOrWhiteSpace(server))
                {
                    error_message = "Server name is required";
                    return false;
                }

                // Only zero and negative ports are rejected here. Any positive value is passed to
                // the native login unchanged.
                if (port <= 0)
                {
                    error_message = "Invalid port specified";
                    return false;
                }

                // Both output buffers are pre-filled with NUL characters so their Capacity, which
                // the interop marshaller uses as the native buffer size, equals
                // DEFAULT_STRING_BUFFER_SIZE. The login writes the user id and the home folder id
                // into them.
                StringBuilder user_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                StringBuilder folder_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                // Log-in to the Objective Server
                int obj_pb_error;

                // Up to three login attempts run back to back, with no delay between them. Each
                // failure overwrites error_message with the latest native error, so after three
                // failures the caller sees the third attempt's message and the method falls
                // through to return false.
                for (int i = 1; i <= 3; i++)
                {
                    _pluginLogger.LogInfoNormal($"Logging in to Objective Server {server} on port {port}. Attempt No# {i}");

                    // The three empty strings fill native arguments this method does not use. The
                    // same user_id and folder_id buffers serve every attempt and are read only
                    // after a success.
                    obj_pb_error = ObjectiveAPI.ObjPBConnectObjective(username, password, server, port, "", "", "", user_id, folder_id);

                    if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                    {
                        _pluginLogger.LogInfoNormal("Successfully logged into Objective Server");

                        // flag this connection as one we opened, so we can close it at the end
                        _objPbConnected = true;

                        // Session properties are assigned only after a successful login, so they
                        // never hold details for a server that rejected the credentials.
                        Server = server;
                        Port = port;
                        Username = username;
                        Password = password;
                        CurrentUserID = user_id.ToString();
                        HomeFolderId = folder_id.ToString();

                        return true;
                    }

                    // The error text is fetched immediately after the failed call, before any
                    // other native call can replace it.
                    error_message = ObjectiveHelper.GetApiErrorMessage();

                    _pluginLogger.LogWarnNormal(error_message);
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // Only FileNotFoundException is caught, and it is reported as missing API files.
                // Any other exception thrown in this method reaches the caller, because there is
                // no general catch.
                _pluginLogger.LogException(ex);
                error_message = "Unable to connect to Objective Server.\nMissing Objective API files.";
                return false;
            }
            // Reached after three failed attempts, with error_message holding the last native
            // error.
            return false;
        }

        /// <summary>
        /// Checks a live session by opening a handle on HomeFolderId. An invalid handle is treated
        /// as a dead connection and triggers Disconnect, which clears _objPbConnected. Nothing
        /// happens while the flag is already false, and any exception is logged and swallowed,
        /// leaving the flag as it was.
        /// </summary>
        private void ValidateConnection()
        {
            try
            {
                if (_objPbConnected)
                {

                    {
                        _pluginLogger.LogInfoDetail("Checking connection to server is alive: UserId={0}; HomeFolderId={1}", CurrentUserID, HomeFolderId);
                        // The finally block passes the handle to FreeObjectHandle on both the
                        // valid and the invalid path.
                        int obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(HomeFolderId);

                        try
                        {
                            if (obj_handle == ObjectiveConstants.INVALID_OBJECT_HANDLE)
                            {
                                _pluginLogger.LogWarnNormal(@"Check connection failed - {0}", ObjectiveHelper.GetApiErrorMessage());
                                Disconnect();
                            }
                        }
                        finally // free object handle
                        {
                            ObjectiveHelper.FreeObjectHandle(ref obj_handle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Indicates if the instance is connected to a live ObjPB session
        /// </summary>
        /// <value>True if a live Objective VB session exists</value>
        internal bool IsConnected
        {
            get
            {
                // Each read makes a native round trip through ValidateConnection and can
                // disconnect the session as a side effect, so callers that test IsConnected
                // repeatedly pay that cost every time.
                ValidateConnection();
                return _objPbConnected;
            }
        }

        /// <summary>
        /// Closes down an existing Objective VB API session
        /// </summary>
        internal void Disconnect()
        {
            // The native logout, the second client's logout and the property reset are
            // independent. An exception from either logout is logged and ignored, and the finally
            // block still blanks the session properties.
            try
            {
                // Objective VB API
                if (_objPbConnected)
                {
                    // Logged only when this instance had opened a session, so a Disconnect that
                    // Connect calls on a fresh instance writes nothing here.
                    _pluginLogger.LogInfoNormal("Disconnecting existing Objective VB API session");
                    // dispose the Objective session
                    if (_objPbConnected)
                    {
                        // The flag is cleared before the native call, so even if
                        // ObjPBDisconnectObjective throws, the instance no longer reports itself
                        // as connected.
                        _objPbConnected = false;
                        ObjectiveAPI.ObjPBDisconnectObjective();
                    }
                }

                // Disconnect C++ client if it's connected
                if (_cppClient.IsConnected)
                {
                    // The second client is closed whether or not this instance had its own login
                    // open.
                    _cppClient.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // doesn't matter - log for info sake
                _pluginLogger.LogException(ex);
            }
            finally
            {
                // reinitialise session variables
                Server = "";
                // Port returns to 0, a value Connect rejects, so a reset instance never holds a
                // usable port.
                Port = 0;
                Username = "";
                Password = "";
                CurrentUserID = "";
                HomeFolderId = "";
            }
        }


        #endregion

        #region Objective Field Data Functions

        /// <summary>
        /// Returns the object id for an Objective field given the field name 
        /// </summary>
        /// <param name="field_name">The Field name to locate</param>
        /// <returns>The field Object ID if found, or empty string if not found</returns>
        internal string GetFieldIdByName(string field_name)
        {
            // Looks up a field id by name through the native call. Every failure path, including
            // an exception, yields an empty string, so callers must treat an empty result as not
            // found.
            try
            {
                string field_id = "";

                StringBuilder field_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                //Get the ID of the Field List
                int obj_pb_error = ObjectiveAPI.ObjPBGetFieldIdByName(field_name, field_name_buffer, field_name_buffer.Capacity);

                if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                {
                    field_id = field_name_buffer.ToString();
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Get Field By Name error: {0}", ObjectiveHelper.GetApiErrorMessage());

                    field_id = "";
                }

                return field_id;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Gets the id of an Objective object type given name
        /// </summary>
        /// <param name="type_name">The object type name to search</param>
        /// <returns>The Objective object id, or empty if not found</returns>
        internal string GetObjectTypeIdByName(string type_name)
        {
            // Follows the same lookup pattern as GetFieldIdByName, but for object types. The
            // buffer is created outside the try, and any failure or exception returns an empty
            // string after logging.
            StringBuilder type_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

            try
            {
                _pluginLogger.LogInfoDetail("Getting object type by name: {0}", type_name);

                //Get the ID of the Field List
                int obj_pb_error = ObjectiveAPI.ObjPBGetObjTypeIdByName(type_name, type_id_buffer, type_id_buffer.Capacity);

                string type_id;

                if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                    type_id = type_id_buffer.ToString();
                else
                {
                    _pluginLogger.LogErrorSevere(@"Get Object Type ID By Name error: {0}", ObjectiveHelper.GetApiErrorMessage());

                    type_id = "";
                }

                return type_id;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Gets an object's type definition ID
        /// </summary>
        /// <param name="object_id">The object to check</param>
        /// <returns>True if the type definition ID was retrieved, otherwise false</returns>
        public bool GetTypeDefinitionIdForObject(string object_id, out string type_definition_id, out string error_message)
        {
            // The handle is opened before the try, so the finally block runs only once a valid
            // handle exists. An invalid handle returns false with a message built from the native
            // error. Exceptions from the attribute read are not caught here and reach the caller.
            _pluginLogger.LogInfoNormal("Getting handle for object id '" + object_id + "'");
            int obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

            // An invalid handle returns before the try, so FreeObjectHandle is never called on
            // this path.
            if (obj_handle == ObjectiveConstants.INVALID_OBJECT_HANDLE)
            {
                type_definition_id = null;
                error_message = "Failed to get handle for object id '" + object_id + "': Error = " + ObjectiveHelper.GetApiErrorMessage();
                _pluginLogger.LogWarnSevere(error_message);
                return false;
            }
            try
            {
                // Delegates to GetAttributeValueFromObjectHandle, which can enlarge the buffer
                // past DEFAULT_STRING_BUFFER_SIZE when the native call reports that it needs more
                // room.
                return GetAttributeValueFromObjectHandle(obj_handle, "id_type_definition", ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE, out type_definition_id, out error_message);
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Reads one attribute and treats a positive native result as the buffer size the value
        /// needs. It retries at most twice, each time with a buffer of the reported size. Example:
        /// if the first call reports 300, the loop reallocates 300 characters and calls again, and
        /// a success then ends the loop. A result that is still positive after both retries returns
        /// false with an insufficient-buffer message. Any other non-success result returns false
        /// with the native error.
        /// </summary>
        private bool GetAttributeValueFromObjectHandle(int object_handle, string attribute_name, int buffer_size, out string attribute_value, out string error_message)
        {
            _pluginLogger.LogInfoNormal($"Getting object attribute '{attribute_name}', ObjectHandle={object_handle}, BufferSize={buffer_size}");
            
            var buffer = new StringBuilder(new string('\0', buffer_size));

            int result = ObjectiveAPI.ObjPBGetObjectAttr(object_handle, attribute_name, buffer, buffer.Capacity);

            // retry if buffer too small - size returned in result value
            for (int i=0; i<2 && result > 0; i++)
            {
                // The size reported by the previous call becomes the new buffer length. It is
                // logged as well, so each growth step shows in the log.
                buffer_size = result;

                _pluginLogger.LogInfoNormal($"Getting object attribute '{attribute_name}', ObjectHandle={object_handle}, BufferSize={buffer_size}");

                buffer = new StringBuilder(new string('\0', buffer_size));
                result = ObjectiveAPI.ObjPBGetObjectAttr(object_handle, attribute_name, buffer, buffer.Capacity);
            }

            if (result == ObjectiveConstants.RC_SUCCESS)
            {
                attribute_value = buffer.ToString();
                error_message = null;
                return true;
            }

            // A positive result here means the last retry still asked for more room, so it gets
            // its own message instead of the native error text.
            if (result > ObjectiveConstants.RC_SUCCESS)
            {
                attribute_value = null;
                error_message = "Failed to get attribute value '" + attribute_name + "' due to insufficient buffer length";
                _pluginLogger.LogWarnSevere(error_message);
                return false;
            }
            
            attribute_value = null;
            error_message = "Failed to get attribute value '" + attribute_name + "'. Error = " + ObjectiveHelper.GetApiErrorMessage();
            _pluginLogger.LogWarnSevere(error_message);
            return false;
        }
        
        /// <summary>
        /// Gets the data type and maximum length of an Objective field
        /// </summary>
        /// <param name="field_id">The Object ID for the field</param>
        /// <returns>True if successful, otherwise false</returns>
        internal bool GetFieldProperties(string field_id, ref string field_type, ref int max_length)
        {
            // The handle starts at 0 so that the finally block can pass it to FreeObjectHandle on
            // every path, including an exception thrown before the handle is opened.
            int obj_handle = 0;

            try
            {
                StringBuilder field_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                //Get the Object Handle for the Field
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(field_id);

                // An invalid handle logs the native error and returns false. The finally block
                // still passes that handle to FreeObjectHandle.
                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    field_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_type", field_buffer, field_buffer.Capacity);

                    field_type = field_buffer.ToString();

                    field_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "num_max_length", field_buffer, field_buffer.Capacity);

                    // int.Parse throws FormatException when the max-length text is empty or not a
                    // number. The catch then returns false, but field_type has already been
                    // written through its ref parameter.
                    max_length = int.Parse(field_buffer.ToString());

                    return true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Get Field Properties error: {0}", ObjectiveHelper.GetApiErrorMessage());

                    return false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Returns a list of Objective Catalog Field Names for a given catalog ID
        /// </summary>
        /// <param name="catalogue_id">The Objective catalog object ID</param>
        /// <param name="field_names">Out reference to the returned field names</param>
        /// <param name="field_ids">Out reference to the return filed ids</param>
        /// <returns>True if successful, otherwise false</returns>
        internal bool GetCatalogueFields(string catalogue_id, out string[] field_names, out string[] field_ids)
        {
            // obj_handle stays 0 on the 7.5-and-later path, so there the finally call to
            // FreeCatalogueHandle receives 0. Only the older path stores a catalogue handle in it.
            int obj_handle = 0;

            int value_length = 0;

            bool return_value = false;

            field_names = null;
            field_ids = null;

            try
            {
                StringBuilder field_names_buffer = new StringBuilder(new string('\0', ObjectiveConstants.LARGE_BUFFER_SIZE));
                StringBuilder value_list_buffer = new StringBuilder(new string('\0', ObjectiveConstants.LARGE_BUFFER_SIZE));

                // Starts at -1 so that, when the older path cannot get a catalogue handle, the
                // success check below fails and the method still returns false.
                int obj_pb_err = -1;

                // Version(7, 5) has no build part, so every 7.5.x API, including 7.5.0, takes this
                // branch. Version 7.4.x and the 7.0.0 fallback take the older, handle-based path.
                if (ApiVersion >= new System.Version(7, 5))
                {
                    _pluginLogger.LogInfoDetail("Getting catalogue fields using ObjPBGetCatDefinition");

                    obj_pb_err = ObjectiveAPI.ObjPBGetCatDefinition(
                        catalogue_id, 
                        field_names_buffer, 
                        field_names_buffer.Capacity, 
                        ref value_length);
                }
                else
                {
                    _pluginLogger.LogInfoDetail("Getting catalogue fields using ObjPBGetCatData");

                    // The older path opens a catalogue handle from the fixed first argument and
                    // the catalogue id. A result of 0 or below counts as failure.
                    obj_handle = ObjectiveAPI.ObjPBGetCatHandle("fA0", catalogue_id);

                    if (obj_handle > 0)
                    {
                        obj_pb_err = ObjectiveAPI.ObjPBGetCatData(
                            obj_handle,
                            field_names_buffer,
                            field_names_buffer.Capacity,
                            value_list_buffer,
                            value_list_buffer.Capacity,
                            ref value_length);
                    }
                    else
                    {
                        _pluginLogger.LogErrorSevere(@"Error in Get Catalogue Fields: Unable to get Catalogue Handle: {0}", ObjectiveHelper.GetApiErrorMessage());
                        return_value = false;
                    }
                }

                if (obj_pb_err == ObjectiveConstants.RC_SUCCESS)
                {
                    // Fields names return as a comma delimited string from the API. Convert to a string array
                    // using the comma delimiter

                    field_ids = field_names_buffer.ToString().Split(',');

                    // An empty field list splits into a single empty id, so the name array gets
                    // one entry whose lookup fails and yields an empty name.
                    if (field_ids.Length > 0)
                    {
                        // Names are fetched one id at a time through GetObjectNameUsingID, which
                        // opens and frees a handle for each field. A catalogue with N fields
                        // therefore costs N extra native lookups. A failed lookup leaves an empty
                        // name at that index rather than failing the method.
                        field_names = new string[field_ids.Length];

                        for (int i = 0; i < field_ids.Length; i++)
                        {
                            // Get the description for the field object
                            field_names[i] = GetObjectNameUsingID(field_ids[i]);
                        }
                    }
                    return_value = true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Error in Get Catalogue Fields: Unable to get Catalogue Handle: {0}", ObjectiveHelper.GetApiErrorMessage());
                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // Clean up the catalog handle
                Plugin.ObjectiveHelper.FreeCatalogueHandle(ref obj_handle);
            }
        }

        #endregion Objective Field Data Functions

        /// <summary>
        /// Gets the name of an Objective object using its ID
        /// </summary>
        /// <param name="object_id">Objective id of the object</param>
        /// <returns></returns>
        internal string GetObjectNameUsingID(string object_id, bool log_errors = true)
        {
            // Returns the object's name, or an empty string when the handle is invalid, the
            // attribute read fails or an exception occurs. Callers therefore cannot tell a failure
            // from an object whose name is empty. log_errors silences only the two not-found logs;
            // exceptions are always logged.
            int obj_handle = 0;
            try
            {
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

                if (obj_handle == ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    if (log_errors)
                        _pluginLogger.LogErrorSevere("Unable to retrieve Object Name: {0}", ObjectiveHelper.GetApiErrorMessage());
                    return "";
                }
                else
                {
                    // The name is read into a fixed DEFAULT_BUFFER_SIZE buffer with no retry,
                    // unlike the out-parameter overload below, which can grow its buffer.
                    StringBuilder object_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));

                    if (ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "name", object_buffer, object_buffer.Capacity) == ObjectiveConstants.RC_SUCCESS)
                    {
                        return object_buffer.ToString();
                    }
                    else
                    {
                        if (log_errors)
                            _pluginLogger.LogErrorSevere("Unable to retrieve Object Name: {0}", ObjectiveHelper.GetApiErrorMessage());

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
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }


        /// <summary>
        /// Gets an object's name
        /// </summary>
        /// <param name="object_id">The object to check</param>
        /// <returns>True if the name was retrieved, otherwise false</returns>
        internal bool GetObjectNameUsingID(string object_id, out string type_definition_name, out string error_message)
        {
            // Overload that reports failure explicitly. It opens the handle before the try and, if
            // that fails, returns false with the native error. Otherwise it reads
            // ATTRIBUTE_OBJECT_NAME through GetAttributeValueFromObjectHandle, which can enlarge
            // its buffer.
            _pluginLogger.LogInfoNormal("Getting handle for object id '" + object_id + "'");
            int obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

            if (obj_handle == ObjectiveConstants.INVALID_OBJECT_HANDLE)
            {
                type_definition_name = null;
                error_message = "Failed to get handle for object id '" + object_id + "': Error = " + ObjectiveHelper.GetApiErrorMessage();
                _pluginLogger.LogWarnSevere(error_message);
                return false;
            }
            try
            {
                return GetAttributeValueFromObjectHandle(obj_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_NAME, ObjectiveConstants.DEFAULT_BUFFER_SIZE, out type_definition_name, out error_message);
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Gets the immediate parent of the object
        /// </summary>
        /// <param name="object_type_id"></param>
        internal string GetSuperTypeId(string object_type_id)
        {
            // Returns the id_supertype attribute text, or an empty string when the handle cannot
            // be opened or an exception is thrown. The handle starts at 0 so the finally block can
            // always pass it on to be freed.
            int obj_handle = 0;

            try
            {
                string super_type_id = "";

                StringBuilder super_type_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                // Get the handle of the object type ID passed in
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_type_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    // Get the ID of the supertype of this object type
                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_supertype", super_type_buffer, super_type_buffer.Capacity);

                    // Set the value in the out param
                    super_type_id = super_type_buffer.ToString();
                }
                else
                {
                    super_type_id = "";
                    _pluginLogger.LogErrorSevere(@"Unable to retrieve Super Type ID: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return super_type_id;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            finally
            {
                // Free the handle of the object type ID passed in
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Returns the ID of a given object's catalogue instance
        /// </summary>
        /// <param name="object_id">The given object ID</param>
        /// <returns>The catalogue ID</returns>
        internal string GetObjectCatalogueId(string object_id)
        {
            // Uses the same handle pattern as GetSuperTypeId but reads id_type_catalogue. An empty
            // string means the handle failed or an exception occurred.
            int obj_handle = 0;

            try
            {
                string catalogue_id = "";

                StringBuilder catalogue_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                // Get the handle of the object passed in
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_type_catalogue", catalogue_buffer, catalogue_buffer.Capacity);

                    catalogue_id = catalogue_buffer.ToString();
                }
                else
                {
                    catalogue_id = "";
                    _pluginLogger.LogErrorSevere(@"Unable to retrieve Catalogue ID: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return catalogue_id;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            finally
            {
                // Free the handle of the Object ID passed in
                Plugin.ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Returns one of three codes: 1 when id_parent is non-empty, 0 when the handle opened but
        /// the parent text is empty, and -1 when the handle failed or an exception occurred.
        /// parent_id is set to an empty string on handle failure, but is left unchanged when an
        /// exception is thrown before it is assigned.
        /// </summary>
        internal int GetObjectParentId(string object_id, ref string parent_id)
        {
            int obj_handle = 0;

            try
            {
                int return_code = -1;

                StringBuilder label_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_parent", label_buffer, label_buffer.Capacity);

                    parent_id = label_buffer.ToString();

                    return_code = !string.IsNullOrEmpty(parent_id) ? 1 : 0;
                }
                else
                {
                    parent_id = "";
                    return_code = -1;
                    _pluginLogger.LogErrorSevere(@"Unable to retrieve Object Parent ID: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return return_code;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
            finally
            {
                Plugin.ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Returns the specified catalogue field value for the given object
        /// </summary>
        /// <param name="object_id">Objective Object ID containing the catalogue</param>
        /// <param name="catalogue_id">Objective catalogue object ID</param>
        /// <param name="field_name">Name of the field value to return</param>
        /// <param name="out_field_value">Out changed to the actual field value</param>
        /// <returns>True/False indicating success of the call</returns>
        internal bool GetObjectCatalogueFieldValue(string object_id, string catalogue_id, string field_name, ref string out_field_value)
        {
            // Opens a catalogue handle for the object and catalogue id pair; a result of 0 or
            // below counts as failure. out_field_value is cleared before the native calls, so
            // every native failure leaves it empty.
            int obj_cat_handle = 0;

            bool return_value = false;

            try
            {
                _pluginLogger.LogInfoNormal("Getting field value from: ObjectID = {0}, CatalogueID = {1}, FieldName = {2}", object_id, catalogue_id, field_name);

                out_field_value = "";

                // Get the Object Handle for the Field's Catalogue
                obj_cat_handle = ObjectiveAPI.ObjPBGetCatHandle(object_id, catalogue_id);

                if (obj_cat_handle > 0)
                {
                    // Get the field value from the record
                    StringBuilder value_buffer = new StringBuilder(new string('\0', 255));

                    // The value is read into a fixed 255-character buffer. Unlike
                    // GetAttributeValueFromObjectHandle, there is no retry with a larger size.
                    if (ObjectiveAPI.ObjPBGetCatFieldValue(obj_cat_handle, field_name, value_buffer, value_buffer.Capacity) == ObjectiveConstants.RC_SUCCESS)
                    {
                        out_field_value = value_buffer.ToString();

                        _pluginLogger.LogInfoDetail("Field {0} value = {1}", field_name, out_field_value);
                        return_value = true;
                    }
                    else
                    {
                        out_field_value = "";
                        return_value = false;

                        _pluginLogger.LogErrorSevere(@"Error in Get Object Catalogue Field Value: Unable to get field {0} value from object = {1}: {2}", field_name, object_id, ObjectiveHelper.GetApiErrorMessage());
                    }
                }
                else
                {
                    return_value = false;

                    _pluginLogger.LogErrorSevere(@"Unable to retrieve catalogue handle: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);

                return false;
            }
            finally
            {
                // The finally block frees the catalogue handle on every path. The handle still
                // holds 0 if the handle call itself threw.
                ObjectiveHelper.FreeCatalogueHandle(ref obj_cat_handle);
            }
        }

        /// <summary>
        /// Formats a date string to objective preferred format for date values
        /// </summary>
        /// <param name="date_string">Date string to format to objective specification</param>
        internal string FormatDateValue(string date_string)
        {
            string formatted_date;

            try
            {
                // Parsing tries the current culture's general rules first, then the six explicit
                // layouts. DefaultThreadCurrentCulture is null unless the application set it, and
                // a null provider makes TryParseExact use the current culture, whose date
                // separator replaces the slash in the slash layouts.
                if (!DateTime.TryParse(date_string, out DateTime date_time))
                {
                    var culture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
                    var presetFormats = new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "dd-MM-yyyy", "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" };
                    if (!DateTime.TryParseExact(date_string, presetFormats, culture, System.Globalization.DateTimeStyles.AssumeLocal, out date_time))
                    {
                        _pluginLogger.LogWarnNormal(@"Unable to parse date value '" + date_string + "' to apply formatting");
                        return date_string; //unable to parse - revert back to passed in value - may cause an issue with objective but leave that out of this call.
                    }
                }

                bool has_time = false;

                // The time is detected from the original text, not from the parsed value. The text
                // must end with a space, two-digit hours and minutes, optional colons and optional
                // two-digit seconds. " 14:30" and " 1430" count, but " 9:30" and an ISO "T"
                // separator do not, and in those cases the output drops the time.
                if (StringContainsRegex(date_string, @" (\d\d\:?\d\d(\:?\d\d)?)$", true))
                {
                    _pluginLogger.LogInfoDetail("Date string has time component");
                    has_time = true;
                }

                // Version 8 and later get dashes; earlier versions get slashes. Example: a parsed
                // value with a detected time becomes dd-MM-yyyy HH:mm:ss on an 8.x API and
                // dd/MM/yyyy HH:mm:ss on 7.x, including the 7.0.0 fallback. ToString also swaps
                // the slash for the current culture's date separator.
                if (ApiVersion.Major >= 8)
                    formatted_date = has_time ? date_time.ToString("dd-MM-yyyy HH:mm:ss") : date_time.ToString("dd-MM-yyyy");
                else
                    formatted_date = has_time ? date_time.ToString("dd/MM/yyyy HH:mm:ss") : date_time.ToString("dd/MM/yyyy");

                _pluginLogger.LogInfoDetail("Date after conversion = {0}", formatted_date);

                return formatted_date;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                // Any exception returns the input unchanged, the same result as the unparseable
                // case.
                return date_string;
            }
        }

        /// <summary>
        /// Searches Objective by passed in list of search conditions
        /// </summary>
        /// <param name="search_conditions"></param>
        /// <param name="max_search_results">The max number of search results to be returned</param>
        /// <param name="search_results">Out property to populate with the Objective search results</param>
        /// <returns>True if the search was successful, otherwise false</returns>
        internal bool SearchObjects(string search_object_type, SearchConditions search_conditions, int max_search_results, bool include_parent_info, out SearchResult[] search_results)
        {
            // Runs one native search, then walks its results by 1-based index. For each result it
            // reads the trimmed id and name and, when include_parent_info is set, the parent id
            // plus a separate name lookup. Results whose handle cannot be fetched are skipped, so
            // the array can be shorter than the reported count.
            bool return_value = false;

            search_results = null;

            try
            {
                // The query is built before any native call. An exception here, such as a null
                // search_conditions, is caught and returns false with search_results still null.
                string query_string = search_conditions.GetQueryString();

                int search_handle = 0;

                int total_search_count = 0;

                _pluginLogger.LogInfoNormal("Search Query = {0}", query_string);

                int ret_val = ObjectiveAPI.ObjPBSearchObject2(search_object_type,
                                                                        query_string,
                                                                        max_search_results,
                                                                        ref search_handle,
                                                                        ref total_search_count);

                // total_search_count is logged before the return code is checked, so after a
                // failure the log shows whatever value the native call left in it.
                _pluginLogger.LogInfoNormal("Search returned {0} results", total_search_count);

                // The search handle is freed only inside this branch, after a successful search; a
                // failed search frees nothing here.
                if (ret_val == ObjectiveConstants.RC_SUCCESS)
                {
                    try
                    {
                        // Allocate a buffers to display the results in
                        System.Collections.Generic.List<SearchResult> results_list = new System.Collections.Generic.List<SearchResult>();

                        // Result indexes are 1-based: a count of 3 fetches indexes 1, 2 and 3.
                        for (int result_count = 1; result_count <= total_search_count; result_count++)
                        {
                            int result_handle = 0;

                            // A failed fetch for one index is skipped, and the loop moves on to
                            // the next index.
                            ret_val = ObjectiveAPI.ObjPBGetSearchResult(search_handle, result_count, ref result_handle);

                            if (ret_val == ObjectiveConstants.RC_SUCCESS)
                            {
                                SearchResult resultItem = new SearchResult();

                                StringBuilder item_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                // ret_val is reused for each attribute read, but only the parent
                                // id read decides anything. The id and name are stored trimmed
                                // whatever their reads returned.
                                ret_val = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_ID, item_id, item_id.Capacity);
                                resultItem.ItemId = item_id.ToString().Trim();

                                StringBuilder item_name = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                ret_val = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_NAME, item_name, item_name.Capacity);
                                resultItem.ItemName = item_name.ToString().Trim();

                                if (include_parent_info)
                                {
                                    StringBuilder parent_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                    ret_val = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_PARENT_ID, parent_id, parent_id.Capacity);
                                    resultItem.ParentId = parent_id.ToString().Trim();

                                    // ParentName is filled only when the parent id read succeeded.
                                    // Otherwise it keeps its default, while ParentId holds the
                                    // trimmed buffer text. Each name lookup opens and frees its
                                    // own handle.
                                    if (ret_val == ObjectiveConstants.RC_SUCCESS)
                                    {
                                        resultItem.ParentName = GetObjectNameUsingID(resultItem.ParentId);
                                    }
                                }

                                results_list.Add(resultItem);
                            }
                        }

                        // search_results is assigned only after the loop finishes. An exception
                        // inside the loop leaves it null, while the inner finally still frees the
                        // search handle.
                        search_results = results_list.ToArray();
                        return_value = true;
                    }
                    finally
                    {
                        Plugin.ObjectiveHelper.FreeSearchResults(ref search_handle);
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Error in Search Objects: {0}", ObjectiveHelper.GetApiErrorMessage());

                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);

                return false;
            }
        }
        /// <summary>
        /// Lists up to 5000 children of the parent as a comma-separated id string. It then compares
        /// each child's id_type_definition and name, both case-insensitively, and stops at the
        /// first match. An empty object_type_id matches every type. Returns the child id; an empty
        /// string when nothing matches or an exception occurs; or "-1" when the children call
        /// fails. Callers must test for both markers.
        /// </summary>
        internal string GetFolderChildIdByName(string parent_folder_id, string search_child_name, string object_type_id)
        {
            int search_handle = 0;

            try
            {
                // Passed as the child limit to ObjPBGetObjectChildren, so children past the first
                // 5000 are never examined.
                int total_search_count = 5000;

                int obj_handle = 0;

                int child_count = 0;

                StringBuilder query_result_list_buffer = new StringBuilder(new string('\0', ObjectiveConstants.LARGE_BUFFER_SIZE));

                _pluginLogger.LogInfoNormal("Getting folder {0} child objects", parent_folder_id);

                // Search the field list in Objective
                int obj_pb_error = ObjectiveAPI.ObjPBGetObjectChildren(parent_folder_id, total_search_count, 
                    query_result_list_buffer, query_result_list_buffer.Capacity, ref child_count);

                bool found = false;

                string return_value = "";

                if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                {
                    if (child_count > ObjectiveConstants.RESULT_COUNT_ZERO)
                    {
                        // Convert the results to a string array - the API returns a comma delimited string of IDs
                        // convert this with the comma delimiter
                        string[] sub_folder_ids = query_result_list_buffer.ToString().Split(',');

                        // The !found test ends the loop at the first match, so a later child with
                        // the same name and type is never returned.
                        for (int result_count = 0; !found && result_count < sub_folder_ids.Length; result_count++)
                        {
                            found = false;

                            // Get the info of each result in the search result list
                            string sub_folder_id = sub_folder_ids[result_count];

                            // Get a handle to the object
                            obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(sub_folder_id);

                            // Children whose handle cannot be opened are skipped silently, and
                            // their names are never compared.
                            if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                            {
                                // Get the object type ID
                                StringBuilder object_type_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_type_definition", object_type_id_buffer, object_type_id_buffer.Capacity);

                                // Match type
                                if (string.Equals(object_type_id_buffer.ToString(), object_type_id, StringComparison.CurrentCultureIgnoreCase) ||
                                    string.IsNullOrEmpty(object_type_id))
                                {
                                    // Get the name of the object
                                    StringBuilder object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "name", object_name_buffer, object_name_buffer.Capacity);

                                    if (string.Equals(object_name_buffer.ToString(), search_child_name, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        found = true;
                                        return_value = sub_folder_id;
                                    }
                                }

                                // Each child's handle is freed inside the loop as soon as it has
                                // been checked, so at most one child handle is open at a time.
                                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
                            }
                        }

                        if (!found)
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
                    _pluginLogger.LogErrorSevere(@"Error in Get Folder Child ID By Name: Get object children failed: {0}", ObjectiveHelper.GetApiErrorMessage());

                    // "-1" separates a failed children call from a plain miss, which returns an
                    // empty string.
                    return_value = "-1";
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
            finally
            {
                Plugin.ObjectiveHelper.FreeSearchResults(ref search_handle);
            }
        }


        /// <summary>
        /// Creates a new sub folder in Objective
        /// </summary>
        /// <param name="parent_folder_id"></param>
        /// <param name="new_folder_name"></param>
        /// <param name="new_folder_id"></param>
        /// <returns></returns>
        internal bool CreateFolder(string parent_folder_id, string new_folder_name, string type_definition_id, ref string new_folder_id, ref string error_message)
        {
            bool return_value = false;

            try
            {
                int ret_val;
                var folder_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                // error_message is reset inside the try. If an exception is thrown it stays empty
                // while the method returns false, so only the native failure path fills it.
                error_message = "";

                // Version(7, 0, 5) compares all three parts. Version 7.0.5 and later call
                // ObjPBAddFolder with the extra empty file-series argument. Older versions,
                // including the 7.0.0 fallback used when the DLL version cannot be read, call
                // ObjPBAddFolderOld.
                if (ApiVersion >= new System.Version(7, 0, 5))
                {
                    _pluginLogger.LogInfoDetail("Executing ObjPBAddFolder, FolderName = {0}, ParentId={1}", new_folder_name, parent_folder_id);

                    ret_val = ObjectiveAPI.ObjPBAddFolder(new_folder_name,
                                                           parent_folder_id,
                                                           "", // custom_items
                                                           type_definition_id,
                                                           0, // classification_id
                                                           "", // file_series_id,
                                                           folder_id_buffer);
                }
                else
                {
                    _pluginLogger.LogInfoDetail("Executing ObjPBAddFolderOld, FolderName = {0}, ParentId={1}", new_folder_name, parent_folder_id);

                    ret_val = ObjectiveAPI.ObjPBAddFolderOld(new_folder_name,
                                                            parent_folder_id,
                                                            "", // custom_items
                                                            type_definition_id,
                                                            0, // classification_id
                                                            folder_id_buffer);
                }

                if (ret_val == ObjectiveConstants.RC_SUCCESS)
                {
                    // new_folder_id is written only on success. On failure the caller's ref value
                    // is left as it was passed in.
                    new_folder_id = folder_id_buffer.ToString();

                    _pluginLogger.LogInfoNormal("Created folder '{0}', Id={1}", new_folder_name, new_folder_id);

                    return_value = true;
                }
                else
                {
                    error_message = ObjectiveHelper.GetApiErrorMessage();

                    _pluginLogger.LogWarnSevere("Add folder failed - {0}", error_message);

                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Creates a new sub file type in Objective
        /// </summary>
        /// <param name="create_options"></param>
        /// <param name="new_file_id"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        internal bool CreateFile(CreateSubFileOptions create_options, out string new_file_id, out string error_message)
        {
            // Both out values are set before the try, so every return path, including an
            // exception, leaves them assigned. error_message is filled only when the native call
            // fails.
            bool return_value = false;
            new_file_id = "";
            error_message = "";

            try
            {
                var file_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                error_message = "";

                _pluginLogger.LogInfoDetail("Executing ObjPBAddPhysicalFile2, FileName = {0}, ParentId={1}", create_options.SubFileName, create_options.ParentFolderId);

                // The arguments are positional and mostly strings, so swapping two of them still
                // compiles but sends the wrong values. The order must match the native signature
                // exactly, with each literal flag and empty string in the slot its trailing
                // comment names.
                int ret_val = ObjectiveAPI.ObjPBAddPhysicalFile2(
                    create_options.SubFileName,         // file_name
                    create_options.ParentFolderId,      // parent_id
                    create_options.HomeLocationId,      // home_location_id
                    create_options.FileNumber,          // file_number
                    create_options.SubFileTypeId,       // file_type_id
                    create_options.DisposalScheduleId,  // disposal_schedule_id
                    "",                                 // parent_versioncode (optional)
                    0,                                  // max_versions
                    create_options.PrimaryKeyword,      // primary_keyword_id
                    "v",                                // storage mode - default
                    "",                                 // lead_document_id
                    "",                                 // name_related_object
                    "",                                 // id_related_object
                    "",                                 // notes
                    "",                                 // custom_items
                    "",                                 // page_name
                    "r",                                // physical type - r = reference
                    create_options.FileSeriesId,        // file series id
                    "",                                 // processed date
                    "",                                 // lead location id
                    "",                                 // information policy id
                    "n",                                // CopyKeywordsFromParent
                    file_id_buffer );                 // returned physical file id

                if (ret_val == ObjectiveConstants.RC_SUCCESS)
                {
                    new_file_id = file_id_buffer.ToString();

                    _pluginLogger.LogInfoNormal("Created file '{0}', Id={1}", create_options.SubFileName, new_file_id);

                    return_value = true;
                }
                else
                {
                    error_message = ObjectiveHelper.GetApiErrorMessage();

                    _pluginLogger.LogWarnSevere("Add file failed - {0}", error_message);

                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds a new document to Objective with the specified file, parent, title and object type ID
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="parent_id"></param>
        /// <param name="document_name"></param>
        /// <param name="object_type_id"></param>
        /// <param name="new_document_id"></param>
        /// <returns></returns>
        /// <remarks>
        /// This method is not guaranteed to be threadsafe
        /// </remarks>
        internal bool AddDocument(string file_path, string parent_id, string document_name, string object_type_id, string comment, string owner_id, 
            DocumentStates status, bool corporate_value, int classification_id, out string new_document_id)
        {
            bool return_value = false;

            new_document_id = "";

            try
            {
                // An empty document id makes the Current state fall back to Draft, because
                // DocumentStateToCode needs an existing id to compare versions. An unknown state
                // throws, and the catch below turns that into false.
                string doc_state = DocumentStateToCode(status, "");
                // The corporate value flag is sent as a single letter, Y or N.
                string corporate_val = corporate_value ? "Y" : "N";
                StringBuilder new_doc_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                // The empty string fills the argument between the corporate flag and the
                // classification id. new_doc_id is read only after a success.
                if (ObjectiveAPI.ObjPBAddDocument2(file_path, parent_id, document_name, object_type_id, comment, owner_id,
                    doc_state, corporate_val, "", classification_id, new_doc_id) == ObjectiveConstants.RC_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal("Successfully added document '{0}' to objective", document_name);
                    new_document_id = new_doc_id.ToString();
                    return_value = true;
                }
                else
                {
                    // Failure is reported twice, both built from the native error text: a detailed
                    // warning in the plugin log and a single user-facing message.
                    _pluginLogger.LogWarnSevere("Failed to add document '{0}' to parent '{1}'. {2}", document_name, parent_id, ObjectiveHelper.GetApiErrorMessage());
                    _pluginLogger.LogWarnSevere(" (Check that you have specified a valid document type, that the user has permissions to use that document type,");
                    _pluginLogger.LogWarnSevere(" the document type can be applied to the target folder, the user has permissions to write to the target folder, " +
                        "and that any mandatory values for status, corporate value or classification are being set." );
                    _pluginLogger.LogWarnSevere(" An error at this point is not caused by custom attributes. Try saving a document using the Objective Client with similar settings and see if that works!)");
                    
                    _pluginLogger.LogUserErrorMessage(@"Add Document error: {0} (Check that you have specified a valid document type, that the user has permissions to use that document type, " +
                                "the document type can be applied to the target folder, the user has permissions to write to the target folder, and that any " +
                                "mandatory values for status, corporate value or classification are being set. " +
                                "An error at this point is not caused by custom attributes. Try saving a document using the Objective Client with similar settings and see if that works!)", 
                                ObjectiveHelper.GetApiErrorMessage());
                    return_value = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// Appends one file to an existing document. It downloads the current version to the temp
        /// folder under document_name and requires both files to share an extension, ignoring case.
        /// It then passes both paths to AppendPages and uploads the downloaded path as a new
        /// version through UpdateDocument. An empty document_name is replaced with the object's
        /// name, so the title is kept.
        /// </summary>
        internal bool AppendDocument(PriraTor.PluginUtils.Common.DocumentTools document_tools, string file_path, string document_id, string document_name, string change_reason, string note, DocumentStates document_status)
        {
            bool return_value = false;
            try
            {
                document_name = !string.IsNullOrEmpty(document_name) ? document_name : GetObjectNameUsingID(document_id);

                // append mode: download existing file, append passed in file, create new version, and set title back to same name as originally retrieved
                string temp_dir = System.IO.Path.GetTempPath();
                string temp_objective_file_path = ""; // for the downloaded objective version
                // The trailing backslash from GetTempPath is trimmed before the path is used as
                // the target directory. GetDocumentFile reports success only when the downloaded
                // file exists.
                if (GetDocumentFile(document_id, temp_dir.TrimEnd('\\'), document_name, out temp_objective_file_path))
                {
                    _pluginLogger.LogInfoDetail("Appending file '{0}' to temp file '{1}'", file_path, temp_objective_file_path);

                    // Example: ".PDF" and ".pdf" match, but ".pdf" and ".docx" stop the append and
                    // return false.
                    if (Path.GetExtension(file_path).Equals(Path.GetExtension(temp_objective_file_path), StringComparison.InvariantCultureIgnoreCase))
                    {
                        document_tools.AppendPages(file_path, temp_objective_file_path);
                        // The downloaded copy, not file_path, is what gets uploaded as the new
                        // version.
                        return_value = UpdateDocument(temp_objective_file_path, document_id, document_name, change_reason, note, document_status);
                    }
                    else
                    {
                        _pluginLogger.LogWarnNormal("Target file type does not match source file type - {0}", ObjectiveHelper.GetApiErrorMessage());
                        return_value = false;
                    }
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Unable to retrieve parent document - {0}", ObjectiveHelper.GetApiErrorMessage());
                    return_value = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// Replaces the specified file on an existing document
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="document_id"></param>
        /// <returns></returns>
        /// <remarks>
        /// This method is not guaranteed to be threadsafe
        /// </remarks>
        internal bool ReplaceDocument(string file_path, string document_id)
        {
            // Looks up a version id with an empty version argument, then uploads file_path against
            // that version id. It does not go through UpdateDocument. Either native failure
            // returns false with a logged warning.
            bool return_value = false;
            try
            {
                StringBuilder out_version_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                _pluginLogger.LogInfoNormal("Getting document {0} version id", document_id);

                if (ObjectiveAPI.ObjPBGetVersionID(document_id, "", out_version_id, out_version_id.Capacity) == ObjectiveConstants.RC_SUCCESS)
                {
                    string version_id = out_version_id.ToString();

                    _pluginLogger.LogInfoNormal("Replacing document version: {0}", version_id);

                    if (ObjectiveAPI.ObjPBUploadDocument(document_id, version_id, file_path) == ObjectiveConstants.RC_SUCCESS)
                    {
                        _pluginLogger.LogInfoNormal("Document replaced successfully");
                        return_value = true;
                    }
                    else
                    {
                        _pluginLogger.LogWarnNormal("Unable to replace document - {0}", ObjectiveHelper.GetApiErrorMessage());
                        return_value = false;
                    }
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Unable to get document version id - {0}", ObjectiveHelper.GetApiErrorMessage());
                    return_value = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// Attempt to update an existing document comment
        /// </summary>
        /// <param name="document_id"></param>
        /// <param name="comment"></param>
        /// <returns>Returns True on success, false on failure</returns>
        internal bool UpdateDocumentComment(string document_id, string comment)
        {
            // Opens a document handle, sets its comment and frees the handle in the finally block.
            // Every failure is logged at info level and returns false.
            bool content_added = false;
            int obj_handle = 0;

            try
            {
                // Update the Document Content by adding the new comment
                _pluginLogger.LogInfoDetail("Adding comment to existing document {0}", document_id);

                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(document_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    if (ObjectiveAPI.ObjPBSetObjectComment(obj_handle, comment) == ObjectiveConstants.RC_SUCCESS)
                    {
                        _pluginLogger.LogInfoNormal("Comment successfully");
                        content_added = true;
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Failed to update comment: {0}", ObjectiveHelper.GetApiErrorMessage());

                        content_added = false;
                    }
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Update comment failed: Unable to locate document: {0}", ObjectiveHelper.GetApiErrorMessage());

                    content_added = false;
                }

                return content_added;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Adds content to an existing Document
        /// </summary>
        /// <param name="file_path">Document file location to be loaded into Objective</param>
        /// <param name="document_id">Document id (from Objective)</param>
        /// <param name="document_name">Document name</param>
        /// <param name="change_reason">Document version change reason</param>
        /// <param name="note">Document version note</param>
        /// <param name="document_status">Document status</param>
        /// <returns>Returns True on success, false on failure</returns>
        internal bool UpdateDocument(string file_path, string document_id,
                                     string document_name, string change_reason,
                                     string note, DocumentStates document_status)
        {
            // Uploads file_path as a new version through ObjPBUpdateDocument. The state code is
            // computed with the real document id, so Current becomes P when the current version id
            // equals the last published version id, and D otherwise.
            bool content_added = false;

            try
            {
                string doc_state = DocumentStateToCode(document_status, document_id);

                if (string.IsNullOrEmpty(document_name))
                {
                    _pluginLogger.LogInfoNormal("Uploading version to existing document {0}, retaining existing title", document_id);
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Uploading version to existing document {0}, updating title to '{1}'", document_id, document_name);
                }

                // document_name may be empty here. The native call receives it unchanged, together
                // with the change reason, the note and the state code.
                if (ObjectiveAPI.ObjPBUpdateDocument(document_id, document_name, file_path, change_reason, note, doc_state) == ObjectiveConstants.RC_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal("Version uploaded successfully");
                    content_added = true;
                }
                else
                {
                    // The same text goes to the plugin log and to the user-facing error list.
                    var err_msg = "Failed to upload version to document: " + ObjectiveHelper.GetApiErrorMessage();
                    _pluginLogger.LogWarnNormal(err_msg);
                    _pluginLogger.LogUserErrorMessage(err_msg);
                    content_added = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                content_added = false;
            }

            return content_added;
        }

        /// <summary>
        /// Returns the version id of a specified document number
        /// </summary>
        /// <param name="document_id">The Objective document ID</param>
        /// <param name="version_no">The version number</param>
        /// <returns>The Objective version ID</returns>
        internal string GetVersionId(string document_id, string version_no)
        {
            // Has no catch: a native failure and an empty id both throw, so callers must handle
            // exceptions. version_no appears only in log and exception text; the native call
            // always receives an empty version string.
            _pluginLogger.LogInfoNormal("Getting document {0} version id", document_id);

            StringBuilder out_version_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
            
            if (ObjectiveAPI.ObjPBGetVersionID(document_id, "", out_version_id, out_version_id.Capacity) == ObjectiveConstants.RC_SUCCESS)
            {
                string version_id = out_version_id.ToString();

                if (string.IsNullOrEmpty(version_id))
                {
                    _pluginLogger.LogWarnNormal("ObjPBGetVersionID was successful but returned an empty version id.");
                    throw new Exception("Unexpected version id returned from server for document " + document_id + ", version '" + version_no + "'.");
                }

                _pluginLogger.LogInfoNormal("Document version id = " + version_id);
                return version_id;
            }
            else
            {
                throw new Exception("Could not version id for document '" + document_id + "' version no '" + version_no + "'. Error = " + ObjectiveHelper.GetApiErrorMessage());
            }
        }

        /// <summary>
        /// Sets the corporate value flag on a given document
        /// </summary>
        /// <param name="document_id"></param>
        /// <param name="corporate_value"></param>
        /// <returns>True if the write completed successfully, otherwise false</returns>
        internal bool SetCorporateValue(string document_id, bool corporate_value)
        {
            // The null-or-empty check throws before the try, so ArgumentNullException reaches the
            // caller instead of becoming a false return.
            if (string.IsNullOrEmpty(document_id))
                throw new ArgumentNullException("document_id");

            // Starts true and is switched to false by either failure branch.
            bool return_value = true;

            int obj_handle = 0;

            try
            {
                _pluginLogger.LogInfoDetail("Getting handle for object id " + document_id);
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(document_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    _pluginLogger.LogInfoNormal("Setting corporate value flag = '{0}'", corporate_value);
                    if (ObjectiveAPI.ObjPBChangeCorporateValue(obj_handle, corporate_value) != ObjectiveConstants.RC_SUCCESS)
                    {
                        _pluginLogger.LogWarnNormal("Failed to set corporate value flag: " + ObjectiveHelper.GetApiErrorMessage());
                        return_value = false;
                    }
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Set corporate value flag failed: Unable to locate document: " + ObjectiveHelper.GetApiErrorMessage());
                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return_value = false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }

            // Reached only after the catch block, which has already set return_value to false;
            // every other path returns from inside the try.
            return return_value;
        }

        /// <summary>
        /// Looks up a file by its exact file number. The type name to search comes from
        /// GetObjectNameUsingID on a fixed id, and the query asks for at most one result. Success
        /// requires a reported total of exactly one; zero, or a total above one, both return false
        /// with a no-results log.
        /// </summary>
        internal bool GetFileByNumber(string file_number, out string file_id, out string file_name)
        {
            bool return_value = false;

            int obj_handle = 0;
            int search_handle = 0;
            int total_search_results = 0;

            string search_query = "";
            string search_object_name = "";

            file_id = "";
            file_name = "";

            try
            {
                // Example: file number F-1 produces the query "file number" "is exactly" "F-1".
                search_query = BuildSimpleSearchQuery("file number", "is exactly", file_number);

                search_object_name = GetObjectNameUsingID("dotdA11");

                _pluginLogger.LogInfoNormal("Search Query = {0}", search_query);

                if (ObjectiveAPI.ObjPBSearchObject2(search_object_name,
                                                     search_query,
                                                     1, // max results - only need first
                                                     ref search_handle,
                                                     ref total_search_results) == ObjectiveConstants.RC_SUCCESS)
                {
                    if (total_search_results == 1)
                    {
                        _pluginLogger.LogInfoDetail("Extracting search result object handle");

                        // Result indexes are 1-based, so index 1 is the single expected result.
                        ObjectiveAPI.ObjPBGetSearchResult(search_handle, 1, ref obj_handle);

                        // Get the doc for the passed doc item
                        StringBuilder item_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                        ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_ID, item_id, item_id.Capacity);
                        file_id = item_id.ToString();

                        StringBuilder item_name = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                        ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_NAME, item_name, item_name.Capacity);
                        file_name = item_name.ToString();

                        _pluginLogger.LogInfoNormal("Found file '{0}' ID={1}", file_name, file_id);

                        return_value = true;
                    }
                    else
                    // No search results returned
                    {
                        _pluginLogger.LogInfoNormal("Search returned no results");
                        return_value = false;
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Error in Get File By Number: {0}", ObjectiveHelper.GetApiErrorMessage());
                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // The search handle is freed on every path, including a failed search where it may
                // still be 0.
                ObjectiveHelper.FreeSearchResults(ref search_handle);
            }
        }

        /// <summary>
        /// Wraps each of the three parts in double quotes and separates them with single spaces.
        /// Example: name, begins and Rep give "name" "begins" "Rep".
        /// </summary>
        internal string BuildSimpleSearchQuery(string field_name, string comparison_type, string field_value)
        {
            return string.Format(@"""{0}"" ""{1}"" ""{2}""", field_name, comparison_type, field_value);
        }

        /// <summary>
        /// Gets the contents (child objects) of a specified Objective folder
        /// </summary>
        /// <param name="folder_id">The Objective ID of the folder</param>
        /// <param name="folder_items">The returned cache details of the child items (folders and documents)</param>
        /// <returns>True if the search returned succesfully, otherwise false</returns>
        internal bool GetFolderContents(string folder_id, out System.Collections.Generic.List<FolderItem> folder_items, int max_search_results)
        {
            // Lists up to max_search_results children, then opens each child by id and reads its
            // name. Ids matching HasDocumentIdPrefix get their current version's file type. All
            // others get an empty file type and a child count parsed from num_child_count, where
            // blank text means 0. A successful listing returns true even with no children.
            bool return_value = false;

            int obj_child_count = 0;

            int obj_handle = 0;

            // The list is created before the try, so callers receive a non-null list on every
            // path, empty when nothing was read.
            folder_items = new System.Collections.Generic.List<FolderItem>();

            try
            {
                StringBuilder object_id_list_buffer = new StringBuilder(new string('\0', ObjectiveConstants.LARGE_BUFFER_SIZE));

                if (ObjectiveAPI.ObjPBGetObjectChildren(folder_id, max_search_results, object_id_list_buffer,
                                                    object_id_list_buffer.Capacity, ref obj_child_count) == ObjectiveConstants.RC_SUCCESS)
                {
                    if (obj_child_count > ObjectiveConstants.RESULT_COUNT_ZERO)
                    {
                        // The child ids arrive as one comma-separated string in the
                        // LARGE_BUFFER_SIZE buffer and are split here.
                        string[] parent_document_ids = object_id_list_buffer.ToString().Split(',');

                        _pluginLogger.LogInfoDetail("Parent Folder ID: {0}, Result Count: {1}", folder_id, obj_child_count);

                        for (int result_count = 0; result_count < obj_child_count; result_count++)
                        {
                            FolderItem item = new FolderItem();

                            item.ID = parent_document_ids[result_count];

                            obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(parent_document_ids[result_count]);

                            StringBuilder object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                            ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "name", object_name_buffer, object_name_buffer.Capacity);
                            item.Name = object_name_buffer.ToString();

                            // Example: an id such as A17 counts as a document because it starts
                            // with an uppercase letter followed by a digit. An id starting with a
                            // lowercase letter is treated as a container.
                            if (HasDocumentIdPrefix(item.ID))
                            {
                                _pluginLogger.LogInfoDetail("Found document {0} in parent folder", item.ID);
                                // the search result was a document type - we want the file type too
                                object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "type_file_vers_curr", object_name_buffer, object_name_buffer.Capacity);
                                item.FileType = object_name_buffer.ToString();
                            }
                            else
                            {
                                item.FileType = "";

                                object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "num_child_count", object_name_buffer, object_name_buffer.Capacity);

                                item.ChildCount = 0;

                                if (!string.IsNullOrWhiteSpace(object_name_buffer.ToString()))
                                {
                                    // int.Parse throws on non-numeric text. The catch then returns
                                    // false, while folder_items keeps the items already added.
                                    item.ChildCount = int.Parse(object_name_buffer.ToString());
                                }
                            }

                            folder_items.Add(item);

                            // Each child handle is freed before the loop moves to the next child.
                            ObjectiveHelper.FreeObjectHandle(ref obj_handle);
                        }
                    }
                    else
                    {
                        _pluginLogger.LogInfoNormal("Search for contents of folder {0} returned no results", folder_id);
                    }

                    return_value = true;
                }
                else
                {
                    _pluginLogger.LogInfoNormal("Search Parent Folder For Children Objects Failed");
                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }



        #region Electronic Object Methods

        /// <summary>
        /// Creates an electronic object under parent_id. new_object_id is set to an empty string
        /// first and replaced only when the native call succeeds.
        /// </summary>
        internal bool AddElectronicObject(string parent_id, string object_name, string object_type_id, string comment, int classification_id, out string new_object_id)
        {
            bool return_value = false;

            new_object_id = "";

            try
            {
                StringBuilder object_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                if (ObjectiveAPI.ObjPBAddElectronicObject(object_name, parent_id, comment, object_type_id, classification_id, object_id) == ObjectiveConstants.RC_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal("Successfully added electronic object '{0}' to objective", object_name);
                    new_object_id = object_id.ToString();
                    return_value = true;
                }
                else
                {
                    _pluginLogger.LogWarnSevere("Failed to add electronic object '{0}' to parent '{1}'! {2}", object_name, parent_id, ObjectiveHelper.GetApiErrorMessage());
                    _pluginLogger.LogUserErrorMessage(@"Add Electronic Object error: {0}", ObjectiveHelper.GetApiErrorMessage());
                    return_value = false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return_value = false;
            }

            return return_value;
        }

        #endregion

        #region Workflow Methods

        /// <summary>
        /// Runs a specific workflow
        /// </summary>
        /// <param name="workflow_id">The workflow Objective id to run</param>
        /// <param name="document_name">The name of the document to run against</param>
        /// <param name="document_id">The Objective id of the document to run against</param>
        /// <param name="slip_owner">The user id to run the workflow against</param>
        /// <param name="slip_title_prefix">The title for the workflow during processing</param>
        /// <param name="slip_comment">The comment for the workflow during processing</param>
        /// <returns>True if run was successfull, false if not</returns>
        internal bool RunWorkflow(string workflow_id, string document_name, string document_id, string slip_owner, string slip_title_prefix, string slip_comment)
        {
            // Builds the slip title. A prefix starting with NO_NAME, in any case, becomes a single
            // space. Otherwise an empty prefix is replaced with document_name, and " Slip " plus
            // today's date is appended. Example: an empty prefix and the document Report give
            // "Report Slip " followed by the date. A null prefix throws on StartsWith and is
            // caught, which returns false.
            try
            {
                if (!slip_title_prefix.StartsWith("NO_NAME", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The date comes from the local clock, and the slash in the format is replaced
                    // by the current culture's date separator.
                    string slip_date_suffix = System.DateTime.Now.ToString("dd/MM/yyyy");

                    if (string.IsNullOrEmpty(slip_title_prefix))
                        slip_title_prefix = document_name;

                    slip_title_prefix = string.Format("{0} Slip {1}", slip_title_prefix, slip_date_suffix);
                }
                else
                {
                    slip_title_prefix = " ";
                }

                _pluginLogger.LogInfoDetail("Slip before character escaping: Title: '{0}' Comment: '{1}'", slip_title_prefix, slip_comment);

                // Escaping runs after the title is built, so the suffix and the document name are
                // escaped too; the logs before and after show the effect.
                slip_comment = PriraTor.PluginUtils.Common.CommonFunctions.XmlEscape(slip_comment);
                slip_title_prefix = PriraTor.PluginUtils.Common.CommonFunctions.XmlEscape(slip_title_prefix);

                _pluginLogger.LogInfoDetail("Slip after character escaping: Title: '{0}' Comment: '{1}'", slip_title_prefix, slip_comment);


                StringBuilder slip_id = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

                // Only the workflow, title, owner, comment, document id and the numeric zero are
                // supplied. The remaining arguments are empty strings, and slip_id receives the
                // new slip's id.
                int result = ObjectiveAPI.ObjPBRunWorkflow(workflow_id, slip_title_prefix, slip_owner, slip_comment, "", document_id, "", "", "" , "" , 0, slip_id);

                // The native error is read once, right after the call, and reused in both failure
                // messages.
                string error_message = (result == ObjectiveConstants.RC_SUCCESS) ? "" : ObjectiveHelper.GetApiErrorMessage();

                if (result == ObjectiveConstants.RC_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal(string.Format("Successfully started workflow slip '{0}'", slip_id));
                    return true;
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Run workflow " + workflow_id + " failed. Error = " + error_message);
                    _pluginLogger.LogUserErrorMessage("Run workflow " + workflow_id + " failed. Error = " + error_message);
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
        /// Links the source object to all target objects using the link type of the first link
        /// </summary>
        /// <param name="source_object_id"></param>
        /// <param name="source_version_number"></param>
        /// <param name="object_links"></param>
        /// <returns></returns>
        internal bool LinkObjects(string source_object_id, int source_version_number, System.Collections.Generic.List<DocumentLink> object_links)
        {
            // A null or empty link list counts as success, and no native call is made.
            if (object_links == null || object_links.Count == 0)
                return true;

            try
            {
                var primary_link_type = object_links.First().Type;
                List<string> object_ids = new List<string>();
                List<string> link_type_ids = new List<string>();

                // Every link must share the first link's Type. A single differing link rejects the
                // whole request before anything is linked.
                if (object_links.Any(obj => obj.Type != primary_link_type))
                {
                    _pluginLogger.LogWarnNormal("Objective API does not support linking objects with different link types");
                    _pluginLogger.LogUserErrorMessage("Objective API does not support linking objects with different link types");
                    // cannot link
                    return false;
                }

                foreach (var link in object_links)
                {
                    object_ids.Add(link.ObjectId);
                    link_type_ids.Add(link.TypeId);
                }

                // Example: links to objects A1 and B2 produce the target list A1,B2, which is sent
                // in one call with the first link's TypeId.
                string target_object_ids = string.Join(",", object_ids);
                string link_id = object_links.First().TypeId;

                // source_version_number is passed straight to the native call; this method does
                // not check it.
                int result = ObjectiveAPI.ObjPBLinkObjects(source_object_id, source_version_number, target_object_ids, link_id);

                if (result == ObjectiveConstants.RC_SUCCESS)
                {
                    _pluginLogger.LogInfoDetail("Successfully linked object '{0}' to target object(s) '{1}' using link type '{2}'", source_object_id, target_object_ids, link_id);
                    return true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error in Link Objects: Failed to link to object(s) '{0}' using link type '{1}' - {2}", target_object_ids, link_id, ObjectiveHelper.GetApiErrorMessage());
                    return false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Gets the available catalogues for an Objective object type
        /// </summary>
        /// <param name="object_type_id">The type id of the object type to search catalogues for</param>
        /// <param name="catalogue_names">The return catalogue names</param>
        /// <param name="catalogue_ids">The return catalogue Ids</param>
        /// <returns></returns>
        internal bool GetObjectTypeCatalogues(string object_type_id, out string[] catalogue_names, out string[] catalogue_ids)
        {
            // Searches for objects whose id begins with c, under a type name resolved from a fixed
            // id. It keeps each result whose comma-separated type_objects list contains
            // object_type_id exactly, matching case. Up to three attempts run while return_value
            // is false. A search with zero results counts as a failure, so it is retried too.
            int obj_handle = 0;
            int search_handle = 0;
            int total_search_count = 0;
            bool return_value = false;

            // The arrays start empty rather than null, so callers always receive arrays, even when
            // the method returns false.
            catalogue_names = new string[0];
            catalogue_ids = new string[0];

            try
            {
                int max_attempts = 3; // if we timeout querying things for various reasons, just try again a few times
                string search_string = string.Format(@"""object id"" begins ""{0}""", "c");

                string search_object_name = GetObjectNameUsingID("dotdA25");

                // A successful search that returns results but no matching catalogue still sets
                // return_value to true. That ends the retries and returns two empty arrays.
                for (int attempt_num = 0; attempt_num < max_attempts && !return_value; attempt_num++)
                {
                    _pluginLogger.LogInfoNormal("GetObjectTypeCatalogues #{0}, Type={1}, Search={2}", attempt_num + 1, search_object_name, search_string);

                    int obj_pb_error = ObjectiveAPI.ObjPBSearchObject2(search_object_name,
                                                                        search_string,
                                                                        5000, // must be a positive integer
                                                                        ref search_handle,
                                                                        ref total_search_count);

                    if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                    {
                        _pluginLogger.LogInfoDetail("Catalogue Search returned Success. Results Count = {0}", total_search_count);

                        if (total_search_count > 0)
                        {
                            for (int result_count = 1; result_count <= total_search_count; result_count++)
                            {
                                _pluginLogger.LogInfoDetail("Fetching result number {0}", result_count);

                                obj_pb_error = ObjectiveAPI.ObjPBGetSearchResult(search_handle, result_count, ref obj_handle);

                                if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                                {
                                    _pluginLogger.LogInfoDetail("Result fetching returned Success");

                                    StringBuilder catalogue_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_object", catalogue_id_buffer, catalogue_id_buffer.Capacity);
                                    string catalogue_id = catalogue_id_buffer.ToString();

                                    StringBuilder catalogue_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "name", catalogue_name_buffer, catalogue_name_buffer.Capacity);
                                    string catalogue_name = catalogue_name_buffer.ToString();

                                    StringBuilder types_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "type_objects", types_buffer, types_buffer.Capacity);
                                    string[] object_type_list = types_buffer.ToString().Split(',');

                                    _pluginLogger.LogInfoNormal("Catalogue ID: {0}, Catalogue Name: {1}, Object Types: {2}", catalogue_id, catalogue_name, types_buffer);
                                    
                                    // check if the catalogue type matches the search type
                                    for (int type_count = 0; type_count < object_type_list.Length; type_count++)
                                    {
                                        _pluginLogger.LogInfoDetail("Checking catalogue object type results");
                                        // Plain string equality is used: an id that differs in
                                        // case, or that keeps a space left over from the split,
                                        // does not match.
                                        if (object_type_list[type_count] == object_type_id)
                                        {
                                            _pluginLogger.LogInfoDetail("Appending catalogue results");
                                            // append the matching catalogue id to list of available catalogues
                                            PriraTor.PluginUtils.Common.ArrayUtil.Append(ref catalogue_ids, catalogue_id);
                                            PriraTor.PluginUtils.Common.ArrayUtil.Append(ref catalogue_names, catalogue_name);
                                            // break stops after the first matching type, so each
                                            // catalogue is appended at most once.
                                            break;
                                        }
                                    }
                                }
                            }

                            return_value = true;
                        }
                        else
                        {
                            _pluginLogger.LogInfoNormal("Search returned no results");
                            return_value = false;
                        }
                    }
                    else
                    {
                        _pluginLogger.LogErrorSevere(@"Error in Search Objects: {0}", ObjectiveHelper.GetApiErrorMessage());
                        return_value = false;
                    }
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeSearchResults(ref search_handle);
            }
        }

        /// <summary>
        /// Applies the input values to the specified object cataloge fields
        /// </summary>
        /// <param name="object_id">The object id to update</param>
        /// <param name="catalogue_ids">The list of catalogue ids which are being updated - parallel to the following fields array</param>
        /// <param name="field_names">The field names to update- parallel to the preceding catalogue ids array</param>
        /// <param name="field_values">The field values to apply - parallel to the preceding arrays</param>
        /// <param name="ignore_blank_values">If true, this will stop any existing blank values being overwritten with new blank values</param>
        /// <returns></returns>
        internal bool UpdateObjectCatalogue(string object_id, string[] catalogue_ids, string[] field_names, string[] field_values, bool ignore_blank_values)
        {
            // Walks three parallel arrays indexed by field_names. For each field it opens a
            // catalogue handle, writes a single or multi value, commits and frees the handle. The
            // first failure aborts with false, but fields already committed stay written. Arrays
            // shorter than field_names cause an index exception, which the catch turns into false.
            try
            {
                _pluginLogger.LogInfoNormal("Updating object '" + object_id + "' catalogue fields");

                for (int i = 0; i < field_names.Length; i++)
                {
                    string catalogue_id = catalogue_ids[i];
                    string field_name = field_names[i];
                    string field_value = field_values[i];

                    // With ignore_blank_values set, null, empty and whitespace values are skipped
                    // without opening a catalogue handle.
                    if (ignore_blank_values && string.IsNullOrWhiteSpace(field_value))
                    {
                        _pluginLogger.LogInfoDetail("Skipping blank field. CatalogueId='" + catalogue_id + "' FieldName='" + field_name + "'");
                        continue;
                    }

                    _pluginLogger.LogInfoDetail("Getting handle for catalogue " + catalogue_id);
                    int catalogue_handle = ObjectiveAPI.ObjPBGetCatHandle(object_id, catalogue_id);

                    // Only 0 counts as failure here, unlike the test for values above 0 used for
                    // catalogue handles elsewhere in this class.
                    if (catalogue_handle == 0)
                    {
                        string error = ObjectiveHelper.GetApiErrorMessage();
                        _pluginLogger.LogWarnNormal("Get catalogue handle failed. CatalogueId='" + catalogue_id + "' Error='" + error + "'");
                        _pluginLogger.LogUserErrorMessage("Get catalogue handle failed - " + error);
                        return false; // abort
                    }

                    try
                    {
                        int obj_pb_err;

                        // Check multi value
                        if (Regex.IsMatch(field_value.NonNull(), @" ?\|\| ?"))
                        {
                            // Handle multiple value fields
                            field_value = field_value.Replace(@"\", @"\\");
                            // Order matters: backslashes are doubled before commas are escaped, so
                            // the backslashes added for commas are not doubled again. Example: a,b
                            // || c\d becomes a,b || c\\d, then a\,b || c\\d, then a\,b,c\\d after
                            // the separator step.
                            field_value = field_value.Replace(",", @"\,");
                            // The separator is two pipes with at most one space on each side, and
                            // each separator becomes a plain comma for the multi-value call.
                            field_value = Regex.Replace(field_value, @" ?\|\| ?", ",");

                            _pluginLogger.LogInfoNormal("ObjPBSetCatFieldMultiValue: FieldName='" + field_name + "' FieldValue='" + field_value + "'");
                            obj_pb_err = ObjectiveAPI.ObjPBSetCatFieldMultiValue(catalogue_handle, field_name, field_value);
                        }
                        else
                        {
                            // Validate single value fields
                            string error_message;
                            // Only single values are validated; multi-value strings never reach
                            // ValidateFieldValue.
                            if (!ValidateFieldValue(field_name, field_value, out error_message))
                            {
                                _pluginLogger.LogWarnNormal(field_name + " field validation failed: " + error_message);
                                _pluginLogger.LogUserErrorMessage(field_name + " field validation failed: " + error_message);

                                return false;
                            }

                            _pluginLogger.LogInfoNormal("ObjPBSetCatFieldValue: FieldName='" + field_name + "' FieldValue='" + field_value + "'");
                            obj_pb_err = ObjectiveAPI.ObjPBSetCatFieldValue(catalogue_handle, field_name, field_value);
                        }

                        // Both write paths share this check. A failed write returns before the
                        // commit is attempted, and the finally block still frees the handle.
                        if (obj_pb_err != ObjectiveConstants.RC_SUCCESS)
                        {
                            string error = ObjectiveHelper.GetApiErrorMessage();
                            _pluginLogger.LogWarnNormal("Failed to update catalogue field '" + field_name + "' with value '" + field_value + "'. CatalogueId='" + catalogue_id + "' Error=" + error);
                            _pluginLogger.LogUserErrorMessage("Update catalogue field '" + field_name + "' failed - " + error);

                            return false; // Abort
                        }

                        _pluginLogger.LogInfoNormal("Successfully updated Catalogue '" + catalogue_id + "' Field '" + field_name + "' with value '" + field_value + "'");

                        // commit data
                        obj_pb_err = ObjectiveAPI.ObjPBCommitCatalogueData(catalogue_handle);
                        
                        // Each field is committed immediately after its write, so an abort on a
                        // later field does not undo earlier commits.
                        if (obj_pb_err != ObjectiveConstants.RC_SUCCESS)
                        {
                            string error = ObjectiveHelper.GetApiErrorMessage();
                            _pluginLogger.LogWarnNormal("Commit catalogue data failed. CatalogueId='" + catalogue_id + "' Error='" + error + "'");
                            _pluginLogger.LogUserErrorMessage("Commit catalogue data failed - " + error);

                            return false; // Abort
                        }

                    }
                    finally // clean up
                    {
                        // Clean up the catalog handle
                        Plugin.ObjectiveHelper.FreeCatalogueHandle(ref catalogue_handle);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                _pluginLogger.LogUserErrorMessage("UpdateObjectCatalogue Ex: " + ex.Message);

                // catch all for errors - something went wrong so return false
                return false;
            }
        }

        /// <summary>
        /// Perform some validation with the specified field and value
        /// </summary>
        /// <param name="field_name"></param>
        /// <param name="field_value"></param>
        /// <returns></returns>
        internal bool ValidateFieldValue(string field_name, string field_value, out string error_message)
        {
            // Looks up the field's type id. Only when it equals the fixed id compared below does
            // it check each segment of the value with KeywordIdExists; every other type passes
            // unchecked. A type lookup that throws yields an empty id, which also passes.
            try
            {
                // Check if the field is a keyword field
                var field_type = GetFieldObjectType(field_name);

                if (field_type == "dotdA64")
                {
                    // Validate keyword using full keyword ID path
                    string invalid_keyword_id = "";

                    if (!KeywordIdExists(field_value, ref invalid_keyword_id))
                    {
                        // invalid_keyword_id names the first path segment that failed the check.
                        error_message = string.Format("Unable to find keyword with id {0}", invalid_keyword_id);
                        return false;
                    }
                }

                error_message = "";
                return true;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the field type for a given field name
        /// </summary>
        /// <param name="field_name"></param>
        /// <returns></returns>
        internal string GetFieldObjectType(string field_name)
        {
            // Runs two native steps: the name is resolved to a field id, then the id_type
            // attribute is read. An empty field id from a failed lookup is passed to the attribute
            // read as it is.
            try
            {
                _pluginLogger.LogInfoNormal("Getting field id by name: " + field_name);
                string field_id = GetFieldIdByName(field_name);

                _pluginLogger.LogInfoNormal("Getting field type by id: " + field_id);
                return Plugin.ObjectiveHelper.GetObjectAttributeValue(field_id, "id_type", ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE);
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }

        }

        /// <summary>
        /// Returns the child object types supported for a given object type
        /// </summary>
        /// <param name="supertype_id"></param>
        /// <param name="object_types"></param>
        /// <returns></returns>
        internal bool GetObjectSubTypes(string supertype_id, out ObjectTypes object_types)
        {
            // Reads the supertype's subtype names as a comma-separated list. It resolves each name
            // through GetObjectTypeInfoByName, skips names that fail, and removes any entry whose
            // id equals the supertype.
            try
            {
                // Get the type IDs of the Objects of the supertype given
                int result_buffer_size = 2000;
                StringBuilder result_buffer = new StringBuilder(new string('\0', result_buffer_size));
                int actual_result_buffer_size = 0;
                int result = 0;

                // keep re-trying larger results size if results are truncated
                do
                {
                    _pluginLogger.LogInfoNormal("Getting object sub types for {0}", supertype_id);
                    // result_buffer.Length is the full pre-filled size, because the buffer is made
                    // entirely of NUL characters. A negative result ends the method with false.
                    result = ObjectiveAPI.ObjPBGetObjectSubtypes(supertype_id, "", result_buffer, result_buffer.Length, ref actual_result_buffer_size);

                    if (result < 0)
                    {
                        _pluginLogger.LogWarnSevere("Unable to get object subtypes for {0}. Error={1}", supertype_id, ObjectiveHelper.GetApiErrorMessage());
                        object_types = null;
                        return false;
                    }
                    else if (result == 1)
                    {
                        // resize if buffer too small
                        result_buffer_size += 2000;
                        // The buffer grows in linear 2000-character steps. Example: a list needing
                        // 4500 characters fails at 2000 and at 4000 and succeeds at 6000, three
                        // native calls in all.
                        result_buffer = new StringBuilder(new string('\0', result_buffer_size));
                    }
                } while (result == 1);

                object_types = new ObjectTypes();

                _pluginLogger.LogInfoNormal("Sub type ids = " + result_buffer.ToString());

                // Each comma-separated entry is treated as a type name and resolved separately,
                // which costs a name lookup and a handle for every subtype.
                foreach (string type_item_id in result_buffer.ToString().Split(','))
                {
                    ObjectType type;
                    // Names that cannot be resolved are logged inside GetObjectTypeInfoByName and
                    // left out of the result.
                    if (GetObjectTypeInfoByName(type_item_id, out type))
                    {
                        object_types.Add(type);
                    }
                }

                // remove any recursive supertype entry - not sure why this occurs - maybe a bug but
                // results in circular object parent relationships
                object_types.RemoveAll(t => string.Equals(t.ObjectId, supertype_id, StringComparison.CurrentCultureIgnoreCase));

                return true;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                object_types = null;
                return false;
            }
        }

        /// <summary>
        /// Resolves a type name to its id, opens a handle on that id, and reads id_supertype and
        /// text_internal_name; DisplayName keeps the name passed in. Failures before the handle
        /// opens return false with object_type null. Once the handle is open, it is always freed.
        /// </summary>
        private bool GetObjectTypeInfoByName(string object_type_name, out ObjectType object_type)
        {
            StringBuilder type_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));

            // Length is the pre-filled size here, so the native call receives the full buffer
            // length even though no text has been written yet.
            if (ObjectiveAPI.ObjPBGetObjTypeIdByName(object_type_name, type_id_buffer, type_id_buffer.Length) != ObjectiveConstants.RC_SUCCESS)
            {
                _pluginLogger.LogWarnSevere("Unable to object type id by name '{0}'. Error={1}", object_type_name, ObjectiveHelper.GetApiErrorMessage());
                object_type = null;
                return false;
            }

            string object_type_id = type_id_buffer.ToString();

            int object_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_type_id);

            if (object_handle == ObjectiveConstants.INVALID_OBJECT_HANDLE)
            {
                _pluginLogger.LogWarnSevere("Unable to object type handle by id {0}. Error={1}", object_type_id, ObjectiveHelper.GetApiErrorMessage());
                object_type = null;
                return false;
            }

            try
            {
                StringBuilder super_type_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                ObjectiveAPI.ObjPBGetObjectAttr(object_handle, "id_supertype", super_type_id_buffer, super_type_id_buffer.Capacity);
                _pluginLogger.LogInfoDetail("id_supertype={0}", super_type_id_buffer.ToString());

                StringBuilder internal_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                ObjectiveAPI.ObjPBGetObjectAttr(object_handle, "text_internal_name", internal_name_buffer, internal_name_buffer.Capacity);
                _pluginLogger.LogInfoDetail("text_internal_name={0}", internal_name_buffer.ToString());

                object_type = new ObjectType();
                object_type.ObjectId = object_type_id;
                object_type.InternalName = internal_name_buffer.ToString();
                object_type.DisplayName = object_type_name;
                object_type.SuperTypeId = super_type_id_buffer.ToString();
                return true;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref object_handle);
            }
        }

        /// <summary>
        /// Returns the validation type for a given field id
        /// </summary>
        /// <param name="field_id"></param>
        /// <param name="validation"></param>
        /// <returns></returns>
        internal bool GetFieldValidValues(string field_id, out PolicyType validation_type, out string[] valid_values)
        {
            // Defaults are set before the try: a closed-list policy type and null values, which
            // callers receive on every failure path. The field's id_validation attribute is passed
            // to the second client, which returns the policy type and the allowed values.
            int obj_handle = 0;

            validation_type = PolicyType.PolicyType_ListClosed;

            valid_values = null;

            try
            {
                // The second client is connected before any native handle is opened, so a
                // connection exception returns false with no handle to free.
                _cppClient.EnsureConnected();

                // Get the handle of the field
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(field_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    // Get the validation policy ID
                    StringBuilder field_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_validation", field_buffer, field_buffer.Capacity);
                    string validation_policy = field_buffer.ToString();

                    string error_message;
                    // The client's error text is prefixed, then sent to both the log and the user
                    // error list.
                    if (_cppClient.GetValidationPolicy(validation_policy, out validation_type, out valid_values, out error_message))
                    {
                        return true;
                    }
                    else
                    {
                        error_message = "Unable to get field valid values. Error = " + error_message;
                        _pluginLogger.LogWarnSevere(error_message);
                        _pluginLogger.LogUserErrorMessage(error_message);
                        return false;
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Error getting field handle");
                    return false;
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // Clean up the handle of the field object
                Plugin.ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Gets the current file content associated with the specified document from the Objective document record
        /// </summary>
        /// <param name="document_id"></param>
        /// <param name="target_directory"></param>
        /// <param name="out_file_path"></param>
        /// <returns></returns>
        internal bool GetDocumentFile(string document_id, string target_directory, string file_name, out string out_file_path)
        {
            // Only ids passing StartsWithDocumentIdPrefix are fetched. The current version id is
            // read from the document and passed to ObjPBGetDocumentFile. Success is judged by
            // whether the returned path exists on disk, not by the native return code. An invalid
            // handle returns false without a log entry.
            int obj_handle = 0;
            bool return_value = false;

            string version_number;
            out_file_path = "";

            try
            {
                // Ids failing the prefix test are rejected before any native call, with a severe
                // log entry.
                if (ObjectiveConstants.StartsWithDocumentIdPrefix(document_id))
                {
                    // Get the handle of the document id passed in
                    obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(document_id);

                    if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                    {
                        // Get the current version number
                        StringBuilder version_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                        // The current version id read here feeds the download call, so the fetched
                        // file is the document's current version.
                        ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_version_current", version_buffer, version_buffer.Capacity);
                        version_number = version_buffer.ToString();

                        // Init the out buffers
                        StringBuilder file_path = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                        int file_length;

                        // Open the content file
                        ObjectiveAPI.ObjPBGetDocumentFile(document_id, version_number, target_directory, file_name, file_path, out file_length);

                        // Return the file path
                        out_file_path = file_path.ToString();

                        // File.Exists returns false for an empty path, so a download that writes
                        // no path into file_path fails here.
                        return_value = File.Exists(out_file_path);
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Error in Get Document File: The ID specified is not a document ID");
                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // free handle
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Gets the current version number for the specified document
        /// </summary>
        /// <param name="document_id"></param>
        /// <returns></returns>
        internal string GetDocumentVersionNumber(string document_id)
        {
            // Get the handle of the document id passed in
            int obj_handle = 0;
            // The handle is opened outside any catch, so a failure throws with the native error.
            // The finally block frees the handle only once it is valid.
            obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(document_id);
            if (obj_handle == ObjectiveConstants.INVALID_OBJECT_HANDLE)
                throw new Exception("Get current version no for document " + document_id + " failed: " + ObjectiveHelper.GetApiErrorMessage());

            // Get the current version number for the document
            try
            {
                _pluginLogger.LogInfoDetail("Getting document attribute 'id_version_current'");
                StringBuilder version_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "id_version_current", version_buffer, version_buffer.Capacity);
                return version_buffer.ToString();
            }
            finally
            {
                Plugin.ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Gets summary information about the specified object id
        /// </summary>
        /// <param name="object_id">Objective object id</param>
        /// <param name="object_name">Out referenced object name</param>
        /// <param name="object_file_type">Out referenced file type - only populated for documents</param>
        /// <returns>True if successful, otherwise false</returns>
        internal bool GetObjectInfo(string object_id, out string object_name, out string object_file_type)
        {
            // Reads the name of any object and, for ids matching HasDocumentIdPrefix, the current
            // version's file type in lower case. GetFolderContents stores the same attribute
            // without lowering it.
            bool return_value = false;

            int obj_handle = 0;
            object_name = "";
            object_file_type = "";

            try
            {
                // Get the handle of the object id passed in
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(object_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    // Get the name attribute
                    StringBuilder object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "name", object_name_buffer, object_name_buffer.Capacity);
                    object_name = object_name_buffer.ToString();

                    // Check that the object id passed in is a document type
                    if (HasDocumentIdPrefix(object_id))
                    {
                        // Get the current version file type extension 
                        object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                        ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "type_file_vers_curr", object_name_buffer, object_name_buffer.Capacity);
                        object_file_type = object_name_buffer.ToString().ToLower();
                    }
                    else
                    {
                        object_file_type = "";
                    }

                    return_value = true;
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Get object info failed.");
                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Gets the number of objects enclosed in the specified folder ID
        /// </summary>
        /// <param name="folder_id">Parent folder ID</param>
        /// <returns>Child item count</returns>
        internal int GetFolderChildCount(string folder_id)
        {
            // Returns the parsed num_child_count; 0 when the handle fails or the text is blank;
            // and -1 when an exception is thrown, for example by int.Parse on non-numeric text.
            int child_count = 0;
            int obj_handle = 0;

            try
            {
                // Get the handle of the object id passed in
                obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(folder_id);

                if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                {
                    // Get the child count attribute
                    StringBuilder object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                    ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "num_child_count", object_name_buffer, object_name_buffer.Capacity);
                    if (!string.IsNullOrWhiteSpace(object_name_buffer.ToString()))
                    {
                        child_count = int.Parse(object_name_buffer.ToString());
                    }
                }
                else
                {
                    string error_message = ObjectiveHelper.GetApiErrorMessage();
                    _pluginLogger.LogWarnNormal("Unable to retrieve Object Name: {0}", error_message);
                }

                return child_count;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return -1;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Gets the groups in the specified group ID
        /// </summary>
        /// <param name="parent_group_id"></param>
        /// <param name="child_names"></param>
        /// <param name="child_ids"></param>
        /// <returns></returns>
        internal bool GetGroupContents(string parent_group_id, out string[] child_names, out string[] child_ids)
        {
            // Lists up to LARGE_BUFFER_SIZE children, reusing that constant as the child limit,
            // and reads each child's name. With zero children it still returns true but leaves
            // both arrays null, so callers must check for null as well as the return value.
            int obj_child_count = 0;
            int obj_handle = 0;
            bool return_value = false;

            child_names = null;
            child_ids = null;

            try
            {
                StringBuilder child_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.LARGE_BUFFER_SIZE));
                if (ObjectiveAPI.ObjPBGetObjectChildren(parent_group_id, ObjectiveConstants.LARGE_BUFFER_SIZE,
                                                    child_id_buffer, child_id_buffer.Capacity, ref obj_child_count) == ObjectiveConstants.RC_SUCCESS)
                {
                    if (obj_child_count > ObjectiveConstants.RESULT_COUNT_ZERO)
                    {
                        // Convert the results to a string array - the API returns a comma delimited string
                        // convert this with the comma delimiter
                        string[] query_result_list = child_id_buffer.ToString().Split(',');

                        // The arrays are sized from the native count, and the split id list is
                        // indexed up to that count.
                        child_ids = new string[obj_child_count];
                        child_names = new string[obj_child_count];

                        // Loop through the results set returned
                        for (int result_count = 0; result_count < obj_child_count; result_count++)
                        {
                            // Get the id of each result item
                            child_ids[result_count] = query_result_list[result_count];

                            // Get the object handle for each result item
                            obj_handle = ObjectiveAPI.ObjPBGetObjectHdl(child_ids[result_count]);

                            // Get the name attribute
                            StringBuilder object_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                            ObjectiveAPI.ObjPBGetObjectAttr(obj_handle, "name", object_name_buffer, object_name_buffer.Capacity);
                            child_names[result_count] = object_name_buffer.ToString();

                            // Clean up the object handle
                            if (obj_handle != ObjectiveConstants.INVALID_OBJECT_HANDLE)
                                Plugin.ObjectiveHelper.FreeObjectHandle(ref obj_handle);
                        }
                    }
                    else // count==zero
                    {
                        _pluginLogger.LogInfoNormal("Search for Group {0} returned no results", parent_group_id);
                    }

                    return_value = true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Error in Get Group Contents: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                Plugin.ObjectiveHelper.FreeObjectHandle(ref obj_handle);
            }
        }

        /// <summary>
        /// Gets the a list of allowable auto start workflows for a given object type
        /// </summary>
        /// <param name="object_type_id">The object type id to see if auto-start workflows</param>
        /// <param name="workflow_names">Out property containing workflow names</param>
        /// <param name="workflow_ids">Out property containing workflow ids</param>
        /// <returns>True if call was successful, otherwise false</returns>
        internal bool GetAutoStartWorkflows(string object_type_id, out string[] workflow_names, out string[] workflow_ids)
        {
            // Splits the comma-separated workflow ids and fetches each name through its own handle
            // lookup. An empty list splits into one empty id whose name is empty. Both arrays stay
            // null when the native call fails.
            bool return_value = false;

            workflow_names = null;
            workflow_ids = null;

            try
            {
                StringBuilder query_results = new StringBuilder(new string('\0', ObjectiveConstants.LARGE_BUFFER_SIZE));

                int obj_pb_error = ObjectiveAPI.ObjPBGetAutostartWorkflowsForObjectType(object_type_id,
                                                                                        query_results,
                                                                                        query_results.Capacity);
                
                if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                {
                    // Extract the workflow ids and then the workflow names
                    workflow_ids = query_results.ToString().Split(',');

                    workflow_names = new string[workflow_ids.Length];

                    for (int result_count = 0; result_count < workflow_ids.Length; result_count++)
                    {
                        workflow_names[result_count] = GetObjectNameUsingID(workflow_ids[result_count]);
                    }

                    return_value = true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Error in Get Auto Start Workflows: {0}", ObjectiveHelper.GetApiErrorMessage());
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Gets a list of available Objective keyword libraries
        /// </summary>
        /// <param name="keyword_library"></param>
        /// <returns></returns>
        internal bool GetKeywordLibraries(ref KeywordLibrary keyword_library)
        {
            // Adds to the library every object whose id begins with dkwl, searched under a type
            // name taken from a fixed id. A null library is first created with a fixed root id and
            // name; an existing one is added to, not cleared. Each result goes both into the
            // library through AddKeyword and into a temporary list that is passed to
            // BuildKeywordLibrary.
            bool return_value = false;

            int search_handle = 0;
            int result_handle = 0;
            int total_search_count = 0;

            try
            {
                _pluginLogger.LogInfoNormal("Initialising new objective keyword results cache");

                if (keyword_library == null)
                {
                    keyword_library = new KeywordLibrary(_pluginLogger);
                    keyword_library.Id = "dkw10";
                    keyword_library.Name = "Keyword Libraries";
                }

                string search_query = string.Format(@"""object id"" begins ""{0}""", "dkwl");
                string search_object_name = GetObjectNameUsingID("dotdA82");

                _pluginLogger.LogInfoNormal("GetKeywordLibraries Type={0}, Search={1}", search_object_name, search_query);
                
                // The search asks for up to 25000 results. Zero results return false, and a native
                // error logs its numeric code rather than the error text.
                int obj_pb_error = ObjectiveAPI.ObjPBSearchObject2(search_object_name,
                                                                    search_query,
                                                                    25000,
                                                                    ref search_handle,
                                                                    ref total_search_count);

                if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                {
                    if (total_search_count > 0)
                    {
                        List<ObjectiveKeyword> keyword_temp_list = new List<ObjectiveKeyword>();

                        for (int result_count = 1; result_count <= total_search_count; result_count++)
                        {
                            // Result indexes start at 1. A failed fetch skips that index and adds
                            // nothing.
                            obj_pb_error = ObjectiveAPI.ObjPBGetSearchResult(search_handle, result_count, ref result_handle);

                            if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                            {
                                StringBuilder object_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                obj_pb_error = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_ID, object_id_buffer, object_id_buffer.Capacity);
                                string object_id = object_id_buffer.ToString();

                                StringBuilder keyword_library_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                obj_pb_error = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_NAME, keyword_library_name_buffer, keyword_library_name_buffer.Capacity);
                                string keyword_name = keyword_library_name_buffer.ToString();

                                var new_keyword = new ObjectiveKeyword()
                                {
                                    ID = object_id,
                                    Name = keyword_name,
                                    ChildKeywordIDs = "n", // by setting this to 'n' on the parent, it will never be considered for recursion
                                };
                                keyword_temp_list.Add(new_keyword);

                                keyword_library.AddKeyword(object_id, keyword_name, "");
                            }
                        }

                        _pluginLogger.LogInfoNormal("Building {0} keyword libraries.", keyword_library.Items.Count);
                        keyword_library.BuildKeywordLibrary(keyword_temp_list);
                        _pluginLogger.LogInfoNormal("Completed {0} keyword libraries.", keyword_library.Items.Count);

                        return_value = true;
                    }
                    else // count was zero
                    {
                        _pluginLogger.LogInfoNormal("Search for Objective keyword libraries returned no results");
                        return_value = false;
                    }
                }
                else
                {
                    _pluginLogger.LogErrorSevere("Search for Objective keyword libraries failed with error code {0}", obj_pb_error);
                    return_value = false;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // Clean up the search handle
                ObjectiveHelper.FreeSearchResults(ref search_handle);
            }
        }

        /// <summary>
        /// Returns list of keywords for given keyword library
        /// </summary>
        /// <param name="keyword_library_id"></param>
        /// <param name="refresh_cache"></param>
        /// <param name="keyword_library_results"></param>
        /// <returns></returns>
        internal bool GetKeywordsLibraryContents(string keyword_library_id, bool refresh_cache, ref KeywordLibrary keyword_library_results)
        {
            // Keeps one cached library in _lastObjectiveKeywordResults, keyed by library id.
            // refresh_cache, or a different id, drops the cache. When no cache exists, it searches
            // up to 25000 objects whose id begins with k and keeps those whose keyword library id
            // attribute equals keyword_library_id. On success the caller's ref receives the cached
            // object itself, not a copy, so any change the caller makes also changes the cache.
            bool return_value = false;

            int search_handle = 0;
            int result_handle = 0;
            int total_search_count = 0;

            string keyword_library_name = "";

            try
            {
                // Create new temp results collection
                keyword_library_results = new KeywordLibrary(_pluginLogger);

                if (refresh_cache)
                {
                    _pluginLogger.LogInfoNormal("Refreshing Objective Keyword Cache");
                    _lastObjectiveKeywordResults = null;
                }

                // Clear cache if this is a new library library - avoids unecessary API queries
                if (_lastObjectiveKeywordResults != null && _lastObjectiveKeywordResults.Id != keyword_library_id)
                {
                    _pluginLogger.LogInfoNormal("Clearing last keyword results cache due to change in Keyword Library ID");
                    _lastObjectiveKeywordResults = null;
                }

                // No internal cache for this library, search Objective
                if (_lastObjectiveKeywordResults == null)
                {
                    _pluginLogger.LogInfoNormal("Initialising new objective keyword results cache");
                    keyword_library_name = GetObjectNameUsingID(keyword_library_id);

                    // The cache is created and tagged with the id and name before the search runs.
                    _lastObjectiveKeywordResults = new KeywordLibrary(_pluginLogger);
                    _lastObjectiveKeywordResults.Id = keyword_library_id;
                    _lastObjectiveKeywordResults.Name = keyword_library_name;

                    string search_query = string.Format(@"""object id"" begins ""{0}""", "k");
                    string search_object_name = GetObjectNameUsingID("dotdA63");

                    _pluginLogger.LogInfoNormal("GetKeywordsLibraryContents Type={0}, Search={1}", search_object_name, search_query);

                    // keywords can have more than 1 version, so query the object id for keywords starting with prefix "k"
                    int obj_pb_error = ObjectiveAPI.ObjPBSearchObject2(search_object_name,
                                                                        search_query,
                                                                        25000,
                                                                        ref search_handle,
                                                                        ref total_search_count);

                    if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                    {
                        _pluginLogger.LogInfoNormal("Success. Results Count = {0}", total_search_count);

                        if (total_search_count > 0)
                        {
                            ObjectiveKeyword obj_keyword;
                            List<ObjectiveKeyword> temp_results = new List<ObjectiveKeyword>();

                            for (int result_count = 1; result_count <= total_search_count; result_count++)
                            {
                                _pluginLogger.LogInfoNormal("Fetching Keyword {0}", result_count);

                                obj_pb_error = ObjectiveAPI.ObjPBGetSearchResult(search_handle, result_count, ref result_handle);

                                if (obj_pb_error == ObjectiveConstants.RC_SUCCESS)
                                {
                                    _pluginLogger.LogInfoNormal("Keyword Library Search returned Success");

                                    // Get the object id
                                    StringBuilder object_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                    obj_pb_error = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_ID, object_id_buffer, object_id_buffer.Capacity);

                                    string keyword_id = object_id_buffer.ToString();
                                    _pluginLogger.LogInfoNormal("Child Keyword ID: {0}, Prefix to match: {1}", keyword_id, "k");

                                    // Only ids that begin with a lowercase k are processed
                                    // further.
                                    if (keyword_id.StartsWith("k"))
                                    {
                                        StringBuilder parent_library_id_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_STRING_BUFFER_SIZE));
                                        obj_pb_error = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_KEYWORD_LIBRARY_ID, parent_library_id_buffer, parent_library_id_buffer.Capacity);

                                        // Ordinal equality is used, so a keyword from another
                                        // library, or an id that differs in case, is skipped.
                                        if (parent_library_id_buffer.ToString() == keyword_library_id)
                                        {
                                            // Get the keyword name
                                            StringBuilder keyword_name_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                            obj_pb_error = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_OBJECT_NAME, keyword_name_buffer, keyword_name_buffer.Capacity);
                                            string keyword_name = keyword_name_buffer.ToString();

                                            // Get the child keywords (semi delimited values)
                                            StringBuilder child_keywords_buffer = new StringBuilder(new string('\0', ObjectiveConstants.DEFAULT_BUFFER_SIZE));
                                            // Related keywords are read into a DEFAULT_BUFFER_SIZE
                                            // buffer with no retry and stored exactly as returned.
                                            obj_pb_error = ObjectiveAPI.ObjPBGetObjectAttr(result_handle, ObjectiveConstants.ATTRIBUTE_RELATED_KEYWORDS, child_keywords_buffer, child_keywords_buffer.Capacity);
                                            string child_keywords = child_keywords_buffer.ToString();

                                            obj_keyword = new ObjectiveKeyword();
                                            obj_keyword.ID = keyword_id;
                                            obj_keyword.Name = keyword_name;
                                            obj_keyword.ChildKeywordIDs = child_keywords;
                                            temp_results.Add(obj_keyword);

                                            _pluginLogger.LogInfoNormal("Added Keyword {0}: {1}", keyword_id, keyword_name);
                                            _pluginLogger.LogInfoNormal("Related Keywords: {0}", child_keywords);
                                        }
                                    }
                                }
                            }

                            _pluginLogger.LogInfoNormal("Building Keyword Library");

                            // Create new library from temp results
                            _lastObjectiveKeywordResults.BuildKeywordLibrary(temp_results);

                            return_value = true;
                        }
                        else
                        // No search results returned
                        {
                            _pluginLogger.LogInfoNormal("Search for Objective keywords returned no results");
                            return_value = false;
                        }
                    }
                    else
                    // Search returned an error
                    {
                        _pluginLogger.LogErrorSevere(@"Error in Get Keywords Library Contents: Search for Objective keywords failed with error code {0}", obj_pb_error);
                        return_value = false;
                    }
                }
                else
                // Using internal cache
                {
                    // A cache hit makes no native call and reports success even if the cached
                    // library holds no keywords.
                    _pluginLogger.LogInfoNormal("Using existing Objective Keywords cache.");
                    return_value = true;
                }
               
                // Return the results
                if (return_value)
                {
                    keyword_library_results = _lastObjectiveKeywordResults;
                }
                else
                {
                    // On any false result the caller's ref is set to null, not to the empty
                    // library created at the start.
                    keyword_library_results = null;
                }

                return return_value;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
            finally
            {
                // Clean up the search handle
                ObjectiveHelper.FreeSearchResults(ref search_handle);
            }
        }

        /// <summary>
        /// Checks if the specified Objective Keyword ID exists in Objective
        /// </summary>
        /// <param name="keyword_id_path"></param>
        /// <returns></returns>
        internal bool KeywordIdExists(string keyword_id_path, ref string invalid_keyword_id)
        {
            // Splits the path on slashes, drops empty segments, and checks each segment with
            // ObjectiveHelper.ObjectIsValid, stopping at the first invalid one. Example: k1//k2/
            // gives the segments k1 and k2. A null or empty path gives no segments and returns
            // true. An exception returns false without setting invalid_keyword_id.
            bool valid_keywords = true;

            try
            {
                string[] ids = keyword_id_path.NonNull().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; valid_keywords && i < ids.Length; i++)
                {
                    if (!ObjectiveHelper.ObjectIsValid(ids[i]))
                    {
                        invalid_keyword_id = ids[i];
                        valid_keywords = false;
                    }
                }

                return valid_keywords;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the specified keywords to an Objective object instance
        /// </summary>
        /// <param name="object_id"></param>
        /// <param name="keyword_ids"></param>
        internal bool SetObjectKeywords(string object_id, string[] keyword_ids)
        {
            string[] current_ids = { };
            string[] merged_ids = { };

            try
            {
                // The second client is connected first, then every keyword path is validated. The
                // first invalid path stops the call before any keywords are read or written.
                _cppClient.EnsureConnected();

                // Verify objects are valid
                for (var i = 0; i < keyword_ids.Length; i++)
                {
                    _pluginLogger.LogInfoDetail("Verifying Keyword Ids '{0}' exist in Objective", keyword_ids[i]);
                    var invalid_keyword_id = "";
                    if (!KeywordIdExists(keyword_ids[i], ref invalid_keyword_id))
                    {
                        _pluginLogger.LogUserErrorMessage("Unable to validate Keyword ID: {0}", invalid_keyword_id);
                        return false;
                    }
                }

                _pluginLogger.LogInfoNormal("Attempting to update keywords on object '{0}'", object_id);

                // Check existing Object Keywords, and build a new list of keywords to apply that includes the passed in keywords
                GetObjectKeywords(object_id, out current_ids);

                // merged_ids holds only the passed ids that are missing from current_ids; ids
                // already on the object are not added to it. Example: current k1,k2 and passed
                // k2,k3 give k3. A passed id that appears twice is appended twice, because only
                // current_ids is checked.
                for (var i = 0; i < keyword_ids.Length; i++)
                {
                    if (!PriraTor.PluginUtils.Common.ArrayUtil.Contains(current_ids, keyword_ids[i]))
                        PriraTor.PluginUtils.Common.ArrayUtil.Append(ref merged_ids, keyword_ids[i]);
                }

                var error_message = "";

                // Set the ObjectKeywordList
                if (_cppClient.SetObjectKeywords(object_id, merged_ids, out error_message))
                {
                    _pluginLogger.LogInfoNormal("Successfully applied keywords");
                    return true;
                }
                else
                {
                    _pluginLogger.LogErrorSevere(@"Error in Set Object Keyword: {0}", error_message);
                    _pluginLogger.LogUserErrorMessage("Set object keywords failed: {0}", error_message);

                    return false;
                }

            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                _pluginLogger.LogUserErrorMessage(ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Gets the list of keywords for a given object ID
        /// </summary>
        /// <param name="object_id"></param>
        /// <param name="keyword_ids"></param>
        /// <returns></returns>
        internal bool GetObjectKeywords(string object_id, out string[] keyword_ids)
        {
            // Connects the second client and delegates to it. An exception returns false with
            // keyword_ids set to null.
            try
            {
                _cppClient.EnsureConnected();
                return _cppClient.GetObjectKeywords(object_id, out keyword_ids);
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                keyword_ids = null;
                return false;
            }
        }

        #region Helper Methods

        /// <summary>
        /// Gets the objective.dll version - returns the major.minor.path build number for compatibility resolution
        /// </summary>
        private void GetObjectiveApiFileVersion()
        {
            // Finds the DLL, reads its version resource and keeps the higher of the file and
            // product versions, using only the major, minor and build parts. Example: file version
            // 7.3.1 and product version 7.4.0 give 7.4.0. A missing DLL or any exception sets
            // 7.0.0.
            try
            {
                string objective_file_path = GetObjectiveDllLocation();

                // An empty path means the DLL was not found, and the else branch falls back to
                // 7.0.0.
                if (!objective_file_path.Equals(""))
                {
                    _pluginLogger.LogInfoNormal("Getting API version info from Objective DLL '" + objective_file_path + "'");

                    var objective_dll_version = System.Diagnostics.FileVersionInfo.GetVersionInfo(objective_file_path);

                    // take either the file or product version, whichever one is higher - annoyingly there seems to be a discrepancy
                    // between the way the file version is incremented, and the product version, which is used in Objective's own API
                    // validation routines, using the higher version means we should be good no matter which way Objective handles their
                    // version numbers
                    var file_version = new System.Version(objective_dll_version.FileMajorPart, objective_dll_version.FileMinorPart, objective_dll_version.FileBuildPart);
                    var product_version = new System.Version(objective_dll_version.ProductMajorPart, objective_dll_version.ProductMinorPart, objective_dll_version.ProductBuildPart);
                    _apiVersion = (file_version > product_version) ? file_version : product_version;
                    _pluginLogger.LogInfoNormal(string.Format("Using Objective API version {0} (FileVersion='{1}', ProductVersion='{2}')", _apiVersion, file_version, product_version));
                }
                else
                {
                    _pluginLogger.LogWarnNormal("Unable to determine Objective API version");
                    _apiVersion = new System.Version(7, 0, 0);
                }
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                _pluginLogger.LogWarnNormal("Unable to determine Objective API version");
                _apiVersion = new System.Version(7, 0, 0);
            }

        }

        /// <summary>
        /// Gets the Objective DLL directory
        /// </summary>
        /// <returns></returns>
        private string GetObjectiveDllLocation()
        {
            // Builds the candidate directories in order: the assembly's own directory, the same
            // path with a fixed install subfolder removed, then every PATH entry. The first
            // directory containing objpb.dll wins, and the full file path is returned. When the
            // subfolder text is absent, the second entry equals the first and is simply checked
            // twice.
            string objective_file_path = "";

            try
            {
                // Build a list of possible locations the objective api can be - the plugin folder, its parent install folder,
                // and the directories in the PATH environment variable
                string[] paths = new string[2];

                // Must check the plugin folder before the PATH directories
                paths[0] = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                paths[1] = paths[0].Replace(@"\Core\Objective 7.X", "");
                // A missing PATH variable makes Split throw on null, and the catch turns that into
                // an empty result.
                string[] env_path_value = Environment.GetEnvironmentVariable("PATH").Split(';'); // append env path variables directory

                paths = PriraTor.PluginUtils.Common.ArrayUtil.Combine(paths, env_path_value);

                // FirstOrDefault returns null when no directory holds the DLL, and the next check
                // turns that into an empty string.
                objective_file_path = System.Linq.Enumerable.FirstOrDefault(paths, path => System.IO.File.Exists(System.IO.Path.Combine(path, OBJECTIVE_DLL_NAME)));

                // if we found it, return the entire thing
                if (!string.IsNullOrEmpty(objective_file_path))
                {
                    objective_file_path = Path.Combine(objective_file_path, OBJECTIVE_DLL_NAME);
                }
                else
                {
                    objective_file_path = "";
                }
                return objective_file_path;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Matches an uppercase A to Z letter followed by at least one digit at the start of the
        /// id: A17 matches, while a17 and AB1 do not. A null id makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        private bool HasDocumentIdPrefix(string document_id)
        {
            return Regex.IsMatch(document_id, @"^[A-Z]\d+");
        }

        /// <summary>
        /// Maps Publish to P and Draft to D. Current needs a document id: without one it falls back
        /// to D with a warning. With one, it reads the current and last published version ids into
        /// 255-character buffers and returns P when they are equal, otherwise D. Any other value
        /// throws.
        /// </summary>
        private string DocumentStateToCode(DocumentStates document_state, string document_id)
        {
            switch (document_state)
            {
                case DocumentStates.Publish:
                    return "P";
                case DocumentStates.Draft:
                    return "D";
                case DocumentStates.Current:
                    if (string.IsNullOrEmpty(document_id))
                    {
                        _pluginLogger.LogWarnNormal("Document state 'Current' is not available in this context, using Draft");
                        return "D";
                    }

                    var current_version_id = Plugin.ObjectiveHelper.GetObjectAttributeValue(document_id, "id_version_current", 255);
                    var last_published_version_id = Plugin.ObjectiveHelper.GetObjectAttributeValue(document_id, "id_last_published_version", 255);

                    _pluginLogger.LogInfoNormal("Checking if current version is published: CurrentVersionId=" + current_version_id 
                        + ", LastPublishedVersionId=" + last_published_version_id);

                    // Example: a current version id equal to the last published id gives P; a
                    // newer, unpublished current version gives D.
                    return (current_version_id == last_published_version_id) ? "P" : "D";
                default:
                    throw new Exception(string.Format("Unknown document state - {0}", document_state));
            }
        }

        /// <summary>
        /// Deletes an object
        /// </summary>
        /// <param name="object_id">The id of the object to be deleted</param>
        /// <returns>True if successful, otherwise false</returns>
        public bool DeleteObject(string object_id)
        {
            // The permission check with CurrentUserID runs before the delete, so a user without
            // delete rights gets false and no native delete is attempted. An exception from either
            // step returns false.
            try
            {
                // Ensure the current user has delete permissions
                if (!Plugin.ObjectiveHelper.UserHasPermission(object_id, CurrentUserID, PermissionTypes.CanDelete))
                {
                    _pluginLogger.LogWarnNormal("Current user does not have permission to delete object " + object_id);
                    return false;
                }

                _pluginLogger.LogInfoNormal("Deleting object " + object_id);

                if (ObjectiveAPI.ObjPBDeleteObject(object_id) == ObjectiveConstants.RC_SUCCESS)
                {
                    _pluginLogger.LogInfoNormal("Delete object successful");
                    return true;
                }

                _pluginLogger.LogWarnNormal("Delete object failed - " + Plugin.ObjectiveHelper.GetApiErrorMessage());
                return false;
            }
            catch (Exception ex)
            {
                _pluginLogger.LogException(ex);
                return false;
            }
        }

        #endregion Helper Methods
    }
}
