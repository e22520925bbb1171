using System;
using System.Linq;
using System.Diagnostics;
using PriraTor.Interfaces;
using PriraTor.Plugins.Authority.Library;
using PriraTor.Plugins.Authority.Library.Remoting;
using PriraTor.PluginUtils.Common;

namespace AuthorityPlugin
{
    /// <summary>
    /// Class to wrap the establishing of a connection to an Authority instance using the specified connection method and SDK bitness.
    /// </summary>
    internal class Connection : IConnection
    {
        private KfiBrowse _kfiHandler; // reference to the KFI browse class that handles the interaction between Prirator and Authority for each field
        private ILogging _pluginLog;  // reference to plugin log file that was passed in to the plugin
        private Helper _pluginHelper; // helper class that makes it easier for our plugin to interact with PriraTor
        private UserConfigurableParameter[] _connectionParams; // array of configuration parameters that are visible on the system connection configuration page

        /// <summary>
        /// The types of connection that the plugin supports.
        /// </summary>
        public enum ConnectionType
        {
            ActiveX_605,
            DotNet_610
        }

        /// <summary>
        /// The bitness of the installed client SDK.
        /// </summary>
        public enum SdkBitness
        {
            /// <summary>
            /// Indicates that the 32-bit client SDK is loaded in process.
            /// </summary>
            Force32Bit,
            /// <summary>
            /// Indicates that the 64-bit client SDK is used through a remoting server process.
            /// </summary>
            Force64Bit,
        }

        /// <summary>
        /// List of connection types (selectable via the CONNECTION_TYPE parameter).
        /// </summary>
        private static string[] CONNECTION_TYPES = new string[]
        {
            "6.5 and above",
            "6.10 and above",
        };

        /// <summary>
        /// Lookup values for the SdkBitness parameter. Each must equal FORCE_32BIT or FORCE_64BIT,
        /// or SdkBitnessFromName throws on connect.
        /// </summary>
        private static string[] SDK_BITNESSES = new string[]
        {
            "32-bit",
            "64-bit",
        };

        /// <summary>
        /// The name of the connection type parameter.
        /// </summary>
        private const string PARAM_ID_CONNECTION_TYPE = "ConnectionType";
        /// <summary>
        /// The 6.5 ActiveX connection type.
        /// </summary>
        private const string ACTIVEX_CONNECTION_TYPE = "6.5 and above";
        /// <summary>
        /// The 6.10 .Net connection type.
        /// </summary>
        private const string DOTNET_CONNECTION_TYPE = "6.10 and above";

        /// <summary>
        /// Connect reuses the session only while a process with this name is running. Otherwise a
        /// new client is created.
        /// </summary>
        private const string AUTHORITY_PROCESS_NAME = "AuthDRIX";
        
        private const string SDK_BITNESS_PARAM_ID = "SdkBitness";
        private const string FORCE_32BIT = "32-bit";
        private const string FORCE_64BIT = "64-bit";

        /// <summary>
        /// Contains a reference to the plugin logger.
        /// </summary>
        public PluginLogger Logger { get; private set; }

        /// <summary>
        /// Contains a reference to the plugin settings.
        /// </summary>
        public PluginSettings Settings { get; private set; }

        /// <summary>
        /// Built in Initialise and null before it runs.
        /// </summary>
        UserConfigurableParameter[] IConnection.ConnectionParameters => _connectionParams;

        /// <summary>
        /// Not supported.
        /// </summary>
        IImport IConnection.ImportHandler => null;

        /// <summary>
        /// Gets a reference to the KFI class.
        /// </summary>
        IKFI IConnection.KFIHandler => _kfiHandler;

        /// <summary>
        /// Not supported.
        /// </summary>
        IOutput IConnection.OutputHandler => null;

        /// <summary>
        /// Not supported.
        /// </summary>
        IUpload IConnection.UploadHandler => null;


        /// <summary>
        /// Null until a Connect fully succeeds. It is cleared at the start of each reconnect, so a
        /// failed reconnect leaves Authority null.
        /// </summary>
        private ClientSession _currentSession;

        /// <summary>
        /// Stores details of the current connection session.
        /// </summary>
        private class ClientSession
        {
            public ClientSession(ConnectionType connection_type, SdkBitness sdk_bitness, IAuthorityClient authority_client)
            {
                this.ConnectionType = connection_type;
                this.SdkBitness = sdk_bitness;
                this.Client = authority_client;
            }

            public ConnectionType ConnectionType { get; }
            public SdkBitness SdkBitness { get; }
            public IAuthorityClient Client { get; }
        }

        /// <summary>
        /// Null when no session exists. KfiBrowse checks this and returns the Connect result.
        /// </summary>
        public IAuthorityClient Authority => _currentSession?.Client;

        /// <summary>
        /// The defaults for the two connection parameters are ActiveX (6.5) and 32-bit. Logger and
        /// Settings are created here, before any KFI call uses them.
        /// </summary>
        bool IConnection.Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            _pluginLog = plugin_log; // store plugin log reference

            Logger = new PluginLogger(plugin_log);
            Settings = new PluginSettings(system_settings, Logger);

            _kfiHandler = new KfiBrowse(this); // create a KFI handler and pass in this/self so any interactions the KFI need with us are possible

            _pluginHelper = new Helper();
            // The name of this parameter needs to remain in line with what the installation plugin uses!
            var connection_type = _pluginHelper.CreateLookupParameter(PARAM_ID_CONNECTION_TYPE, "Connection Type", ParameterType.Infobar, ACTIVEX_CONNECTION_TYPE, "The API type used to connect to the Authority system", ref CONNECTION_TYPES, true); 
            _pluginHelper.AddParameter(ref _connectionParams, ref connection_type);

