/*
 * Exposes an Objective server connection to the PriraTor host through IConnection, together with
 * the parameters needed to open it and the handlers that work through it. The constructor builds
 * the user-configurable parameter list. Initialise must run before Connect or Disconnect, because
 * it creates Logger, Settings, DocumentTools and the Objective_Class session those methods use.
 * Connect reads the parameter values, checks them, and either reuses the live session or drops it
 * and opens a new one, prompting for credentials when needed. The KFI and upload handlers get this
 * connection so they can reach its logger, settings and session, while the import and output
 * handlers are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using ObjectivePlugin.RalroTro;
using ObjectivePlugin.Forms;
using ObjectivePlugin.Objective;

namespace ObjectivePlugin.Plugin
{
    /// <summary>
    /// Holds a single Objective_Class session per instance, so repeated Connect calls can reuse it
    /// instead of logging on again.
    /// </summary>
    public class PluginConnection : IConnection
    {
        /// <summary>
        /// Starts null and is filled by InitialiseParams through ArrayUtil.Append, which takes the
        /// array by ref.
        /// </summary>
        private UserConfigurableParameter[] _connectionParameters = null;
        /// <summary>
        /// The KFI and upload handlers are created in Initialise and are handed this connection.
        /// </summary>
        private PluginKFI _kfiHandler = null;
        private PluginUpload _uploadHandler = null;

        private Helper _pluginHelper = null;

        /// <summary>
        /// Live server session created in Initialise; Connect checks its Server, Port, Username and
        /// Password to decide whether it can be reused.
        /// </summary>
        private Objective_Class _objectiveHandler = null;

        private RalroTroScanning _ralrotroScannning = null;

        internal PluginLogger Logger { get; private set; }
        internal PluginSettings Settings { get; private set; }
        internal DocumentTools DocumentTools { get; private set; }

        /// <summary>
        /// Stored and returned unchanged by PreviousRalroTroSearchDetails; nothing in this class
        /// reads it.
        /// </summary>
        SearchDetails _previousACTGoveSearchDetails = null;
        public SearchDetails PreviousRalroTroSearchDetails
        {
            get { return _previousACTGoveSearchDetails; }
            set
            {
                _previousACTGoveSearchDetails = value;
            }
        }

        /// <summary>
        /// Starts empty; RecentDocumentProperty returns it for every property id except 2.
        /// </summary>
        string _lastDocumentID = "";
        public string LastDocumentId
        {
            get { return _lastDocumentID; }
            set
            {
                _lastDocumentID = value;
            }
        }

        internal Objective_Class ObjectiveHandler
        {
            get { return _objectiveHandler; }
        }

        internal RalroTroScanning RalroTro
        {
            get { return _ralrotroScannning; }
        }

        // CONNECTION PARAMETERS
        const string CONNECTION_PARAM_SERVER = "Server";
        /// <summary>
        /// Each constant is both the ID and the label of a parameter, and Connect switches on p.ID
        /// against these same strings, so the values the host passes back must match them.
        /// </summary>
        const string CONNECTION_PARAM_PORT = "Port";
        const string CONNECTION_PARAM_LOGIN = "Login";
        const string CONNECTION_PARAM_PASSWORD = "Password";

        const string CONNECTION_PARAM_USE_SSO = "Use SSO";
        /// <summary>
        /// Connect treats only an exact, case-sensitive "Yes" as turning SSO on.
        /// </summary>
        const string USE_SSO_OPTION_YES = "Yes";
        const string USE_SSO_OPTION_NO = "No";

        /// <summary>
        /// The helper has to exist before InitialiseParams, which uses it to build every parameter.
        /// </summary>
        public PluginConnection()
        {
            _pluginHelper = new Helper();

            InitialiseParams();
        }

        private void InitialiseParams()
        {
            // Create the connection Parameters:         
            // Server=<String>
            // Port=<Integer>            
            // Login=<String>
            // Password=<String>
            // Use SSO=(Yes | No)

            var ssoOptions = new[] { USE_SSO_OPTION_YES, USE_SSO_OPTION_NO };

            // Parameters are appended in the order Server, Port, Login, Password, Use SSO.
            ArrayUtil.Append(ref _connectionParameters,
                _pluginHelper.CreateParameter(CONNECTION_PARAM_SERVER,
                    CONNECTION_PARAM_SERVER,
                    ParameterType.Text,
                    "", "Enter the name or IP address of the Objective Server",
                    true));

            ArrayUtil.Append(ref _connectionParameters,
                _pluginHelper.CreateParameter(CONNECTION_PARAM_PORT,
                    CONNECTION_PARAM_PORT,
                    ParameterType.Number,
                    "", "Enter the TCP port number the Objective Server listens on",
                    true));

            ArrayUtil.Append(ref _connectionParameters,
                _pluginHelper.CreateParameter(CONNECTION_PARAM_LOGIN,
                    CONNECTION_PARAM_LOGIN,
                    ParameterType.Text,
                    "", "Enter the userid to access the Objective Server",
                    true));

            ArrayUtil.Append(ref _connectionParameters,
                _pluginHelper.CreateParameter(CONNECTION_PARAM_PASSWORD,
                    CONNECTION_PARAM_PASSWORD,
                    ParameterType.Password,
                    "", "Enter the password to access the Objective Server",
                    true));

            // A list parameter limited to the two SSO options, with "No" as the default.
            ArrayUtil.Append(ref _connectionParameters,
                _pluginHelper.CreateLookupParameter(CONNECTION_PARAM_USE_SSO,
                    CONNECTION_PARAM_USE_SSO,
                    ParameterType.List,
                    USE_SSO_OPTION_NO, "Select Yes to allow Objective to use Single Sign-On to logon",
                    ref ssoOptions,
                    true));
        }

        /// <summary>
        /// Returns true when a session is reused or newly opened; on a validation failure, a
        /// cancelled prompt, a server refusal or any exception, it reports an error to the user and
        /// returns false.
        /// </summary>
        public bool Connect(ref PriraTor.Interfaces.UserConfigurableParameter[] connection_parameters)
        {
            try
            {
                string server = "";
                int port = 0;
                string username = "";
                string password = "";
                bool useSSO = false;

                // Empty values are skipped and unknown IDs fall through the switch, so a field
                // left blank keeps its default: "" for text and 0 for the port.
                foreach (UserConfigurableParameter p in connection_parameters)
                {
                    if (!string.IsNullOrEmpty(p.Value))
                    {
                        switch (p.ID)
                        {
                            case CONNECTION_PARAM_SERVER:
                                server = p.Value;
                                break;

                            case CONNECTION_PARAM_PORT:
                                // A non-numeric port such as "abc" makes int.Parse throw, which
                                // the catch at the end turns into a "Connect Error" message and
                                // false.
                                port = int.Parse(p.Value);
                                break;

                            case CONNECTION_PARAM_LOGIN:
                                username = p.Value;
                                break;

                            case CONNECTION_PARAM_PASSWORD:
                                password = p.Value;
                                break;

                            case CONNECTION_PARAM_USE_SSO:
                                useSSO = (p.Value == USE_SSO_OPTION_YES);
                                break;
                        }
                    }
                }

                // The server is checked before the port, so with both blank only the server
                // message is shown. A blank or zero port stays 0 and fails the next check.
                if (string.IsNullOrEmpty(server))
                {
                    Logger.LogWarnNormal("Server name is required to connect to Objective ECM");
                    Logger.LogUserErrorMessage("Server name is required to connect to Objective ECM");
                    return false;
                }
                else if (port <= 0)
                {
                    Logger.LogWarnNormal("Port number is required to connect to Objective ECM");
                    Logger.LogUserErrorMessage("Port number is required to connect to Objective ECM");
                    return false;
                }

                Logger.LogInfoDetail("Checking if a connection can be re-used");

                // Reuse needs the same server (case-insensitive) and port. With SSO that is
                // enough. Otherwise the username must match case-insensitively and the password
                // case-sensitively, or both must be blank, in which case the existing logon is
                // kept instead of prompting again.
                if (ObjectiveHandler.IsConnected)
                {
                    Logger.LogInfoDetail("Objective Server is already connected. Attempting to use existing connection");
                    if (string.Equals(ObjectiveHandler.Server, server, StringComparison.CurrentCultureIgnoreCase) && (ObjectiveHandler.Port == port))
                    {
                        Logger.LogInfoDetail($"Objective Server and Port have not changed");

                        if (useSSO)
                        {
                            Logger.LogInfoNormal("Reusing last Objective Server {0}:{1}; User={2} [SSO]", ObjectiveHandler.Server, ObjectiveHandler.Port, ObjectiveHandler.Username);
                            return true;
                        }
                        else
                        {
                            if (string.Equals(ObjectiveHandler.Username, username, StringComparison.CurrentCultureIgnoreCase) &&
                                    string.Equals(ObjectiveHandler.Password, password, StringComparison.CurrentCulture))
                            {
                                Logger.LogInfoNormal("Reusing last Objective Server {0}:{1}; User={2} [Credentials]", ObjectiveHandler.Server, ObjectiveHandler.Port, ObjectiveHandler.Username);
                                return true;
                            }
                            else if (string.IsNullOrWhiteSpace(username) && string.IsNullOrWhiteSpace(password))
                            {
                                Logger.LogInfoNormal("Reusing last Objective Server {0}:{1}; User={2} [Prompted]", ObjectiveHandler.Server, ObjectiveHandler.Port, ObjectiveHandler.Username);
                                return true;
                            }
                            else
                            {
                                Logger.LogInfoNormal($"Credentials have changed. Disconnecting existing connection");
                                Logger.LogInfoDetail("Last Username={0}; New Username={1}", ObjectiveHandler.Username, username);
                            }
                        }
                    }
                    else
                    {
                        Logger.LogInfoNormal($"Server or port connection details have changed. Disconnecting existing connection");
                    }
                    // Reached for every mismatch, so the old session is always closed before a new
                    // connect is tried.
                    ObjectiveHandler.Disconnect();
                }
                string errorText = "";

                // Do not prompt if SSO is used. 
                if (!useSSO)
                {
                    // The login form is shown only when both username and password are blank; if
                    // just one is given, the pair goes to the server as it stands.
                    if (string.IsNullOrWhiteSpace(username) && string.IsNullOrWhiteSpace(password))
                    {
                        // The form fills username and password by ref; a false return, such as a
                        // cancel, ends the attempt without contacting the server.
                        if (!ObjectivePlugin.Forms.Login_Form.ShowLoginForm(Settings, Logger, ref username, ref password))
                        {
                            Logger.LogUserErrorMessage("Objective Login/Password were not specified");
                            return false;
                        }
                    }
                }

                // The SSO flag is not passed on, so with SSO the entered or empty credentials are
                // sent unchanged; the flag only changes the reuse and prompt steps above. On
                // failure, errorText holds the message returned by the session.
                if (ObjectiveHandler.Connect(server, port, username, password, ref errorText) == true)
                {
                    return true;
                }
                else
                {
                    Logger.LogUserErrorMessage(errorText);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad port value or one thrown by the session or the
                // login form, is logged and shown to the user, and Connect returns false.
                Logger.LogException(ex);
                Logger.LogUserErrorMessage("Connect Error - " + ex.Message);
                return false;
            }
        }

        public PriraTor.Interfaces.UserConfigurableParameter[] ConnectionParameters
        {
            get
            {
                return _connectionParameters;
            }
        }

        /// <summary>
        /// Only a full disconnect closes the Objective session; false leaves the session open so a
        /// later Connect can reuse it.
        /// </summary>
        public void Disconnect(bool full_disconnect)
        {
            if (full_disconnect == true)
            {
                if (ObjectiveHandler != null)
                {
                    Logger.LogInfoNormal("Requesting full disconnect");
                    ObjectiveHandler.Disconnect();
                }
            }
        }

        /// <summary>
        /// No custom parameters are edited: value_out is left untouched and 0 is returned.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            return 0;
        }

        /// <summary>
        /// This connection supplies no import handler.
        /// </summary>
        public PriraTor.Interfaces.IImport ImportHandler
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Order matters: Logger comes first because Settings takes it, DocumentTools takes
        /// Settings, and ObjectiveHelper is set up before the session and handlers that follow. The
        /// handlers receive this instance, so they should only be used after this method. It always
        /// returns true.
        /// </summary>
        public bool Initialise(ref PriraTor.Interfaces.ISystemSettings system_settings, ref PriraTor.Interfaces.ILogging plugin_log)
        {
            this.Logger = new PluginLogger(plugin_log);
            this.Settings = new PluginSettings(system_settings, Logger);
            this.DocumentTools = new DocumentTools(Settings);

            ObjectiveHelper.Initialise(Settings, Logger);

            _objectiveHandler = new Objective_Class(this.Logger);
            _ralrotroScannning = new RalroTroScanning(this);
            _kfiHandler = new PluginKFI(this);
            _uploadHandler = new PluginUpload(this);
            return true;
        }

        public PriraTor.Interfaces.IKFI KFIHandler
        {
            get
            {
                return _kfiHandler;
            }
        }

        /// <summary>
        /// This connection supplies no output handler.
        /// </summary>
        public PriraTor.Interfaces.IOutput OutputHandler
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Property 2 returns the literal "DocumentID". Any other id, for example 5, returns
        /// LastDocumentId, which is "" until it is set. Both paths return 1.
        /// </summary>
        public int RecentDocumentProperty(int property_id, ref string value_out)
        {
            const int RECENT_DOCUMENT_PROPERTY_DOCUMENT_DESCRIPTION = 2;

            int result;
            switch (property_id)
            {
                case RECENT_DOCUMENT_PROPERTY_DOCUMENT_DESCRIPTION:
                    value_out = "DocumentID";
                    result = 1;
                    break;

                default:
                    value_out = LastDocumentId;
                    result = 1;
                    break;
            }

            return result;
        }

        public PriraTor.Interfaces.IUpload UploadHandler
        {
            get
            {
                return _uploadHandler;
            }
        }

        /// <summary>
        /// Check for a file named ralrotro_customisations.txt in the plugin folder
        /// Used to enable customer-specific customisations
        /// This function is not visible in the plugin API
        /// </summary>
        /// <returns></returns>
        internal bool UseRalrotroCustomistations()
        {
            // Any failure while building the path or checking the file is logged and treated as
            // "no customisations".
            try
            {
                // Only the file's existence counts; its contents are never read.
                string filename = System.IO.Path.Combine(PluginHelper.GetCurrentPluginDirectory(), "ralrotro_customisations.txt");

                Logger.LogInfoDetail("Checking for RALROTRO file: {0}", filename);

                return System.IO.File.Exists(filename);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }


    }
}
