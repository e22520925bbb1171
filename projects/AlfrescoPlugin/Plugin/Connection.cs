/*
 * Wraps an Alfresco CMIS connection for the host plugin interface and holds the state the other
 * handlers share. The constructor builds the three connection parameters. Initialise must then run
 * to create the logger, the settings and the four handlers, each of which is given this instance
 * so it can reach the connector, logger, settings and connected flag. Connect reads the configured
 * URL and credentials, creates the connector on first use and records success in the flag that the
 * handlers check. Disconnect closes and drops the connector on a full disconnect, and the ID of
 * the last saved document is reported back through RecentDocumentProperty.
 */
using System;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;

namespace AlfrescoPlugin.Plugin
{
    class Connection : IConnection
    {
        // Plugin parameters
        private const string PARAM_ID_SERVER_URL = "ServerURL";
        private const string PARAM_ID_USERNAME = "Username";
        private const string PARAM_ID_PASSWORD = "Password";

        // Members
        private bool _isConnected;
        private Helper _pluginHelper;
        private PluginSettings _pluginSettings;
        private PluginLogger _pluginLogger;
        private UserConfigurableParameter[] _params;
        /// <summary>
        /// Created by the first Connect and reused by later calls, then set back to null by a full
        /// Disconnect so that the next Connect builds a fresh connector.
        /// </summary>
        private Alfresco.IConnector _alfrescoProxy;

        // Sub handlers
        private Import _importHandler;
        private Output _outputHandler;
        private Upload _uploadHandler;
        private Kfi _kfiHandler;

        // Hidden data
        private string _lastSavedDocumentUuid;

        /// <summary>
        /// The helper must be created first, because each parameter below is built and appended
        /// through the PluginHelper property that returns it. AddParameter takes _params by
        /// reference since the array starts out null.
        /// </summary>
        public Connection()
        {
            // create common helper object
            _pluginHelper = new Helper();

            // Create user configurable parameters
            var param = PluginHelper.CreateParameter(PARAM_ID_SERVER_URL, "Service Base URL", (int)ParameterType.String,
                                    "", "Enter the base service URL of the Alfresco server to connect to. " +
                                    "e.g.: For Alfresco 3.x : http://[host]:[port]/alfresco/cmis; " +
                                    "For Alfresco 4.x : http://[host]:[port]/alfresco/cmisws");
            PluginHelper.AddParameter(ref _params, ref param);

            // User name
            param = PluginHelper.CreateParameter(PARAM_ID_USERNAME, PARAM_ID_USERNAME, (int)ParameterType.String, "",
                                    "Enter the login Username");
            PluginHelper.AddParameter(ref _params, ref param);

            // Password
            param = PluginHelper.CreateParameter(PARAM_ID_PASSWORD, PARAM_ID_PASSWORD, (int)ParameterType.Password, "",
                                    "Enter the login Password");
            PluginHelper.AddParameter(ref _params, ref param);
        }

        #region IConnection Members

        /// <summary>
        /// Values are picked out by ID: unknown IDs are ignored, a missing one leaves an empty
        /// string, and a repeated one keeps its last value. Logger must already exist, so
        /// Initialise has to run before this. Any exception from creating or connecting the
        /// connector is logged and shown to the user, then becomes a false result that also clears
        /// the connected flag.
        /// </summary>
        public bool Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            var connectRes = false;

            // Assign config parameters
            var connectionUrl = "";
            string username = "";
            string password = "";
            foreach (var param in connection_parameters)
            {
                switch (param.ID)
                {
                    case PARAM_ID_SERVER_URL:
                        connectionUrl = param.Value;
                        break;

                    case PARAM_ID_USERNAME:
                        username = param.Value;
                        break;

                    case PARAM_ID_PASSWORD:
                        password = param.Value;
                        break;
                }
            }

            try
            {
                if (AlfrescoProxy == null)
                {
                    Logger.LogInfoNormal("Loaded Alfresco connector interface");

                    _alfrescoProxy = new Alfresco.CmisConnector();
                }

                AlfrescoProxy.Connect(connectionUrl, username, password);

                Logger.LogInfoNormal("Connected to Alfresco. Server={0}; Username={1}", connectionUrl, username);

                connectRes = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);

                Logger.LogUserErrorMessage("Unable to connect - " + ex.Message);

                connectRes = false;
            }

            _isConnected = connectRes;
            return connectRes;
        }

        /// <summary>
        /// A partial disconnect (false) leaves the connector and the connected flag untouched. Only
        /// a full one closes the session and drops the proxy.
        /// </summary>
        public void Disconnect(bool full_disconnect)
        {
            if (full_disconnect)
            {
                // Close any sessions
                if (AlfrescoProxy != null)
                {
                    Logger.LogInfoNormal("Terminating Alfresco connection");

                    AlfrescoProxy.Disconnect();
                }

                _isConnected = false;
                _alfrescoProxy = null;
            }
        }

        /// <summary>
        /// No connection parameter uses a custom dialog, so every request answers Plugin_FALSE.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            var status = (int)IPluginStatus.Plugin_FALSE;

            // Have no additional parameters with custom dialogs

            return status;
        }

        public bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            _pluginLogger = new PluginLogger(plugin_log);
            _pluginSettings = new PluginSettings(system_settings, _pluginLogger);

            _kfiHandler = new Kfi(this);
            _uploadHandler = new Upload(this);
            _outputHandler = new Output(this);
            _importHandler = new Import(this);

            return true;
        }

        /// <summary>
        /// The data location property returns the label "Document ID". Every other property ID
        /// returns the last saved document ID, which stays null until something assigns
        /// LastSavedDocumentID, and both branches report Plugin_OK.
        /// </summary>
        public int RecentDocumentProperty(int property_id, ref string value_out)
        {
            var status = (int)IPluginStatus.Plugin_FALSE;
            if (property_id == (int)IOutput.DynamicProperties.IOutput_DP_DATA_LOCATION)
            {
                value_out = "Document ID";
                status = (int)IPluginStatus.Plugin_OK;
            }
            else
            {
                value_out = LastSavedDocumentID;
                status = (int)IPluginStatus.Plugin_OK;
            }

            return status;
        }

        internal Alfresco.IConnector AlfrescoProxy { get { return _alfrescoProxy; } }

        public UserConfigurableParameter[] ConnectionParameters { get { return _params; } }

        public IImport ImportHandler { get { return _importHandler; } }

        public IKFI KFIHandler { get { return _kfiHandler; } }

        public IOutput OutputHandler { get { return _outputHandler; } }

        public IUpload UploadHandler { get { return _uploadHandler; } }

        #endregion

        #region Helper Properties
        internal bool IsConnected { get { return _isConnected; } }

        internal PluginSettings Settings { get { return _pluginSettings; } }

        internal PluginLogger Logger { get { return _pluginLogger; } }

        internal Helper PluginHelper { get { return _pluginHelper; } }

        /// <summary>
        /// The internal setter lets other classes in this assembly record the ID that
        /// RecentDocumentProperty later returns.
        /// </summary>
        internal string LastSavedDocumentID { get { return _lastSavedDocumentUuid; } set { _lastSavedDocumentUuid = value; } }

        #endregion
    }
}