            var sdk_bitness = _pluginHelper.CreateLookupParameter(SDK_BITNESS_PARAM_ID, "SDK Bitness", ParameterType.Infobar, FORCE_32BIT, "Select the bitness of the Ixlevan Client that is installed", ref SDK_BITNESSES, true);
            _pluginHelper.AddParameter(ref _connectionParams, ref sdk_bitness);

            return true;
        }

        bool IConnection.Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            try
            {
                // An unrecognised name throws in ConnectionTypeFromName. The catch below turns
                // this into a logged error and a false result.
                var connection_type_name = PriraTor.PluginUtils.Common.PluginHelper.GetParameterValue(connection_parameters, PARAM_ID_CONNECTION_TYPE);
                var connection_type = ConnectionTypeFromName(connection_type_name);

                string sdk_bitness_name = PriraTor.PluginUtils.Common.PluginHelper.GetParameterValue(connection_parameters, SDK_BITNESS_PARAM_ID);
                var sdk_bitness = SdkBitnessFromName(sdk_bitness_name);

                // If we already have a session for the desired connection type and a live process, then we don't need to do anything, just continue using the existing session.
                if (_currentSession != null && _currentSession.ConnectionType == connection_type && _currentSession.SdkBitness == sdk_bitness && Process.GetProcessesByName(AUTHORITY_PROCESS_NAME).FirstOrDefault() != null)
                {
                    Logger.LogInfoNormal("Using existing connection");
                    return true;
                }

                // If we had a different existing connection, then we need to clean up the old one.
                _currentSession = null;

                // Every connection type and bitness combination either assigns this or returns
                // false, so it is set by Initialise below.
                IAuthorityClient authority_client = null;

                if (sdk_bitness == SdkBitness.Force32Bit)
                {
                    switch (connection_type)
                    {
                    case ConnectionType.ActiveX_605:
                        Logger.LogInfoNormal("Loading ActiveX Authority Class (32-bit)");
                        authority_client = new AuthorityLegacyClient(_pluginLog);
                        break;
                    case ConnectionType.DotNet_610:
                        Logger.LogInfoNormal("Loading .Net Authority Class (32-bit)");
                        authority_client = new AuthorityDotNetClient(_pluginLog);
                        break;
                    }
                }
                else // 64-bit
                {
                    switch (connection_type)
                    {
                    case ConnectionType.ActiveX_605:
                        // The legacy ActiveX SDK is only available for 32-bit processes.
                        Logger.LogWarnNormal("Authority client does not support 64-bit");
                        Logger.LogUserErrorMessage("Authority client does not support 64-bit");
                        // Returns before any client is created, and _currentSession is already
                        // null.
                        return false;
                    case ConnectionType.DotNet_610:
                        Logger.LogInfoNormal("Initialising remoting client manager");
                        // The 64-bit client runs out of process, so a server process is started if
                        // needed and reached through a channel.
                        var remoting_client = new RemotingClient();

                        // Start the server process if it's not already running.
                        if (!remoting_client.ServerProcessIsRunning(Logger))
                        {
                            Logger.LogInfoNormal("Starting 64-bit server process");
                            remoting_client.StartServer(Logger);
                        }

                        Logger.LogInfoNormal("Initialising remote client proxy (64-bit)");

                        // Start the client channel
                        if (!remoting_client.OpenChannel(60, Logger))
                        {
                            // Caught below, logged, shown to the user and returned as false.
                            throw new Exception("Failed to open client channel");
                        }

                        var client_channel = remoting_client.ClientChannel;

                        authority_client = new AuthorityClientProxy(Logger, client_channel);
                        break;
                    }
                }

                // A false result is reported as the client not being installed. redirectBack is
                // not used.
                if (!authority_client.Initialise(out string redirectBack))
                {
                    Logger.LogWarnSevere("Authority client is not installed");
                    Logger.LogUserErrorMessage("Authority client is not installed.");
                    return false;
                }

                if (!authority_client.Connected)
                {
                    Logger.LogWarnSevere("Authority client is not connected");
                    Logger.LogUserErrorMessage("Authority client is not connected.");
                    return false;
                }

                // The session is stored only after both Initialise and Connected succeed, so
                // Authority never exposes a half-set-up client.
                _currentSession = new ClientSession(connection_type, sdk_bitness, authority_client);
                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Logger.LogUserErrorMessage(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Leaves _currentSession in place, so a later Connect with the same settings reuses it
        /// while the process runs.
        /// </summary>
        void IConnection.Disconnect(bool full_disconnect)
        {
        }

        /// <summary>
        /// Returning 0 means there is no custom connection parameter editing.
        /// </summary>
        int IConnection.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            return 0;
        }

        int IConnection.RecentDocumentProperty(int property_id, ref string value_out)
        {
            return 0;
        }

        /// <summary>
        /// Names must match the CONNECTION_TYPES strings offered in the lookup.
        /// </summary>
        private ConnectionType ConnectionTypeFromName(string connection_type_name)
        {
            switch (connection_type_name)
            {
            case ACTIVEX_CONNECTION_TYPE:
                return ConnectionType.ActiveX_605;
            case DOTNET_CONNECTION_TYPE:
                return ConnectionType.DotNet_610;
            default:
                throw new Exception($"Unknown connection type: {connection_type_name}");
            }
        }

        private SdkBitness SdkBitnessFromName(string input_value)
        {
            switch (input_value)
            {
            case FORCE_32BIT:
                return SdkBitness.Force32Bit;
            case FORCE_64BIT:
                return SdkBitness.Force64Bit;
            default:
                // Caught by Connect and reported as a failed connection.
                throw new ArgumentOutOfRangeException(nameof(input_value));
            }
        }
    }
}
