/*
 * Implements the host's IConnection for an Objective server: it publishes the connection
 * parameters a user fills in and turns the filled values into a session held by one
 * Objective_Class instance. The constructor only builds the parameter list. Initialise must run
 * before Connect or Disconnect, because it creates the logger, settings, document tools and
 * Objective handler those methods use. Connect reuses a live session when server, port and
 * credentials still match; otherwise it disconnects and connects again, showing a login form when
 * neither credentials nor SSO were given. The scanning, KFI and upload handlers are each built
 * with a reference to this connection.
 */
using System;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using ObjectivePlugin.Objective;
using ObjectivePlugin.RalroTro;
using ObjectivePlugin.Forms;
using System.IO;

namespace ObjectivePlugin.Plugin
{
    public class PluginConnection : IConnection
    {
        /// <summary>
        /// Starts null and is grown one entry at a time by InitialiseParams through
        /// ArrayUtil.Append, so its order is the order of those calls.
        /// </summary>
        private UserConfigurableParameter[] _connectionParameters;
        private PluginKFI _kfiHandler;
        private PluginUpload _uploadHandler;
        private Helper _pluginHelper;
        private Objective_Class _objectiveHandler;
        private RalroTroScanning _ralrotroScannning;
        /// <summary>
        /// Starts empty and is what RecentDocumentProperty hands back for every property id other
        /// than 2.
        /// </summary>
        private string _lastDocumentID = "";
        private SearchDetails _previousACTGoveSearchDetails;

        // internal properties unique to Objective plugin
        internal PluginLogger Logger { get; private set; }
        /// <summary>
        /// Settings, Logger and DocumentTools stay null until Initialise assigns them.
        /// </summary>
        internal PluginSettings Settings { get; private set; }
        internal DocumentTools DocumentTools { get; private set; }

        /// <summary>
        /// Only stored and returned here; nothing in this class reads the value itself.
        /// </summary>
        public SearchDetails PreviousRalroTroSearchDetails
        {
            get { return _previousACTGoveSearchDetails; }
            set { _previousACTGoveSearchDetails = value; }
        }

        public string LastDocumentId
        {
            get { return _lastDocumentID; }
            set { _lastDocumentID = value; }
        }

        // Connection parameter ids and options
        private const string CONNECTION_PARAM_SERVER = "Server";
        private const string CONNECTION_PARAM_PORT = "Port";
        private const string CONNECTION_PARAM_LOGIN = "Login";
        private const string CONNECTION_PARAM_PASSWORD = "Password";
        private const string CONNECTION_PARAM_USE_SSO = "Use SSO";
        private const string USE_SSO_OPTION_YES = "Yes";
        private const string USE_SSO_OPTION_NO = "No";

        /// <summary>
        /// Null until Initialise runs; Connect uses it without a null check, while Disconnect
        /// checks for null first.
        /// </summary>
        internal Objective_Class ObjectiveHandler
        {
            get
            {
                return _objectiveHandler;
            }
        }

        internal RalroTroScanning RalroTro
        {
            get { return _ralrotroScannning; }
        }

        /// <summary>
        /// Builds the parameter list at once, so ConnectionParameters is filled even before
        /// Initialise is called.
        /// </summary>
        public PluginConnection()
        {
            _pluginHelper = new Helper();
            InitialiseParams();
        }


        private void InitialiseParams()
        {
            // The SSO parameter is limited to these two options and defaults to No.
            var sso_param_values = new string[] { USE_SSO_OPTION_YES, USE_SSO_OPTION_NO };

            ArrayUtil.Append(ref _connectionParameters, _pluginHelper.CreateParameter(CONNECTION_PARAM_SERVER, CONNECTION_PARAM_SERVER, ParameterType.String, "", "Enter the name or IP address of the Objective Server", true));
            ArrayUtil.Append(ref _connectionParameters, _pluginHelper.CreateParameter(CONNECTION_PARAM_PORT, CONNECTION_PARAM_PORT, ParameterType.NumericString, "", "Enter the TCP port number the Objective Server listens on", true));
            ArrayUtil.Append(ref _connectionParameters, _pluginHelper.CreateParameter(CONNECTION_PARAM_LOGIN, CONNECTION_PARAM_LOGIN, ParameterType.String, "", "Enter the userid to access the Objective Server", true));
            ArrayUtil.Append(ref _connectionParameters, _pluginHelper.CreateParameter(CONNECTION_PARAM_PASSWORD, CONNECTION_PARAM_PASSWORD, ParameterType.Password, "", "Enter the password to access the Objective Server", true));
            ArrayUtil.Append(ref _connectionParameters, _pluginHelper.CreateLookupParameter(CONNECTION_PARAM_USE_SSO, CONNECTION_PARAM_USE_SSO, ParameterType.ComboList, USE_SSO_OPTION_NO, "Select Yes to allow Objective to use Single Sign-On to logon", ref sso_param_values, true));
        }

