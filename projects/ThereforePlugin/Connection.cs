/*
 * Plugin connection object that owns the Therefore server session and creates the import, output,
 * KFI browse and upload handlers. Initialise must run first: it sets the static logger and
 * settings that Connect, the handlers and other classes reach through Connection.Logger,
 * Connection.Settings and Connection.Server. These statics and the single Server object are shared
 * by every Connection instance in the process. Connect reuses a live session when the credentials
 * match, and Import records the last downloaded document id here for RecentDocumentProperty.
 */
using System;
using PriraTor.Interfaces;
using ThereforePlugin.Therefore;
using PriraTor.PluginUtils.Common;

namespace ThereforePlugin
{
    public class Connection : IConnection
    {
        private const string USERNAME_PARAM_ID = "Username";
        private const string PASSWORD_PARAM_ID = "Password";

        /// <summary>
        /// Return codes for RecentDocumentProperty: OK when a value was written, OK_NO_ACTION for
        /// property ids it does not answer.
        /// </summary>
        private const int OK = 1;
        private const int OK_NO_ACTION = 0;

        private static PluginLogger _logger;
        private static PluginSettings _settings;
        /// <summary>
        /// Created by the first Connect that finds the client installed, and kept for later calls,
        /// even after Disconnect.
        /// </summary>
        private static Server _thereforeServer;

        private readonly UserConfigurableParameter[] _connectionParams;
        private Import    _importHandler;
        private Output    _outputHandler;
        private KfiBrowse _kfiHandler;
        private Upload    _uploadHandler;
        private int       _lastDocumentId; 

        /// <summary>
        /// Builds the two optional credential parameters; their help text tells users to leave both
        /// blank to use the current login.
        /// </summary>
        public Connection()
        {
            Helper h = new Helper();
            ArrayUtil.Append(ref _connectionParams, h.CreateParameter(USERNAME_PARAM_ID, USERNAME_PARAM_ID, ParameterType.FreeText, "", "Enter the name of the user to connect, or leave blank to use the current login", false));
            ArrayUtil.Append(ref _connectionParams, h.CreateParameter(PASSWORD_PARAM_ID, PASSWORD_PARAM_ID, ParameterType.Password, "", "Enter the user password, or leave username and password blank to use the current login", false));
        }

        /// <summary>
        /// connect
        /// </summary>
        public bool Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            // Each step is gated on result, so a missing client stops before a Server is created
            // or contacted.
            bool result = true;

            try
            {
                string username = PluginHelper.GetParameterValue(connection_parameters, USERNAME_PARAM_ID);
                string password = PluginHelper.GetParameterValue(connection_parameters, PASSWORD_PARAM_ID);

                if (!Server.IsClientInstalled())
                {
                    Logger.LogWarnNormal("Unable to connect. Please ensure Therefore client is installed and API (TheAPI.dll) is registered");
                    Logger.LogUserErrorMessage("Unable to connect. Please ensure Therefore client is installed and API (TheAPI.dll) is registered");
                    result = false;
                }

                if (result)
                {
                    // The Server object is created only once and then reused across connects.
                    if (Server == null)
                    {
                        Logger.LogInfoNormal("Initialising Therefore");
                        _thereforeServer = new Server();
                    }
                }

                if (result)
                {
                    // Username compares case-insensitively but password exactly, so a password
                    // differing only in case forces a fresh Server.Connect.
                    if (Server.IsConnected && 
                        string.Equals(username, Server.Username, StringComparison.CurrentCultureIgnoreCase) &&
                        string.Equals(password, Server.Password))
                    {
                        Logger.LogInfoNormal("Reusing existing connection");
                    }
                    else
                    {
                        Server.Connect(username, password);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including one from Server.Connect, is logged, shown to the user and
                // reported as false rather than thrown.
                Logger.LogException(ex);
                Logger.LogUserErrorMessage("Connect failed - {0}", ex.Message);
                result = false;
            }

            return result;
        }

        public UserConfigurableParameter[] ConnectionParameters => _connectionParams;

        /// <summary>
        /// disconnect
        /// </summary>
        public void Disconnect(bool full_disconnect)
        {
            // Only a full disconnect ends the server session; a partial one leaves it open for the
            // next Connect to reuse.
            if (full_disconnect && Server != null)
            {
                Server.Disconnect();
            }
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            // Always returns 0, editing no parameter.
            return 0;
        }

        public IImport ImportHandler => _importHandler;

        /// <summary>
        /// initialise
        /// </summary>
        public bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            // Must precede Connect and any handler use, since Logger and Settings are null until
            // this runs; a repeated call replaces the shared logger and settings and creates fresh
            // handlers.
            _logger = new PluginLogger(plugin_log);
            _settings = new PluginSettings(system_settings, _logger);
            
            _importHandler = new Import(this);
            _outputHandler = new Output(this);
            _kfiHandler = new KfiBrowse(this);
            _uploadHandler = new Upload(this);

            return true;
        }

        public IKFI KFIHandler => _kfiHandler;

        public IOutput OutputHandler => _outputHandler;

        public int RecentDocumentProperty(int property_id, ref string value_out)
        {
            // Id, UniqueKey, Numpages and PageID all answer with the last document id and
            // Description with a fixed label; the id is 0 until an import succeeds and is reset to
            // 0 when each import starts.
            switch ((RecentDocProperty) property_id)
            {
                case RecentDocProperty.Id          :
                    value_out = _lastDocumentId.ToString();
                    return OK;
                case RecentDocProperty.UniqueKey   :
                    value_out = _lastDocumentId.ToString();
                    return OK;
                case RecentDocProperty.Description :
                    value_out = "Document ID";
                    return OK;
                case RecentDocProperty.Numpages    :
                    value_out = _lastDocumentId.ToString();
                    return OK;
                case RecentDocProperty.PageID      :
                    value_out = _lastDocumentId.ToString();
                    return OK;
                default :
                    return OK_NO_ACTION;
            }
        }

        public IUpload UploadHandler => _uploadHandler;

        internal int LastDocumentId
        {
            get { return _lastDocumentId; }
            set { _lastDocumentId = value; }
        }

        /// <summary>
        /// False until a Connect has created a Server.
        /// </summary>
        internal bool IsConnected => _thereforeServer != null && _thereforeServer.IsConnected;

        internal static PluginLogger Logger => _logger;

        internal static PluginSettings Settings => _settings;

        internal static Server Server => _thereforeServer;
    }
}
