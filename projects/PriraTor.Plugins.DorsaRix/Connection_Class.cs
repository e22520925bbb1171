/*
 * Implements the plugin's connection: the constructor declares four user-configurable connection
 * parameters and creates the import, KFI, output and upload handlers, each given this instance.
 * Initialise must run before Connect or Disconnect, because it creates the logger and settings
 * those methods use. Connect reads the parameter values and reuses the current authenticated
 * session where it matches. Otherwise it disconnects and builds a new Session, which it hands to a
 * connector type loaded by reflection. The handlers can reach the live connector through
 * IXConnector, and RecentDocumentProperty reports the LastDocumentId value as text.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using PriraTor.Plugins.DorsaRix.Forms;
using DorsaRix.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.Interfaces;

namespace PriraTor.Plugins.DorsaRix
{
    public class Connection_Class : IConnection
	{
        #region Configuration parameter keys
        private const string PARAM_ID_HOST = "host";
        private const string AUTHENTICATION_TYPE = "AuthenticationType";
        private const string PARAM_ID_USERNAME = "username";
        private const string PARAM_ID_PASSWORD = "password";
        #endregion

        private const int WEBSERVICE_TIMEOUT = 10000;

        // Authentication type radio control values
        private const string CREDENTIALS_AUTHENTICATION_TYPE = "Credentials";
        private const string WINDOWS_AUTHENTICATION_TYPE = "Windows";
        /// <summary>
        /// Choices offered by the authentication radio parameter; CreateLookupParameter takes them
        /// by ref, so they live in a static field rather than a constant.
        /// </summary>
        private static string[] AUTHENTICATION_TYPES = new [] { CREDENTIALS_AUTHENTICATION_TYPE, WINDOWS_AUTHENTICATION_TYPE };

        /// <summary>
        /// Backing value for LastDocumentId; it starts at 0 and is read back as text by
        /// RecentDocumentProperty.
        /// </summary>
        int _lastDocumentId;

		Import_Class _importHandler;
		KFI_Class _kfiHandler;
		Output_Class _outputHandler;
		Upload_Class _uploadHanlder;
		
        UserConfigurableParameter[] _connectionParams;

        PriraTor.Interfaces.Helper _pluginHelper;

        /// <summary>
        /// Null until Connect succeeds and null again after a full Disconnect;
        /// IsConnectorInitialised tests exactly this.
        /// </summary>
        global::DorsaRix.Interfaces.IXConnection _ixConnector;

        ILogging _pluginLog;
        PluginSettings _pluginSettings;
        PluginLogger _pluginLogger;

        public Connection_Class()
        {
            _pluginHelper = new PriraTor.Interfaces.Helper();

            // Connection configuration parameters.
            var param = _pluginHelper.CreateParameter(
                PARAM_ID_HOST,
                "Host",
                ParameterType.String,
                "",
                string.Format("The {0} Server Url.", PluginName),
                true);

            // AddParameter takes the array by ref, so the first call starts from a null
            // _connectionParams; the order of these four calls is the order the parameters are
            // listed in.
            _pluginHelper.AddParameter(ref _connectionParams, ref param);

            // The radio defaults to Credentials, which is also what Connect assumes when this
            // parameter is absent or holds any other value.
            param = _pluginHelper.CreateLookupParameter(
                AUTHENTICATION_TYPE,
                "Authentication Type",
                ParameterType.LookupRadio,
                CREDENTIALS_AUTHENTICATION_TYPE,
                "The authentication type",
                ref AUTHENTICATION_TYPES,
                true);

            _pluginHelper.AddParameter(ref _connectionParams, ref param);

            param = _pluginHelper.CreateParameter(
                PARAM_ID_USERNAME,
                "Username",
                ParameterType.String,
                "",
                string.Format("The {0} server logon username.", PluginName),
                true);

            _pluginHelper.AddParameter(ref _connectionParams, ref param);

            param = _pluginHelper.CreateParameter(
                PARAM_ID_PASSWORD,
                "Password",
                ParameterType.Password,
                "",
                "The logon username's respective password.",
                true);

            _pluginHelper.AddParameter(ref _connectionParams, ref param);

            // Handlers are created only after the parameters exist, and each receives this
            // connection.
            _importHandler =	new Import_Class(this);
            _kfiHandler =		new KFI_Class(this);
            _outputHandler =	new Output_Class(this);
            _uploadHanlder =	new Upload_Class(this);
        }

        internal string PluginName => "MELDABEX Documents";

        public int LastDocumentId
        {
            get { return _lastDocumentId; }
            set { _lastDocumentId = value; }
        }

        internal global::DorsaRix.Interfaces.IXConnection IXConnector => _ixConnector;
        public bool IsConnectorInitialised => IXConnector != null;
        internal PriraTor.Interfaces.Helper PluginHelper => _pluginHelper;
        public PriraTor.Interfaces.UserConfigurableParameter[] ConnectionParameters => _connectionParams;
        public PriraTor.Interfaces.IImport ImportHandler => _importHandler;
        public PriraTor.Interfaces.IKFI KFIHandler => _kfiHandler;
        public PriraTor.Interfaces.IOutput OutputHandler => _outputHandler;
        public PluginLogger PluginLogger => _pluginLogger;
        internal PluginSettings PluginSettings => _pluginSettings;

        #region ILinkingService Members

        public int RecentDocumentProperty(int property_id, ref string value_out)
        {
            var ret = 0;

            // Property id 2 yields the fixed text "DocumentID"; every other id yields the last
            // document id as text, e.g. 42 gives "42". Both branches return 1.
            if (property_id == 2)
            {
                ret = 1;
                value_out = "DocumentID";
            }
            else
            {
                value_out = _lastDocumentId.ToString();
                ret = 1;
            }

            return ret;
        }

		#endregion

		#region IConnection Members

		public PriraTor.Interfaces.IUpload UploadHandler => _uploadHanlder;

        public bool Connect(ref PriraTor.Interfaces.UserConfigurableParameter[] connection_parameters)
        {
            try
            {
                // Get the configuration parameters.
                Uri baseUri = null;
		        // Defaults used when a parameter is missing: Credentials authentication and an
		        // empty username and password.
		        AuthenticationTypes authenticationType = AuthenticationTypes.Credentials;
                string username = "";
				string password = "";

		        // Parameters are matched by ID and unknown IDs are ignored; an invalid host makes
		        // Connect return false before any existing session is touched.
		        foreach (var param in connection_parameters)
		        {
                    switch (param.ID)
                    {
                        case PARAM_ID_HOST:
                            if (!Uri.TryCreate(param.Value, UriKind.Absolute, out baseUri))
                            {
                                PluginLogger.LogWarnNormal("Host is not a valid URI: " + param.Value);
                                PluginLogger.LogUserErrorMessage("Host is not a valid URI: " + param.Value);
                                return false;
                            }
                            break;

                        case AUTHENTICATION_TYPE:
                            switch (param.Value)
                            {
                                case CREDENTIALS_AUTHENTICATION_TYPE:
                                    authenticationType = AuthenticationTypes.Credentials;
                                    break;

                                case WINDOWS_AUTHENTICATION_TYPE:
                                    authenticationType = AuthenticationTypes.Windows;
                                    break;
                            }
							break;

						case PARAM_ID_USERNAME:
							// Username and password both pass through ReplaceSecurePlaceholders,
							// so the stored values may hold placeholders that the settings object
							// resolves.
							username = PluginSettings.ReplaceSecurePlaceholders(param.Value);
                            break;
                        
                        case PARAM_ID_PASSWORD:
                            password = PluginSettings.ReplaceSecurePlaceholders(param.Value);
                            break;
					}
				}

				// Validate connection parameters
				var credentials = new NetworkCredential(username, password);
				
				// Windows authentication never sets this flag, whatever the username holds.
				bool promptForCredentials = false;

				if (authenticationType == AuthenticationTypes.Credentials
					&& String.IsNullOrEmpty(username))
				{
					// Only allow the username to be blank if we are running interactively, so that the user can be logged in via a dialog.
					if (PluginSettings.IsServiceMode())
					{
						PluginLogger.LogInfoNormal("Username is required");
						PluginLogger.LogUserErrorMessage("Username is required");
						return false;
					}

					promptForCredentials = true;	// Prompt the user for username and/or password after we create the DorsaRix session.
				}

                if (IsConnectorInitialised && IXConnector.Session.IsAuthenticated)
                {
                    // Check if we can reuse the existing session
                    var existingSession = IXConnector.Session as Session;

                    if (string.Equals(existingSession.BaseServiceUrl.ToString(), baseUri.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Credentials: a prompting session is reused only when this call would
                        // also prompt, and a non-prompting one only when this call does not prompt
                        // and the username matches ignoring case. Windows: any existing Windows
                        // session is reused. Every other combination falls through to a new
                        // session.
                        switch (authenticationType)
                        {
                            case AuthenticationTypes.Credentials:
                                if (existingSession.AuthenticationType == AuthenticationTypes.Credentials)
                                {
                                    if (existingSession.PromptForCredentials)
                                    {
                                        if (promptForCredentials)
                                        {
                                            PluginLogger.LogInfoNormal("Reusing existing session");
                                            return true;
                                        }
                                    }
                                    else if (!promptForCredentials && string.Equals(existingSession.Credentials.UserName, credentials.UserName, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        PluginLogger.LogInfoNormal("Reusing existing connection");
                                        return true;
                                    }
                                }
                                break;

                            case AuthenticationTypes.Windows:
                                if (existingSession.AuthenticationType == AuthenticationTypes.Windows)
                                {
                                    PluginLogger.LogInfoNormal("Reusing existing session");
                                    return true;
                                }
                                break;
                        }
                    }
                }

                // Anything not reused is torn down first, so only one connector exists at a time;
                // Disconnect(true) does nothing when there is no connector.
                Disconnect(true);

                PluginLogger.LogInfoNormal(string.Format("Creating new session: ServiceBaseUrl='{0}', AuthenticationType={1}, Username={2}", baseUri, authenticationType, username));

                var session = new Session(PluginSettings, PluginLogger, baseUri, authenticationType, credentials, promptForCredentials, 20000);
                // IsConnectorInitialised becomes true only here; if loading the connector throws,
                // the catch below returns false and _ixConnector stays null after the Disconnect
                // above.
                _ixConnector = CreateClientInstance(session);

                return true;
            }
            catch (Exception ex)
            {
                PluginLogger.LogException(ex);
                PluginLogger.LogUserErrorMessage("Connect failed - " + ex.Message);
                return false;
			}
		}

		public void Disconnect(bool full_disconnect)
		{
            // A partial disconnect (false) leaves the connector and session open; only a full one
            // closes and drops them.
            if (full_disconnect && IsConnectorInitialised)
            {
                IXConnector.Disconnect();
                _ixConnector = null;
                PluginLogger.LogInfoNormal("Disconnected session.");
            }
        }

		#endregion

		public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
		{
		    return 0;
		}
        
        /// <summary>
        /// The connector implementation is loaded at run time from DorsaRix.Connectors.V80.dll
        /// beside this plugin's own assembly. The first type assignable to IXConnection is built
        /// with the session as its only constructor argument; if none matches, an exception is
        /// thrown and Connect reports failure.
        /// </summary>
        private static global::DorsaRix.Interfaces.IXConnection CreateClientInstance(global::DorsaRix.Interfaces.ISession session)
        {
            var assemblyToLoad = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DorsaRix.Connectors.V80.dll"));
            var interfaceType = typeof(global::DorsaRix.Interfaces.IXConnection);

            foreach (var type in assemblyToLoad.GetTypes())
            {
                if (interfaceType.IsAssignableFrom(type))
                {
                    // Activator passes the session to a constructor that takes it; a type with no
                    // such constructor throws, and Connect catches that and reports failure.
                    return (global::DorsaRix.Interfaces.IXConnection)Activator.CreateInstance(type, session);
                }
            }

            throw new Exception(string.Format("Could not find {0} implementation in assembly '{1}'", interfaceType.Name, assemblyToLoad));
        }

		#region IPlugin members

		/// <summary>
		/// Must be called before Connect, because it creates the logger and settings that Connect
		/// and Disconnect use. It always returns true.
		/// </summary>
		public bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
		{
			_pluginLog = plugin_log;
            _pluginLogger = new PluginLogger(plugin_log);
            _pluginSettings = new PluginSettings(system_settings, _pluginLogger);

			return true;
		}

		#endregion
	}
}