        /// <summary>
        /// Collects the values by parameter ID, checks server and port, then reuses, replaces or
        /// opens the Objective session. Every failure, thrown or not, is reported to the user and
        /// returns false.
        /// </summary>
        public bool Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            try
            {
                string server_name = "";
                int server_port = 0;
                string username = "";
                string password = "";
                bool use_sso = false;

                foreach (UserConfigurableParameter param in connection_parameters)
                {
                    // An empty value leaves the local default in place; an empty Port stays 0 and
                    // is rejected by the port check below.
                    if (string.IsNullOrEmpty(param.Value))
                        continue;

                    switch (param.ID)
                    {
                        case CONNECTION_PARAM_SERVER:
                            server_name = param.Value;
                            break;

                        case CONNECTION_PARAM_PORT:
                            // A non-numeric or out-of-range port makes int.Parse throw, which the
                            // catch below reports as "Connect Error - " plus the exception
                            // message.
                            server_port = int.Parse(param.Value);
                            break;

                        case CONNECTION_PARAM_LOGIN:
                            username = param.Value;
                            break;

                        case CONNECTION_PARAM_PASSWORD:
                            password = param.Value;
                            break;

                        case CONNECTION_PARAM_USE_SSO:
                            // Only an exact, case-sensitive "Yes" turns SSO on; "yes" or any other
                            // text means no SSO.
                            use_sso = param.Value == USE_SSO_OPTION_YES;
                            break;

                        default: break;
                    }
                }

                if (string.IsNullOrEmpty(server_name))
                {
                    Logger.LogWarnNormal("Server name is required to connect to Objective ECM");
                    Logger.LogUserErrorMessage("Server name is required to connect to Objective ECM");
                    return false;
                }

                // Catches both a missing port (still 0) and a zero or negative one entered by the
                // user.
                if (server_port <= 0)
                {
                    Logger.LogWarnNormal("Port number is required to connect to Objective ECM");
                    Logger.LogUserErrorMessage("Port number is required to connect to Objective ECM");
                    return false;
                }

                // if there was a previous connection with the same credentials, re-use it
                Logger.LogInfoDetail("Checking if a connection can be re-used");
                
                // If there exists an active Objective connection check if it
                // can be re-used; if so, return true, else if a new connection
                // is to be made, disconnect the current Objective connection
                // and try to create a new connection.

                if (ObjectiveHandler.IsConnected)
                {
                    // The server name is compared ignoring case and the port exactly, so an open
                    // session to OBJSRV:8080 is kept for a request to objsrv:8080.
                    Logger.LogInfoDetail("Objective Server is already connected. Attempting to use existing connection");

                    //reuse the current connection if the server name and port are same, and if
                    //if the sso credentials are same or if username/password are same.
                    if (string.Equals(ObjectiveHandler.Server, server_name, StringComparison.CurrentCultureIgnoreCase) &&
                        ObjectiveHandler.Port == server_port)
                    {
                        Logger.LogInfoDetail("Objective Server and Port have not changed");
                        
                        // With SSO on, the session is reused whatever username and password were
                        // supplied.
                        if (use_sso)
                        {
                            Logger.LogInfoNormal("Reusing last Objective Server {0}:{1}; User={2} [SSO]",
                                ObjectiveHandler.Server, ObjectiveHandler.Port, ObjectiveHandler.Username);
                            return true;
                        }

                        //credentials from connection params, checking if the same username and password is used again
                        if (string.Equals(ObjectiveHandler.Username, username, StringComparison.CurrentCultureIgnoreCase) &&
                            string.Equals(ObjectiveHandler.Password, password, StringComparison.CurrentCulture))
                        {
                            Logger.LogInfoNormal("Reusing last Objective Server {0}:{1}; User={2} [Credentials]",
                                ObjectiveHandler.Server, ObjectiveHandler.Port, ObjectiveHandler.Username);
                            return true;
                        }

                        // Both fields blank means the login form would be shown, so the open
                        // session is kept instead of asking again.
                        if (string.IsNullOrWhiteSpace(username) && string.IsNullOrWhiteSpace(password))
                        {
                            //no credentials specified in connection params, operator will be prompted for credentials;
                            //reuse the existing connection instead of prompting the user for credentials again.
                            Logger.LogInfoNormal(
                                "Reusing last Objective Server {0}:{1}; User={2} [Prompted]",
                                ObjectiveHandler.Server, ObjectiveHandler.Port, ObjectiveHandler.Username);

                            return true;
                        }

                        // Reaching this point means the credentials differ, so the code falls
                        // through to Disconnect and then to a new connection.
                        Logger.LogInfoNormal("Credentials have changed. Disconnecting existing connection");
                        Logger.LogInfoDetail("Last Username={0}; New Username={1}", ObjectiveHandler.Username, username);
                    }
                    else
                    {
                        Logger.LogInfoNormal("Server or port connection details have changed. Disconnecting existing connection");
                    }
                    
                    //reset connection                    
                    ObjectiveHandler.Disconnect();
                }

                // Get objective login details if none were specified in the connection parameters, and Single Sign-On was not specified
                string error_message = "";

                // The form appears only when SSO is off and both fields are blank; if just one of
                // username or password is given, the values pass through as they are. The SSO flag
                // itself is not passed on, so with SSO on and no credentials,
                // Objective_Class.Connect receives empty strings.
                if (!use_sso && string.IsNullOrWhiteSpace(username) && string.IsNullOrWhiteSpace(password))
                {
                    // The form fills username and password by reference; a false result ends the
                    // attempt without connecting.
                    if (!Login_Form.ShowLoginForm(Settings, Logger, ref username, ref password))
                    {
                        Logger.LogUserErrorMessage("Objective Login/Password were not specified");
                        return false;
                    }
                }

                // if the connection is made, return true
                if (ObjectiveHandler.Connect(
                    server_name, server_port,
                    username, password, ref error_message))
                {
                    return true;
                }

                // error_message is filled by Objective_Class.Connect through its ref argument when
                // the connection fails.
                Logger.LogUserErrorMessage(error_message);
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.LogUserErrorMessage("Connect Error - " + ex.Message);
                return false;
            }
        }

