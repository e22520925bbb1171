/*
 * Exposes Financial Edge NXT to the host: it registers browse and upload actions and defines the
 * OAuth connection settings. It runs the interactive sign-in when the token setting's browse
 * button is pressed, and builds typed API clients on demand. Load creates the session dictionary,
 * so CreateClientApi needs Load to have run first. CreateClientApi finds or creates one
 * SessionData per SessionKey under a lock. It then picks an authorisation provider from the grant
 * type and a token store from the run mode, and wraps them in a Session handed to the client's
 * constructor.
 */
using System;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using System.Collections.Generic;
using PriraTor.Connectors.FinancialEdgeNxt.Client.Actions;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client
{
  public class Connector : IConnector
  {
    public string Id { get; } = "FinancialEdgeNxt";
    public string DisplayName { get; } = "Financial Edge NXT";
    public string Description { get; } = "Financial Edge NXT connector";
    public string DocumentationPath { get; } = "";

    private const string CLIENT_ID = "ClientId";
    private const string CLIENT_SECRET = "ClientSecret";
    private const string REDIRECT_URI = "RedirectUri";
    private const string AUTHORISATION_TYPE = "AuthorisationType";
    private const string AUTHORISATION_FORM_POSITION = "AuthorisationFormPosition";
    private const string AUTHORISATION_TOKEN = "AuthorisationToken";

    private const string IMPLICIT = "Implicit";
    private const string AUTHORIZATION_CODE = "Authorization Code";
    /// <summary>
    /// Choices for the Authorisation Type list; each must equal a case label in
    /// AuthorisationProviderFactory exactly, including the space in "Authorization Code", or that
    /// method throws.
    /// </summary>
    readonly string[] AUTHORISATION_TYPES = new string[] { AUTHORIZATION_CODE, IMPLICIT };

    private const string SKYAPI_APPLICATIONS_URL = "https://developerapp.sky.eltelix.com/applications";
    /// <summary>
    /// Maps client and grant type to shared SessionData so API clients built for an equal key reuse
    /// one cache; created in Load and guarded by a lock in CreateClientApi.
    /// </summary>
    private Dictionary<SessionKey, SessionData> _sessions;

    public void RegisterActions(IBasicContext context, IConnectorActions actions)
    {
      // Each registration supplies a factory that builds a new action bound to this connector:
      // nine actions under IKfiBrowse and two under IUploadDocument.
      actions.RegsiterType<IKfiBrowse, KfiBrowseAccounts>(() => new KfiBrowseAccounts(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseInvoices>(() => new KfiBrowseInvoices(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseAddresses>(() => new KfiBrowseAddresses(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseInvoiceCustomFields>(() => new KfiBrowseInvoiceCustomFields(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseInvoiceCustomFieldValues>(() => new KfiBrowseInvoiceCustomFieldValues(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseProjects>(() => new KfiBrowseProjects(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseTransactionCodes>(() => new KfiBrowseTransactionCodes(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseTransactionCodeValues>(() => new KfiBrowseTransactionCodeValues(this));
      actions.RegsiterType<IKfiBrowse, KfiBrowseVendors>(() => new KfiBrowseVendors(this));
      actions.RegsiterType<IUploadDocument, PurchaseInvoiceUpload>(() => new PurchaseInvoiceUpload(this));
      actions.RegsiterType<IUploadDocument, PurchaseInvoiceAttachmentUpload>(() => new PurchaseInvoiceAttachmentUpload(this));
    }

    public bool SettingDefinitions(IContext context, ISettings connection_settings)
    {
      connection_settings.AddTextSetting(CLIENT_ID, "Client ID", $"ID for the application registered at {SKYAPI_APPLICATIONS_URL}");
      connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", $"Secret for the application registered at {SKYAPI_APPLICATIONS_URL}");
      connection_settings.AddTextSetting(REDIRECT_URI, "Redirect URI", $"Redirect URI (localhost only) for the application registered at ID of the application registered at {SKYAPI_APPLICATIONS_URL}");
      // Defaults to Implicit, which AuthorisationProviderFactory rejects in routing or service
      // mode, so background use needs Authorization Code chosen here before signing in.
      connection_settings.AddListSetting(AUTHORISATION_TYPE, "Authorisation Type", "The OAuth authorisation type to use, default is Implicit. Only use Authorization Code for background tasks (such as Routing) where UI interaction is not possible"
                                          , ConnectorEditModes.ViewOnly, IMPLICIT, AUTHORISATION_TYPES, "");
      // Holds the serialized token written by OnBrowseSetting; while it is empty,
      // TokenStoreFactory throws when running as a service.
      connection_settings.AddBrowseSetting(AUTHORISATION_TOKEN, "OAuth Sign-In", "Sign-in and store authorisation token. User will be prompted to login again once authorisation expires (except for when running PriraTor Server).",
                                            ConnectorBrowseButtons.Edit, ConnectorEditModes.ReadOnly, "", "");
      connection_settings.AddTextSetting(AUTHORISATION_FORM_POSITION, "Authorisation Form Position", "Stores the Authorisation Form size and position");
      // Hidden because it only stores login window geometry passed along to OAuthUtil and Session,
      // not user input.
      connection_settings[AUTHORISATION_FORM_POSITION].Visible = false;

      // Browse clicks on any setting reach OnBrowseSetting, which acts only on the token setting.
      connection_settings.SettingBrowsing += OnBrowseSetting;

      return true;
    }

    /// <summary>
    /// Signs in with the values currently in the settings panel and stores the token as the
    /// setting's new value. Any failure, such as a malformed Redirect URI making the Uri
    /// constructor throw or a rejected grant type, is logged and shown to the user, and e.NewValue
    /// is left unchanged.
    /// </summary>
    private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
    {
      try
      {
        string name = e.CurrentSetting.Id;
        if (name == AUTHORISATION_TOKEN)
        {

          OAuthClient oauth_client = new OAuthClient()
          {
            ClientId = e.ActionSettings[CLIENT_ID].Value,
            ClientSecret = e.ActionSettings[CLIENT_SECRET].Value,
            RedirectUri = new Uri(e.ActionSettings[REDIRECT_URI].Value)
          };

          var grant_type = e.ActionSettings[AUTHORISATION_TYPE].Value;

          // Chosen before the login window opens, so Implicit in routing or service mode throws
          // here and no window appears.
          IAuthorizationProvider authorisation_provider = AuthorisationProviderFactory(e.Context, grant_type);
          var tokenStore = new SettingTokenStore(e.Context, e.ActionSettings[AUTHORISATION_TOKEN]);
          var form_position = e.ActionSettings[AUTHORISATION_FORM_POSITION];

          var owner_window = SafeWindowHandle.FromWindow(e.Context.OwnerWindow);
          // Run this Async so we can use the Form Width/Height
          Token token = Task.Run(() =>
          {
            // The calling thread blocks on GetResult until the login finishes; an exception from
            // it reaches the catch below.
            return OAuthUtil.ShowLoginWindowAndGetAccessTokenAsync(e.Context, oauth_client, authorisation_provider, owner_window, form_position);
          }).GetAwaiter().GetResult();

          // Written to the same setting that TokenStoreFactory later hands to SettingTokenStore.
          e.NewValue = TokenSerializer.Serialize(token);
          e.Context.LogDebugMessage(LogLevel.Plugin, "New OAuth Token stored");
        }
      }
      catch (Exception ex)
      {
        e.Context.LogException(LogLevel.Error, ex);
        e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
        return;
      }
    }

    /// <summary>
    /// Maps the Authorisation Type text to a grant provider for the fixed authorization and token
    /// endpoints. Example: "Implicit" with RoutingMode true throws, "Authorization Code" works in
    /// any mode, and any other text throws.
    /// </summary>
    private IAuthorizationProvider AuthorisationProviderFactory(IContext context, string authorisation_type)
    {
      AuthorizationServer authorizationServerSettings = new AuthorizationServer(new Uri("https://oauth2.sky.eltelix.com/authorization"), new Uri("https://oauth2.sky.eltelix.com/token"));

      switch (authorisation_type)
      {
        case AUTHORIZATION_CODE: // For background/routing actions
          return AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, authorizationServerSettings);
        case IMPLICIT: // For interactive user session
          if (context.RoutingMode || context.RunningAsService)
          {
            throw new Exception("Authorisation type 'Implicit' is not supported when using this connector in a background service, please switch to Authorization Code and sign-in.");
          }
          return AuthorizationProviderFactory.Create(GrantTypes.Implicit, authorizationServerSettings);
        default:
          throw new Exception($"Authorisation Type '{authorisation_type}' is not valid");
      }
    }

    /// <summary>
    /// A service with no stored token throws at once. Routing mode, service mode or a non-empty
    /// token setting use SettingTokenStore; only an interactive run with no stored token gets a
    /// MemoryTokenStore on the shared SessionData. Example: a desktop user who never signed in gets
    /// MemoryTokenStore; after signing in, later calls switch to SettingTokenStore.
    /// </summary>
    private ITokenStore TokenStoreFactory(IContext context, ISettings connection_settings, SessionData session_data)
    {

      if (context.RunningAsService &&
          String.IsNullOrEmpty(connection_settings[AUTHORISATION_TOKEN].Value))
      {
        throw new Exception("No authorisation token found. OAuth Sign-In must be performed in the connection settings panel before this connector can be used in a background service.");
      }

      // The SettingTokenStore should be used for RoutingMode or because Authorization Code (routing mode only) doesn't scale up on the Eltelix side - because they generate new tokens for
      // each thread using the same refresh token... and silently invalidate each others tokens
      if (context.RoutingMode || context.RunningAsService || !String.IsNullOrEmpty(connection_settings[AUTHORISATION_TOKEN].Value))
      {
        context.LogDebugMessage(LogLevel.Verbose, "Creating SettingTokenStore");
        return new SettingTokenStore(context, connection_settings[AUTHORISATION_TOKEN]);       
      }

      context.LogDebugMessage(LogLevel.Verbose, "Creating MemoryTokenStore");
      return new MemoryTokenStore(context, session_data);
    }

    /// <summary>
    /// THttpClientApi needs a public constructor accepting the Session, or Activator.CreateInstance
    /// throws at runtime.
    /// </summary>
    public THttpClientApi CreateClientApi<THttpClientApi>(IContext context, ISettings connection_settings) where THttpClientApi : HttpClientApi
    {
      OAuthClient oauth_client = new OAuthClient()
      {
        ClientId = connection_settings[CLIENT_ID].Value,
        ClientSecret = connection_settings[CLIENT_SECRET].Value,
        RedirectUri = new Uri(connection_settings[REDIRECT_URI].Value)
      };

      var auth_type = connection_settings[AUTHORISATION_TYPE].Value;
      var form_position = connection_settings[AUTHORISATION_FORM_POSITION];

      // Calls whose settings give an equal SessionKey share one SessionData, and with it one cache
      // and whatever MemoryTokenStore keeps there.
      var sessionkey = new SessionKey(oauth_client, auth_type);

      // _sessions must already exist from Load; locking on a null field throws
      // ArgumentNullException.
      SessionData session_data;

      // Dictionary is locked, so concurrent first calls with a new key share one SessionData.
      lock (_sessions)
      {
      if (_sessions.TryGetValue(sessionkey, out session_data))
      {
        context.LogDebugMessage(LogLevel.Plugin, $"Found existing session data: Key='{sessionkey}'");
      }
      else
      {
        context.LogDebugMessage(LogLevel.Plugin, $"Creating new session data: Key='{sessionkey}'");
        session_data = new SessionData(oauth_client);
        _sessions.Add(sessionkey, session_data);
      }
      }

      // Unlike session_data these are built on every call, so their exceptions recur on each
      // CreateClientApi call.
      IAuthorizationProvider authorisation_provider = AuthorisationProviderFactory(context, auth_type);
      ITokenStore token_store = TokenStoreFactory(context, connection_settings, session_data);

      SafeWindowHandle owner_window = null;

      // A handle is taken unless the owner is a Form that needs Invoke from this thread; in that
      // case the Session receives a null owner_window.
      if (!((context.OwnerWindow as System.Windows.Forms.Form)?.InvokeRequired ?? false))
      {
        owner_window = SafeWindowHandle.FromWindow(context.OwnerWindow);
      }

      context.LogDebugMessage(LogLevel.Plugin, $"Creating session: ClientId='{oauth_client.ClientId}'");
      var session = new Session(context, session_data, token_store, authorisation_provider, owner_window, form_position);

      return (THttpClientApi)Activator.CreateInstance(typeof(THttpClientApi), session);
    }

    /// <summary>
    /// Always reports success without contacting the service.
    /// </summary>
    public ActionResult Heartbeat(IBasicContext context)
    {
      return ActionResult.Success;
    }

    public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
    {
      _sessions = new Dictionary<SessionKey, SessionData>();
      return ActionResult.Success;
    }

    public ActionResult Unload(IBasicContext context)
    {
      // The null-conditional lets Unload run even if Load never did.
      _sessions?.Clear();
      return ActionResult.Success;
    }
  }
}
