/*
 * Connects the plugin host to a document server and keeps one session open for the handlers. The
 * constructor declares the user-configurable connection parameters. Initialise wraps the host's
 * log and settings and builds the four handler objects, each holding this instance. Connect turns
 * the host's parameter values into a ConnectionInfo and reuses the live session when host, server
 * version, module flags and credentials still match; otherwise it disconnects, may prompt for a
 * logon, authenticates in one of three modes, sets up the records-management and
 * security-clearance components and optionally impersonates a user. _connectionInfo is cleared
 * before a logon attempt and set only when every step succeeds, so a cancelled prompt or a failed
 * logon or impersonation leaves IsConnected false.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.Plugins.LivelinkECM.Forms;

using global::LivelinkECM.Interfaces;
using global::LivelinkECM.Interfaces.Classes;
using System.Net;

namespace PriraTor.Plugins.LivelinkECM
{
  /// <summary>
  /// Implements IConnection; one instance owns the proxy, the parameter definitions and the
  /// handlers it exposes to the host.
  /// </summary>
  public class Connection : IConnection
  {
    #region Member Variables

    /// <summary>
    /// Both stay null until Initialise runs, and Logger and Settings return them as they are, so
    /// Initialise must come before any method that logs or reads settings.
    /// </summary>
    PluginLogger _pluginLogger;
    PluginSettings _pluginSettings;

    /// <summary>
    /// Created in the constructor with this instance; Connect initialises it while it is not yet
    /// initialised, then logs on, disconnects and impersonates through its Connector.
    /// </summary>
    private LivelinkProxy _livelinkProxy = null;

    // Plugin Components
    private Import _importHandler = null;
    /// <summary>
    /// Like _importHandler, these remain null until Initialise, so the handler properties return
    /// null before it runs.
    /// </summary>
    private KfiBrowse _kfiHandler = null;
    private Upload _uploadHandler = null;
    private Output _outputHandler = null;

    // Pluging connection parameters
    private Helper _pluginHelper = null;
    /// <summary>
    /// Starts as an empty array and grows to the nine entries appended in the constructor;
    /// ConnectionParameters returns this same array.
    /// </summary>
    private UserConfigurableParameter[] _connectionParams = null;
    /// <summary>
    /// Settings of the live session, compared by Connect to decide whether to reuse it; a null
    /// value makes IsConnected false.
    /// </summary>
    private ConnectionInfo _connectionInfo = null;

    /// <summary>
    /// Text form of the node ID from the last successful import, empty until then;
    /// RecentDocumentProperty returns it for any property id other than 2.
    /// </summary>
    private string _previousDocumentReference = "";

    #endregion

    /// <summary>
    /// Connect matches these against UserConfigurableParameter.ID, so changing a value here changes
    /// which stored parameter values are recognised.
    /// </summary>
    public const string CONNECTION_PARAM_HOST = "Host";
    public const string CONNECTION_PARAM_USERNAME = "Username";
    public const string CONNECTION_PARAM_PASSWORD = "Password";
    public const string CONNECTION_PARAM_IMPERSONATE_USER = "ImpersonateUser";
    public const string CONNECTION_PARAM_AUTHENTICATION_MODE = "AuthenticationMode";
    public const string CONNECTION_PARAM_OTDS_SERVICE_URL = "OTDSServiceUrl";
    public const string CONNECTION_PARAM_SERVER_VERSION = "ServerVersion";
    public const string CONNECTION_PARAM_RECORDS_MANAGEMENT = "RecordsManagement";
    public const string CONNECTION_PARAM_SECURITY_CLEARANCE = "SecurityClearance";

    public Connection()
    {
      // The proxy exists from construction but is only initialised inside Connect, once parameter
      // values are known.
      _livelinkProxy = new LivelinkProxy(this);

      _pluginHelper = new Helper();
      _connectionInfo = new ConnectionInfo();
      _connectionParams = new UserConfigurableParameter[0];
      // AddParameter receives the array by ref and may replace it; the order of these calls sets
      // the order of the entries.
      UserConfigurableParameter param = _pluginHelper.CreateParameter(CONNECTION_PARAM_HOST, CONNECTION_PARAM_HOST, ParameterType.Text_Box, "", "Specify the IP address or name of the server.", true);
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_USERNAME, "User Name", ParameterType.Text_Box, "", "Specify the logon name to be used for connecting to the server, or leave blank to prompt for logon credentials.", true);
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_PASSWORD, CONNECTION_PARAM_PASSWORD, ParameterType.Password, "", "Specify the logon password to be used for connecting to the server.", true);
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_IMPERSONATE_USER, "Impersonate User", ParameterType.Text_Box, "", "Impersonate another user. Only supported for server version 10.0 and higher", true);
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_AUTHENTICATION_MODE, "Authentication Mode", ParameterType.List_of_Values, "Credentials", "Select the mode to use when authenticating with the server.", true);
      // Connect lower-cases the chosen text before matching, and any text it does not recognise
      // falls back to credential logon.
      param.LookupValues = new string[] { "Credentials", "Windows Authentication", "AlraVia Directory Services" };
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_OTDS_SERVICE_URL, "OTDS Service Url", ParameterType.Text_Box, "", "Enter the AlraVia Directory Services host and port (i.e. http://localhost:8080/) or service url (i.e. http://localhost:8080/otdsws/services/Authentication).", true);
      _pluginHelper.AddParameter(ref _connectionParams, ref param);

      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_SERVER_VERSION, "Server Version", ParameterType.List_of_Values, "V10.0", "Select the version of the server.", true);
      // These strings must match ServerVersionFromName exactly; both 9.7 entries map to the same
      // ServerVersions value.
      param.LookupValues = new string[] { "V9.7.0", "V9.7.1", "V10.0", "V10.5" };
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_RECORDS_MANAGEMENT, "Records Management", ParameterType.List_of_Values, "V10.0", "To enable Records Management module support select the version that is installed on the sever.", true);
      // Connect checks for Disabled before conversion; every other entry must be known to
      // RecordsManagementVersionFromName, which throws otherwise.
      param.LookupValues = new string[] { "Disabled", "V4.1.0", "V10.0", "V10.5" };
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
      param = _pluginHelper.CreateParameter(CONNECTION_PARAM_SECURITY_CLEARANCE, "Security Clearance", ParameterType.List_of_Values, "V10.0", "To enable Security Clearance module support select the version that is installed on the sever.", true);
      // Same rule as the records-management list, converted by SecurityClearanceVersionFromName.
      param.LookupValues = new string[] { "Disabled", "V4.1.0", "V10.0", "V10.5" };
      _pluginHelper.AddParameter(ref _connectionParams, ref param);
    }

    #region Public Interface

    public IKFI KFIHandler
    {
      // The as-cast yields null when Initialise has not yet created the handler.
      get { return _kfiHandler as IKFI; }
    }

    public IOutput OutputHandler
    {
      get { return _outputHandler as IOutput; }
    }

    public IUpload UploadHandler
    {
      get { return _uploadHandler as IUpload; }
    }

    public IImport ImportHandler
    {
      get { return _importHandler as IImport; }
    }

    #endregion

    #region Internal Classes and Methods

    /// <summary>
    /// Written by Import after a successful fetch and read by RecentDocumentProperty.
    /// </summary>
    internal string PreviousDocumentReference
    {
      get { return _previousDocumentReference; }
      set { _previousDocumentReference = value; }
    }

    internal LivelinkProxy LLProxy
    {
      get { return _livelinkProxy; }
      set { _livelinkProxy = value; }
    }

    internal ConnectionInfo ConnectionInfo
    {
      get { return _connectionInfo; }
    }

    public UserConfigurableParameter[] ConnectionParameters
    {
      get { return _connectionParams; }
    }

    public Helper PluginHelper
    {
      get { return _pluginHelper; }
    }

    internal PluginLogger Logger
    {
      get { return _pluginLogger; }
    }

    internal PluginSettings Settings
    {
      get { return _pluginSettings; }
    }
    #endregion

    #region Plugin Methods
    public bool IsConnected
    {
      get
      {
        // Short-circuit order matters: a cleared ConnectionInfo or an uninitialised proxy reads as
        // disconnected without querying the connector.
        return this._connectionInfo != null && this.LLProxy.Initialised && this.LLProxy.Connector.IsConnected();
      }
    }

    /// <summary>
    /// Calling it again replaces the logger, settings and all four handlers. It always returns
    /// true.
    /// </summary>
    public bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
    {
      _pluginLogger = new PluginLogger(plugin_log);
      _pluginSettings = new PluginSettings(system_settings, _pluginLogger);

      _importHandler = new Import(this);
      _outputHandler = new Output(this);
      _kfiHandler = new KfiBrowse(this);
      _uploadHandler = new Upload(this);
     
      this.Logger.LogInfoNormal("Plugin initialised");

      return true;
    }

    /// <summary>
    /// Both V9.7.0 and V9.7.1 become V9_7. Any other text, including null or empty, throws, and
    /// Connect's catch block turns that into a user error and a false result.
    /// </summary>
    private ServerVersions ServerVersionFromName(string input_value)
    {
      switch (input_value)
      {
        case "V9.7.0":
        case "V9.7.1":
          return ServerVersions.V9_7;
        case "V10.0":
          return ServerVersions.V10_0;
        case "V10.5":
          return ServerVersions.V10_5;
        default:
          throw new Exception(string.Format("Unknown version: {0}", input_value));
      }
    }

    /// <summary>
    /// Disabled is not accepted here, so Connect must filter it out before calling.
    /// </summary>
    private RecordsManagmentVersions RecordsManagementVersionFromName(string input_value)
    {
      switch (input_value)
      {
        case "V4.1.0":
          return RecordsManagmentVersions.V4_1;
        case "V10.0":
          return RecordsManagmentVersions.V10_0;
        case "V10.5":
          return RecordsManagmentVersions.V10_5;
        default:
          throw new Exception(string.Format("Unknown version: {0}", input_value));
      }
    }

    /// <summary>
    /// Same mapping as RecordsManagementVersionFromName, for the security-clearance module.
    /// </summary>
    private SecurityClearanceVersions SecurityClearanceVersionFromName(string input_value)
    {
      switch (input_value)
      {
        case "V4.1.0":
          return SecurityClearanceVersions.V4_1;
        case "V10.0":
          return SecurityClearanceVersions.V10_0;
        case "V10.5":
          return SecurityClearanceVersions.V10_5;
        default:
          throw new Exception(string.Format("Unknown version: {0}", input_value));
      }
    }

    /// <summary>
    /// Returns true when a session is usable afterwards, reused or newly opened; returns false on a
    /// cancelled prompt, a failed logon, a failed impersonation or any exception, each reported to
    /// both the log and the user.
    /// </summary>
    public bool Connect(ref UserConfigurableParameter[] connection_params)
    {
      try
      {
        // Always attempt to add TLS 1.1 and 1.2 as they may not be supported the application's config file.
        if ((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls11) != SecurityProtocolType.Tls11)
        {
          this.Logger.LogInfoNormal("Adding TLS 1.1 to allowed security protocols");
          // The flag is OR-ed into the process-wide ServicePointManager setting, so protocols
          // already enabled stay enabled and every later connection in the process is affected.
          ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11;
        }

        if ((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) != SecurityProtocolType.Tls12)
        {
          this.Logger.LogInfoNormal("Adding TLS 1.2 to allowed security protocols");
          ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }

        // Setup the connection from the config values
        ConnectionInfo connectionInfo = new ConnectionInfo();

        // Parameters are applied in array order and unknown IDs are ignored; a missing parameter
        // leaves that ConnectionInfo field at its initial value.
        foreach (UserConfigurableParameter p in connection_params)
        {
          string paramID = p.ID;

          switch (paramID)
          {
            case CONNECTION_PARAM_SERVER_VERSION:
              connectionInfo.ServerVersion = this.ServerVersionFromName(p.Value);
              break;

            case CONNECTION_PARAM_HOST:
              connectionInfo.Host = p.Value;
              break;

            case CONNECTION_PARAM_USERNAME:
              // Placeholders in the value are expanded through Settings; the password call differs
              // from the user-name and impersonation calls only in passing true as its last
              // argument.
              connectionInfo.Username = this.Settings.ReplacePlaceholders(p.Value.NonNull(), true, true, false);
              break;

            case CONNECTION_PARAM_PASSWORD:
              connectionInfo.Password = this.Settings.ReplacePlaceholders(p.Value.NonNull(), true, true, true);
              break;

            case CONNECTION_PARAM_IMPERSONATE_USER:
              connectionInfo.ImpersonateUser = this.Settings.ReplacePlaceholders(p.Value.NonNull(), true, true, false);
              break;

            case CONNECTION_PARAM_AUTHENTICATION_MODE:
              // paramID is reused to hold the lower-cased mode, so matching ignores case: "Windows
              // Authentication" becomes "windows authentication" and selects
              // AuthenticationTypes.Windows.
              paramID = p.Value.NonNull().ToLowerInvariant();

              switch (paramID)
              {
                case "alravia directory services":
                  connectionInfo.AuthenticationType = AuthenticationTypes.OTDS;
                  break;

                case "windows authentication":
                  connectionInfo.AuthenticationType = AuthenticationTypes.Windows;
                  break;
                
                case "credentials":
                // Unlisted text, including an empty value, selects credential logon.
                default:
                  connectionInfo.AuthenticationType = AuthenticationTypes.Credentials;
                  break;
              }

              break;

            case CONNECTION_PARAM_OTDS_SERVICE_URL:
              connectionInfo.OTDSServiceUrl = p.Value;
              break;            

            case CONNECTION_PARAM_RECORDS_MANAGEMENT:
              // The comparison is exact and case-sensitive, so only the literal Disabled turns the
              // module off; any other value, empty or null included, must be a known version or
              // the conversion throws.
              if (p.Value != "Disabled")
              {
                connectionInfo.UseRecordsManagement = true;
                connectionInfo.RecordsManagementVersion = this.RecordsManagementVersionFromName(p.Value);
              }

              break;

            case CONNECTION_PARAM_SECURITY_CLEARANCE:
              if (p.Value != "Disabled")
              {
                connectionInfo.UseSecurityClearance = true;
                connectionInfo.SecurityClearanceVersion = this.SecurityClearanceVersionFromName(p.Value);
              }

              break;
          }
        }

        // Setup the Content Server SOAP connection interface
        if (!LLProxy.Initialised)
        {
          // Initialise is called only while the proxy reports it is uninitialised, so later calls
          // go straight to the reuse check.
          Logger.LogInfoDetail("Initialising Content Server connector");
          this._livelinkProxy.Initialise(connectionInfo);
        }

        // reuse existing connection if possible
        if (this.IsConnected)
        {
          // Reuse first needs the same server version, host (ignoring case) and module flags; any
          // difference falls through to the full disconnect below.
          if (connectionInfo.ServerVersion == this.ConnectionInfo.ServerVersion 
              && string.Equals(connectionInfo.Host, this.ConnectionInfo.Host, StringComparison.CurrentCultureIgnoreCase) 
              && connectionInfo.UseRecordsManagement == this.ConnectionInfo.UseRecordsManagement 
              && connectionInfo.UseSecurityClearance == this.ConnectionInfo.UseSecurityClearance)
          {
            // A blank configured username after an earlier prompted login reuses the session
            // without asking again when the impersonated user matches, since the configured values
            // cannot be compared against the typed credentials.
            if (string.IsNullOrEmpty(connectionInfo.Username) && this.ConnectionInfo.PromptedForLogin
                && string.Equals(connectionInfo.ImpersonateUser, this.ConnectionInfo.ImpersonateUser, StringComparison.CurrentCultureIgnoreCase))
            {
              this.Logger.LogInfoNormal("Using existing connection with server " + this.ConnectionInfo.Host + " (prompted credentials)");
              return true;
            }

            // User name and impersonated user are compared ignoring case, the password exactly;
            // for example stored "Admin" and configured "admin" with the same password and
            // impersonation value reuse the session.
            if (string.Equals(connectionInfo.Username, this.ConnectionInfo.Username, StringComparison.CurrentCultureIgnoreCase) 
                && connectionInfo.Password == this.ConnectionInfo.Password 
                && string.Equals(connectionInfo.ImpersonateUser, this.ConnectionInfo.ImpersonateUser, StringComparison.CurrentCultureIgnoreCase))
            {
              this.Logger.LogInfoNormal("Using existing connection with server " + this.ConnectionInfo.Host);
              return true;
            }
          }

          // Reached when a setting or credential differs, so the old session is closed before a
          // new logon.
          this.Disconnect(true);
        }

        // Cleared before any logon so that a cancelled prompt or a failed logon or impersonation
        // leaves IsConnected false.
        this._connectionInfo = null;

        // Windows authentication needs no user name; every other mode with a blank user name shows
        // the logon dialog, and the values typed there replace both user name and password.
        if (connectionInfo.AuthenticationType != AuthenticationTypes.Windows && string.IsNullOrEmpty(connectionInfo.Username))
        {
          using (LogonPrompt_Form lpf = new LogonPrompt_Form(this.Settings, this.Logger))
          {
            string username = "";
            string password = "";

            if (lpf.ShowDialog("Logon Prompt", ref username, ref password, SettingStores.PluginJob) == DialogResult.OK)
            {
              connectionInfo.Username = username;
              connectionInfo.Password = password;

              // Lets a later Connect with a blank configured user name reuse this session without
              // prompting again.
              connectionInfo.PromptedForLogin = true;
            }
            else
            {
              this.Logger.LogInfoNormal("User cancelled login prompt");
              this.Logger.LogUserErrorMessage("User cancelled");
              return false;
            }
          }
        }

        // Each mode uses a different connector call: ConnectOtds also passes the configured
        // service URL, ConnectSso passes only the host, and Connect passes user name and password;
        // a failure returns false with the connector's error text.
        switch (connectionInfo.AuthenticationType)
        {
          case AuthenticationTypes.OTDS:
            this.Logger.LogInfoNormal("Connecting to server " + connectionInfo.Host + " using AlraVia Directory Services");

            if (!this.LLProxy.Connector.ConnectOtds(connectionInfo.Host, connectionInfo.Username, connectionInfo.Password, connectionInfo.OTDSServiceUrl))
            {
              string message = "Unable to connect to Content Server using SSO - " + this.LLProxy.Connector.GetErrorMessage();
              this.Logger.LogUserErrorMessage(message);
              this.Logger.LogWarnNormal(message);
              return false;
            }

            break;

          case AuthenticationTypes.Windows:
            this.Logger.LogInfoNormal("Connecting to server " + connectionInfo.Host + " using Windows Authentication");

            if (!this.LLProxy.Connector.ConnectSso(connectionInfo.Host))
            {
              string message = "Unable to connect to Content Server using SSO - " + this.LLProxy.Connector.GetErrorMessage();
              this.Logger.LogUserErrorMessage(message);
              this.Logger.LogWarnNormal(message);
              return false;
            }

            break;

          case AuthenticationTypes.Credentials:
          default:
            this.Logger.LogInfoNormal("Connecting to server " + connectionInfo.Host + " with credentials, Username=" + connectionInfo.Username);

            if (!this.LLProxy.Connector.Connect(connectionInfo.Host, connectionInfo.Username, connectionInfo.Password))
            {
              string message = "Unable to connect to Content Server - " + this.LLProxy.Connector.GetErrorMessage();
              this.Logger.LogUserErrorMessage(message);
              this.Logger.LogWarnNormal(message);
              return false;
            }

            break;
        }

        // Setup the Content Server SOAP connection/interface
        this.LLProxy.RecordsManagement.Initialise(new ConnectorLogger(this._pluginLogger), this.LLProxy.Connector.GetSessionInfo(), connectionInfo.AuthenticationType == AuthenticationTypes.Windows);
        // Both module components get the session from the connector after logon, with a flag that
        // is true only for Windows authentication; they are set up whether or not the module was
        // enabled.
        this.LLProxy.SecurityClearance.Initialise(new ConnectorLogger(this._pluginLogger), this.LLProxy.Connector.GetSessionInfo(), connectionInfo.AuthenticationType == AuthenticationTypes.Windows);

        // Impersonation runs after logon; if it fails, Connect returns false with _connectionInfo
        // still null, so IsConnected is false.
        if (!string.IsNullOrEmpty(connectionInfo.ImpersonateUser))
        {
          this.Logger.LogInfoNormal("Impersonating user " + connectionInfo.ImpersonateUser);

          if (!this.LLProxy.Connector.ImpersonateUser(connectionInfo.ImpersonateUser))
          {
            string message = "Unable to impersonate user - " + this.LLProxy.Connector.GetErrorMessage();
            this.Logger.LogUserErrorMessage(message);
            this.Logger.LogWarnNormal(message);
            return false;
          }
        }

        // Stored only now, so later reuse checks compare against a session whose every step
        // succeeded.
        this._connectionInfo = connectionInfo;

        return true;
      }
      catch (Exception ex)
      {
        // Exceptions, such as an unknown version string from the converters, are logged as severe
        // and shown to the user; _connectionInfo keeps whatever value it had when the exception
        // occurred.
        this.Logger.LogWarnSevere(ex.Message);
        this.Logger.LogUserErrorMessage(ex.Message);
        return false;
      }
    }

    public void Disconnect(bool full_disconnect)
    {
      // Does nothing when full_disconnect is false or the proxy is not initialised, so the session
      // stays open.
      if (full_disconnect && this.LLProxy.Initialised) 
      {
        // Clearing the info first makes IsConnected false regardless of what the connector does
        // next.
        this._connectionInfo = null;

        this.Logger.LogInfoNormal("Closing connection");

        this.LLProxy.Connector.Disconnect();
      }
    }

    public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] LLConnection_parameters, ref string value_out)
    {
      // Always returns 0 and leaves value_out unchanged.
      return 0;
    }

    /// <summary>
    /// Property id 2 yields the label "Document ID"; any other id yields the last imported document
    /// ID, empty until an import succeeds. Both paths return 1.
    /// </summary>
    public int RecentDocumentProperty(int property_id, ref string value_out)
    {
      int returnVal = 0;

      if (property_id == 2)
      {
        value_out = "Document ID";
        returnVal = 1;
      }
      else
      {
        value_out = PreviousDocumentReference;
        returnVal = 1;
      }

      return returnVal;
    }

    #endregion  
  }
}