        public UserConfigurableParameter[] ConnectionParameters
        {
            get { return _connectionParameters; }
        }

        /// <summary>
        /// A partial disconnect does nothing, so the session stays open and a later Connect with
        /// the same details can reuse it.
        /// </summary>
        public void Disconnect(bool full_disconnect)
        {
            if (full_disconnect && ObjectiveHandler != null)
            {
                Logger.LogInfoNormal("Requesting full disconnect");
                ObjectiveHandler.Disconnect();
            }
        }

        /// <summary>
        /// No custom parameters are edited here; the method always returns 0 and leaves value_out
        /// untouched.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            return 0;
        }

        /// <summary>
        /// No import support is offered, so the host always gets null.
        /// </summary>
        public IImport ImportHandler
        {
            get { return null; }
        }

        /// <summary>
        /// Order matters: Settings needs Logger, and DocumentTools and ObjectiveHelper need
        /// Settings. The handlers are created last because they receive this connection. The method
        /// always returns true.
        /// </summary>
        public bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            Logger = new PluginLogger(plugin_log);
            Settings = new PluginSettings(system_settings, Logger);
            DocumentTools = new DocumentTools(Settings);

            // Initialise the common classes
            ObjectiveHelper.Initialise(Settings, Logger);

            _objectiveHandler = new Objective_Class(Logger);
            _ralrotroScannning = new RalroTroScanning(this);
            _kfiHandler = new PluginKFI(this);
            _uploadHandler = new PluginUpload(this);

            return true;
        }

        public IKFI KFIHandler
        {
            get { return _kfiHandler; }
        }

        /// <summary>
        /// No output support is offered, so the host always gets null.
        /// </summary>
        public IOutput OutputHandler
        {
            get { return null; }
        }

        /// <summary>
        /// Property id 2 yields the literal text "DocumentID"; any other id yields the last stored
        /// document id, for example "" before one is set. The response is 1 in both cases.
        /// </summary>
        public int RecentDocumentProperty(int property_id, ref string value_out)
        {
            int response;

            switch (property_id)
            {
                case 2:
                    value_out = "DocumentID";
                    response = 1;
                    break;

                default:
                    value_out = LastDocumentId;
                    response = 1;
                    break;
            }

            return response;
        }

        public IUpload UploadHandler
        {
            get { return _uploadHandler; }
        }


        /// <summary>
        /// Returns true only when the customisation file exists in the plugin's directory; its
        /// contents are not read here. Any error in building the path or checking the file is
        /// logged and gives false.
        /// </summary>
        internal bool UseRalrotroCustomistations()
        {
            try
            {
                var customisationFilepath = Path.Combine(PluginHelper.GetCurrentPluginDirectory(), "ralrotro_customisations.txt");
                
                Logger.LogInfoDetail("Checking for RALROTRO file: {0}", customisationFilepath);

                return File.Exists(customisationFilepath);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }
    }
}
