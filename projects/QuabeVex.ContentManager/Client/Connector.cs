/*
 * Implements the connector contract for a content manager Service API. It registers the import and
 * upload action providers, declares the connection settings a user fills in, and turns those
 * settings into a configured service client. Every provider factory is handed this connector
 * instance. CreateServiceClient reads the same setting keys that SettingDefinitions declares, so
 * the two must change together. Heartbeat, Load and Unload do no work and return OK.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Net;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client
{
	internal class Connector : IConnector
	{

		public Connector()
		{
		}

		public string Id { get; } = "QuabeVex.ContentManager";

		public string DisplayName { get; } = "QuabeVex Content Manager (Service API)";

		public string Description { get; } = "Connector for QuabeVex Content Manager 9.X (requires Service API)";

		public string DocumentationPath { get; }

		/// <param name="context"></param>
		/// <param name="actions"></param>
		public void RegisterActions(IBasicContext context, IConnectorActions actions)
		{

            // Each factory builds a new provider and passes this connector into it.
            // ImportDocumentsProvider is registered under both the job and the routing import
            // interfaces.
            actions.RegsiterType<IJobImportDocuments, Actions.ImportDocumentsProvider>(() => new Actions.ImportDocumentsProvider(this));
			actions.RegsiterType<IRoutingImportDocuments, Actions.ImportDocumentsProvider>(() => new Actions.ImportDocumentsProvider(this));
			actions.RegsiterType<IUploadDocument, Actions.NewRecordUploadProvider>(() => new Actions.NewRecordUploadProvider(this));
			// Four distinct concrete providers share the IUploadDocument interface, each paired
			// with its own type.
			actions.RegsiterType<IUploadDocument, Actions.NewRecordVersionUploadProvider>(() => new Actions.NewRecordVersionUploadProvider(this));
			actions.RegsiterType<IUploadDocument, Actions.NewRecordRenditionUploadProvider>(() => new Actions.NewRecordRenditionUploadProvider(this));
			actions.RegsiterType<IUploadDocument, Actions.UpdateRecordMetadataUploadProvider>(() => new Actions.UpdateRecordMetadataUploadProvider(this));

		}

		/// <summary>
		/// These keys both name the declared settings and look them up again in
		/// CreateServiceClient, so renaming one here changes both sides at once.
		/// </summary>
		private const string SERVICE_BASE_URL = "ServiceBaseUrl";
		private const string AUTHENTICATION_TYPE = "AuthenticationType";
		private const string USERNAME = "Username";
		private const string PASSWORD = "Password";
		private const string IMPERSONATE_USER = "ImpersonateUser";

		/// <summary>
		/// This instance array can use the constants declared below it because const values are
		/// resolved at compile time. It supplies the choices for the Authentication Type list
		/// setting, whose default is BASIC.
		/// </summary>
		private readonly string[] AUTHENTICATION_TYPES = new string[] { BASIC, WINDOWS };
		private const string BASIC = "Basic";
		private const string WINDOWS = "Windows";

		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		public bool SettingDefinitions(IContext context, ISettings connection_settings)
		{

            connection_settings.AddTextSetting(SERVICE_BASE_URL, "Service Base Url", "The Service API base url (i.e. http://hpecmsvr:8081/HPECMServiceAPI/)", ConnectorTextBoxValidations.None);
			connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "The authentication type to use when connecting to the API", ConnectorEditModes.Select, BASIC, AUTHENTICATION_TYPES);
			// The username and password settings reuse their keys as display labels.
			connection_settings.AddTextSetting(USERNAME, USERNAME, "The login username to use when connecting to the API", ConnectorTextBoxValidations.None);
			connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "The login password");
			connection_settings.AddTextSetting(IMPERSONATE_USER, "Impersonate User", "The user to impersonate", ConnectorTextBoxValidations.None);

			return true;
		}

		public ActionResult Heartbeat(IBasicContext context)
		{
			return ActionResult.OK;
		}

		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		/// <returns></returns>
		public TrimClientHelper CreateServiceClient(IContext context, ISettings connection_settings)
		{

            // The password is read here but never logged; only the URL, the auth type, the
            // username and the impersonated user appear in debug output.
            var sbu = connection_settings[SERVICE_BASE_URL].Value;
            var at = connection_settings[AUTHENTICATION_TYPE].Value;
            var un = connection_settings[USERNAME].Value;
            var pw = connection_settings[PASSWORD].Value;
            var iu = connection_settings[IMPERSONATE_USER].Value;

            context.LogDebugMessage(LogLevel.Debug, $"Creating service client: BaseUri='{sbu}' Auth='{at}'");

            var client = new IXVEVO.GARROLOR.Service.Client.TrimClient(sbu);

            // Matching is exact and case-sensitive against the two constants. Any other value,
            // including null, falls through with no credential property set, while impersonation
            // and the flags below still apply.
            switch (at)
            {
                case BASIC:
                    context.LogDebugMessage(LogLevel.Debug, $"Using Basic authentication: Username='{un}'");
                    client.AlwaysSendBasicAuthHeader = true;
                    client.UserName = un;
                    client.Password = pw;
                    break;
                case WINDOWS:         // use this TRIM user type

                    // default credentials uses the current users windows login details
                    if (string.IsNullOrEmpty(un))
                    {
                        context.LogDebugMessage(LogLevel.Debug, "Using Windows authentication with default credentials");
                        client.AlwaysSendBasicAuthHeader = false;
                        client.Credentials = CredentialCache.DefaultCredentials;
                    }
                    else
                    {
                        // use the credentials specified for windows authentication
                        context.LogDebugMessage(LogLevel.Debug, $"Using Windows authentication: Username='{un}'");
                        client.AlwaysSendBasicAuthHeader = false;
                        client.Credentials = new NetworkCredential(un, pw);
                    }
                    break;
            }

            // see if we are going to swap user context
            if (!string.IsNullOrEmpty(iu))
            {
                context.LogDebugMessage(LogLevel.Debug, $"Impersonating user '{iu}'");
                client.SetUserToImpersonate(iu);
            }

            // Both flags are set on every client whichever authentication branch ran.
            client.ServiceClient.CaptureSynchronizationContext = false;
            client.ServiceClient.HandleCallbackOnUiThread = false;

            // The helper receives the context along with the configured client.
            return new TrimClientHelper(context, client);
		}


		/// <param name="context"></param>
		public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
		{
            return ActionResult.OK;
		}

		/// <param name="context"></param>
		public ActionResult Unload(IBasicContext context)
		{
            return ActionResult.OK;
		}

	}

}
