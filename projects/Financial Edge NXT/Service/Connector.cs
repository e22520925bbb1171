/*
 * Entry point for the Financial Edge NXT connector. It registers the lookup, search and upload
 * actions and defines the OAuth connection settings. It also turns those settings plus a stored
 * authorisation into typed SKY API clients. CreateClientApi is the factory the lookup actions
 * shown here call to get a client: it builds an OAuthClient, a token store and a Session, then
 * instantiates the requested client type. InteractiveAuthorisationParameters gives the host the
 * endpoints and grant type for sign-in, and CheckUserAuth probes the API to decide whether sign-in
 * is needed.
 */
using System;
using System.Threading.Tasks;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.FinancialEdgeNxt.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions;
using Action = System.Action;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service
{
  public class Connector : IConnector
  {
    /// <summary>
    /// Setting keys shared by the definitions and every later read of connection_settings; renaming
    /// one breaks those reads.
    /// </summary>
    const string CLIENT_ID           = "ClientId";
    const string CLIENT_SECRET       = "ClientSecret";
    const string REDIRECT_URI        = "RedirectUri";
    const string AUTHORISATION_TYPE  = "AuthorisationType";
    /// <summary>
    /// These two values are matched by the switch in InteractiveAuthorisationParameters and must
    /// equal the entries of AUTHORISATION_TYPES exactly.
    /// </summary>
    const string IMPLICIT            = "Implicit";
    const string AUTHORIZATION_CODE  = "Authorization Code";

    const string SKYAPI_APPLICATIONS_URL = "https://developerapp.sky.eltelix.com/applications";

    /// <summary>
    /// Options offered by the Authorisation Type list setting.
    /// </summary>
    readonly string[] AUTHORISATION_TYPES = new string[] { 
      "Authorization Code", 
      "Implicit" 
    };

    public string Id { get; } = "Eltelix.FinancialEdge.Nxt";

    public string DisplayName { get; } = "Financial Edge NXT";

    public string Description { get; } = "Financial Edge NXT connector";

    #region Actions

    /// <summary>
    /// Each factory passes this connector in, which gives the action access to CreateClientApi.
    /// </summary>
    public void RegisterActions(IBasicContext context, IConnectorActions actions)
    { 
      // == Lookup

      actions.RegsiterType<ILookup, AccountLookupProvider>(() => new AccountLookupProvider(this));          
      actions.RegsiterType<ILookup, LookupInvoiceCustomFields>(() => new LookupInvoiceCustomFields(this));
      actions.RegsiterType<ILookup, LookupInvoiceCustomFieldValues>(() => new LookupInvoiceCustomFieldValues(this));
      actions.RegsiterType<ILookup, ProjectLookupProvider>(() => new ProjectLookupProvider(this));      
      actions.RegsiterType<ILookup, LookupTransactionCodes>(() => new LookupTransactionCodes(this));
      actions.RegsiterType<ILookup, LookupTransactionCodeValues>(() => new LookupTransactionCodeValues(this));
      actions.RegsiterType<ILookup, VendorLookupProvider>(() => new VendorLookupProvider(this));
                        
      // == Search

      actions.RegsiterType<ISearch, AccountSearchProvider>(() => new AccountSearchProvider(this));      
      actions.RegsiterType<ISearch, ProjectSearchProvider>(() => new ProjectSearchProvider(this));      
      actions.RegsiterType<ISearch, VendorSearchProvider>(() => new VendorSearchProvider(this));

      // == Upload

      actions.RegsiterType<IUpload, PurchaseInvoiceUpload>(() => new PurchaseInvoiceUpload(this));

    }

    #endregion


    #region Connection Service

    public bool SettingDefinitions(IContext context, ISettings connection_settings)
    {
      connection_settings
        .AddTextSetting(
        CLIENT_ID,
        "Client ID", 
        $"ID for the application registered at {SKYAPI_APPLICATIONS_URL}");

      // The client secret is stored as a password setting with an empty default.
      connection_settings
        .AddPasswordSetting(
        CLIENT_SECRET,
        "Client Secret",
        $"Secret for the application registered at {SKYAPI_APPLICATIONS_URL}",
        "");

      connection_settings
        .AddTextSetting(
        REDIRECT_URI, 
        "Redirect URI",
        $"Redirect URI (localhost only) for the application registered at ID of the application registered at {SKYAPI_APPLICATIONS_URL}");

      // Implicit is the default grant type until the user picks another.
      connection_settings
        .AddListSetting(
        AUTHORISATION_TYPE,
        "Authorisation Type",
        "The OAuth authorisation type to use",
        IMPLICIT,
        AUTHORISATION_TYPES);

      return true;
    }

    /// <summary>
    /// Any ClientId, ClientSecret or RedirectUri problem surfaces here: new Uri throws on a missing
    /// or relative redirect value. Activator needs THttpClientApi to have a constructor taking the
    /// Session, which the HttpClientApi constraint alone does not ensure.
    /// </summary>
    public THttpClientApi CreateClientApi<THttpClientApi>(
      IContext context, 
      ISettings connection_settings, 
      ClientAuthorisation client_authorisation)
      where THttpClientApi : HttpClientApi
    {
      OAuthClient oauth_client = new OAuthClient()
      {
        ClientId = connection_settings[CLIENT_ID].Value,
        ClientSecret = connection_settings[CLIENT_SECRET].Value,
        RedirectUri = new Uri(connection_settings[REDIRECT_URI].Value)
      };

      ServiceTokenStore token_store = new ServiceTokenStore(client_authorisation);

      // Each call builds a new Session, and with it a new CacheManager.
      Session session = new Session(context, oauth_client, token_store);

      return (THttpClientApi)Activator.CreateInstance(typeof(THttpClientApi), session);
    }

    public bool InteractiveAuthorisationParameters(
      IContext context,
      ISettings connection_settings,
      InteractiveAuthorisationParameters authorisation_parameters)
    {
      authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;
      authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters();
      authorisation_parameters.OAuth2.AuthorizationEndpointUri = new Uri("https://oauth2.sky.eltelix.com/authorization");
      authorisation_parameters.OAuth2.TokenEndpointUri = new Uri("https://oauth2.sky.eltelix.com/token");
      authorisation_parameters.OAuth2.RedirectUri = new Uri(connection_settings[REDIRECT_URI].Value);
      authorisation_parameters.OAuth2.ClientId = connection_settings[CLIENT_ID].Value;
      authorisation_parameters.OAuth2.ClientSecret = connection_settings[CLIENT_SECRET].Value;

      // A value other than the two known options leaves GrantType at whatever
      // OAuth2AuthorisationParameters defaults to.
      switch (connection_settings[AUTHORISATION_TYPE].Value)
      {
        case AUTHORIZATION_CODE:
          authorisation_parameters.OAuth2.GrantType = OAuth2GrantTypes.AuthorizationCode;
          break;

        case IMPLICIT:
          authorisation_parameters.OAuth2.GrantType = OAuth2GrantTypes.Implicit;
          break;
      }

      return true;                     
    }

    public bool Heartbeat(IBasicContext context)
    {
      return true;
    }

    /// <summary>
    /// A 401 means the stored authorisation is not usable and the user must sign in again. Any
    /// other failure, including a bad setting in CreateClientApi, is reported as incorrect
    /// configuration with the exception message.
    /// </summary>
    public ActionResult CheckUserAuth(
      IContext context, 
      ISettings connection_settings, 
      ClientAuthorisation client_authorisation)
    {
      try
      {
        var client = CreateClientApi<SkyApi.AccountsPayable.AccountsPayableApi>(context, connection_settings, client_authorisation);

        try
        {
          // The media type list is only a probe; its result is discarded, and Result blocks until
          // the call ends.
          var test = Task.Run(() => client.MediaTypeListAsync()).Result;
      
          return new ActionResult(StatusCodes.OkCompleted);
        }
        catch (AggregateException ex) // Awaiting can throw exceptions immediately within AggregateException, so flatten it out
        {
          // Unwrapping lets the outer catch clauses match the real exception, e.g. an
          // HttpClientException with StatusCode "401".
          throw ex.Flatten().InnerException;
        }
      }
      catch (HttpClientException ex) when (ex.StatusCode == "401")
      {
        // StatusCode is compared as the string "401", so only that exact value leads here.
        return new ActionResult(StatusCodes.OkNeedsInteractiveUserAuth, ex.Message);
      }
      catch (Exception ex)
      {
        return new ActionResult(StatusCodes.FailedIncorrectConfiguration, ex.Message);
      }
    }

    public bool Load(IBasicContext context, IServiceCollection service_collection)
    {
      return true;
    }

    public bool Unload(IBasicContext context)
    {
      return true;
    }

    #endregion
  }
}
