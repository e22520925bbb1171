/*
 * Adapts the host's IConnection contract to the financials services. The constructor declares four
 * user-configurable connection parameters. Initialise builds the shared logger, the settings and
 * the upload and KFI handlers, giving each handler this instance. Connect reads the user's values
 * by ID and creates the Financials_Class proxy, which the handlers reach through the internal
 * properties. Logger is assigned only in Initialise, so Initialise has to run before Connect for
 * the proxy to receive a logger. Import and output handlers are null, and only a full disconnect
 * drops the proxy.
 */
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;

namespace T1FinancialsPlugin
{
    /// <summary>
	/// Allow PriraTor to connect to a generic WebService interface.
	/// </summary>
    public class Connection_Class : IConnection
    {
        //--- parameter names -----------------------------------

        private const string PARAM_ID_SERVER_URL = "ServerUrl";
        /// <summary>
        /// These IDs tie the parameters built in the constructor to the values Connect reads back,
        /// so renaming one here changes both sides at once.
        /// </summary>
        private const string PARAM_ID_CONFIG = "Config";
        private const string PARAM_ID_USERID = "UserID";
        private const string PARAM_ID_PASSWORD = "Password";

        //--- member variables ----------------------------------

        private UserConfigurableParameter[] _connectionParams;
        /// <summary>
        /// Both handlers are created in Initialise and stay null until then, so the UploadHandler
        /// and KFIHandler getters return null if asked before Initialise.
        /// </summary>
        private Upload_Class _uploadHandler;
        private KFI_Class _kfiHandler;

        /// <summary>
        /// Constructor
        /// </summary>
        public Connection_Class()
        {
            // The array starts empty and grows through Helper.AddParameter. Only the URL and user
            // ID get a display label that differs from their ID, and only the password uses
            // ParameterType.Password.
            Helper helper = new Helper();
            _connectionParams = new UserConfigurableParameter[0];

            UserConfigurableParameter param = helper.CreateParameter(PARAM_ID_SERVER_URL, "Server Application Url", ParameterType.String, "", "", false);
            helper.AddParameter(ref _connectionParams, ref param);

            param = helper.CreateParameter(PARAM_ID_CONFIG, PARAM_ID_CONFIG, ParameterType.String, "", "", false);
            helper.AddParameter(ref _connectionParams, ref param);

            param = helper.CreateParameter(PARAM_ID_USERID, "User ID", ParameterType.String, "", "", false);
            helper.AddParameter(ref _connectionParams, ref param);

            param = helper.CreateParameter(PARAM_ID_PASSWORD, PARAM_ID_PASSWORD, ParameterType.Password, "", "", false);
            helper.AddParameter(ref _connectionParams, ref param);
        }

        /// <see cref="IConnection.Connect"/>
        bool IConnection.Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            string server_app_url = "";
            string user_id = "";
            string password = "";
            string config = "";

            // Values are matched on ID only. Unknown IDs are skipped, a missing ID leaves its
            // value as an empty string, and if an ID repeats, the last one wins.
            foreach (UserConfigurableParameter parameter in connection_parameters)
            {
                if (parameter.ID == PARAM_ID_SERVER_URL)
                    server_app_url = parameter.Value;
                else if (parameter.ID == PARAM_ID_USERID)
                    user_id = parameter.Value;
                else if (parameter.ID == PARAM_ID_PASSWORD)
                    password = parameter.Value;
                else if(parameter.ID == PARAM_ID_CONFIG)
                    config = parameter.Value;
            }

            // Replaces any earlier proxy; Logger is still null here if Initialise has not run.
            FinancialsProxy = new Financials_Class(Logger, server_app_url, config, user_id, password);

            // Returns true for any parameter values, including all-empty ones.
            return true;
        }

        /// <see cref="IConnection.ConnectionParameters"/>
        UserConfigurableParameter[] IConnection.ConnectionParameters
        {
            get
            {
                return _connectionParams;
            }
        }

        /// <see cref="IConnection.Disconnect"/>
        void IConnection.Disconnect(bool full_disconnect)
        {
            // A partial disconnect keeps the existing proxy for reuse; after a full one,
            // FinancialsProxy stays null until the next Connect.
            if (full_disconnect)
            {
                FinancialsProxy = null;
            }
        }

        /// <see cref="IConnection.EditCustomParameter"/>
        int IConnection.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            // No custom parameters are declared, so this reports 0 and leaves value_out unchanged.
            return 0;
        }

        /// <see cref="IConnection.ImportHandler"/>
        IImport IConnection.ImportHandler
        {
            get
            {
                //--- return null to prevent import in batch level ------
                return null;
            }
        }

        /// <see cref="IConnection.Initialise"/>
        bool IConnection.Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            // The logger is built first because PluginSettings takes it as an argument.
            Logger = new PluginLogger(plugin_log);
            Settings = new PluginSettings(system_settings, Logger);

            // Handlers receive this instance so they can read FinancialsProxy, Logger and Settings
            // later; the proxy does not exist yet at this point.
            _uploadHandler = new Upload_Class(this);
            _kfiHandler = new KFI_Class(this);

            return true;
        }

        /// <see cref="IConnection.KFIHandler"/>
        IKFI IConnection.KFIHandler
        {
            get
            {
                return _kfiHandler;
            }
        }

        /// <see cref="IConnection.OutputHandler"/>
        IOutput IConnection.OutputHandler
        {
            get 
            {
                //--- return null to prevent output in batch level
                return null;
            }
        }

        /// <see cref="IConnection.RecentDocumentProperty"/>
        int IConnection.RecentDocumentProperty(int property_id, ref string value_out)
        {
            // Always returns 0 and leaves value_out unchanged.
            return 0;
        }

        /// <see cref="IConnection.UploadHandler"/>
        IUpload IConnection.UploadHandler
        {
            get
            {
                return _uploadHandler;
            }
        }

        /// <summary>
        /// Gets the financials proxy.
        /// </summary>
        internal Financials_Class FinancialsProxy { get; private set; }

        /// <summary>
        /// Gets the logger
        /// </summary>
        internal PluginLogger Logger { get; private set; }

        /// <summary>
        /// Gets the settings
        /// </summary>
        internal PluginSettings Settings { get; private set; }
    }
}
