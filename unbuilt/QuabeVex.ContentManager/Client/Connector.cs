/*
 * Builds and tests connections to the content manager's Service API, and registers the import,
 * lookup and upload actions that the connector offers. SettingDefinitions declares the connection
 * settings under the same keys that CreateServiceClient later reads, so a typed client is
 * configured from whatever the user entered. CreateClient wraps that construction and turns any
 * exception into a failure tuple. TestConnection builds a client that way, makes one record-type
 * request, and disposes of the client on every path.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using IXVEVO.GARROLOR.Service.Client;
using Microsoft.Extensions.Logging;
using ServiceStack;
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client
{
	class Connector : IConnector, IConnectionTestFeature
	{
		/// <summary>
		/// Setting keys used both to declare the settings and to read them back; renaming one on
		/// only one side leaves CreateServiceClient reading an empty or missing setting.
		/// </summary>
		private const string SERVICE_BASE_URL = "ServiceBaseUrl";
		private const string AUTHENTICATION_TYPE = "AuthenticationType";
		private const string USERNAME = "Username";
		private const string PASSWORD = "Password";
		private const string IMPERSONATE_USER = "ImpersonateUser";
		private const string BASIC = "Basic";
		private const string WINDOWS = "Windows";

		/// <summary>
		/// Choices offered in the Authentication Type list; CreateServiceClient's switch handles
		/// these two strings.
		/// </summary>
		private readonly string[] AUTHENTICATION_TYPES = { BASIC, WINDOWS };

		public string Id { get; } = "QuabeVex.ContentManager";
		public string DisplayName { get; } = "AlraVia Content Manager (Service API)";
		public string Description { get; } = "Connector for AlraVia Content Manager 9.X (requires Service API)";
		public string DocumentationPath { get; }

		public void RegisterActions(IBasicContext context, IConnectorActions actions)
		{
			// The same provider class is registered under both import interfaces with the same
			// action id, and each factory hands a new provider this connector instance.
			actions.RegisterType<IJobImportDocuments, ImportDocumentsProvider>(() => new ImportDocumentsProvider(this), new ActionDescription("BulkImportDocuments", "Bulk Import Documents", "Bulk import documents using a search query." ));
			actions.RegisterType<IRoutingImportDocuments, ImportDocumentsProvider>(() => new ImportDocumentsProvider(this), new ActionDescription("BulkImportDocuments", "Bulk Import Documents", "Bulk import documents using a search query."));

			// Two browse providers share one interface and are told apart by their action ids.
			actions.RegisterType<IKfiBrowse, KfiLookupLocationsQueryProvider>(() => new KfiLookupLocationsQueryProvider(this), new ActionDescription("LookupLocationsQuery", "Perform a locations lookup query", "Perform a Locations Lookup Query."));
			actions.RegisterType<IKfiBrowse, KfiLookupRecordsQueryProvider>(() => new KfiLookupRecordsQueryProvider(this), new ActionDescription("LookupRecordsQuery", "Perform a records lookup query", "Perform a Records Lookup Query."));

			// Four upload actions share IAsyncUploadDocument and differ only by provider class and
			// action id.
			actions.RegisterType<IAsyncUploadDocument, NewRecordUploadProvider>(() => new NewRecordUploadProvider(this), new ActionDescription("NewRecord", "New Record", "Creates a new record."));
			actions.RegisterType<IAsyncUploadDocument, NewRecordVersionUploadProvider>(() => new NewRecordVersionUploadProvider(this), new ActionDescription("NewRecordVersion", "New Record Version", "Creates a new version of a record."));
			actions.RegisterType<IAsyncUploadDocument, NewRecordRenditionUploadProvider>(() => new NewRecordRenditionUploadProvider(this), new ActionDescription("NewRecordRendition", "New Record Rendition", "Creates a new rendition of a record."));
			actions.RegisterType<IAsyncUploadDocument, UpdateRecordMetadataUploadProvider>(() => new UpdateRecordMetadataUploadProvider(this), new ActionDescription("UpdateRecordMetadata", "Update Record Metadata", "Update a record's metadata."));
		}

		/// <summary>
		///Call to populate the Script Global Settings UI (optional)
		/// </summary>
		/// <param name="context"></param>
		/// <param name="connection_settings"></param>
		/// <returns></returns>
		public bool SettingDefinitions(IContext context, ISettings connection_settings)
		{
			// Empty defaults mean a new connection starts with no URL, username, password or
			// impersonation user.
			connection_settings.AddTextSetting(SERVICE_BASE_URL, "Service Base Url", "The Service API base url (i.e. http://contentmanager/CMServiceAPI/)", ConnectorTextBoxValidations.None, string.Empty, string.Empty, string.Empty);
			connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "The authentication type to use when connecting to the API", ConnectorEditModes.ReadOnly, BASIC, AUTHENTICATION_TYPES, string.Empty, string.Empty);
			connection_settings.AddTextSetting(USERNAME, USERNAME, "The login username to use when connecting to the API", ConnectorTextBoxValidations.None, string.Empty, string.Empty, string.Empty);
			connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "The login password", string.Empty, string.Empty, string.Empty);
			connection_settings.AddTextSetting(IMPERSONATE_USER, "Impersonate User", "The user to impersonate", ConnectorTextBoxValidations.None, string.Empty, string.Empty, string.Empty);

			return true;
		}

		/// <summary>
		/// Currently unused
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public ActionResult Heartbeat(IBasicContext context)
		{
			// Heartbeat is currently not implemented in this connector, so return back OK
			return ActionResult.OK;
		}

		/// <summary>
		/// Converts any exception from client construction into (false, exception text, null), so
		/// callers branch on the flag instead of catching.
		/// </summary>
		private (bool success, string message, TrimClientHelper client) CreateClient(IContext context, ISettings connection_settings)
		{
			TrimClientHelper client = null;

			try
			{
				client = CreateServiceClient(context, connection_settings);

				return (true, string.Empty, client);
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				client?.Dispose();
				return (false, ex.ToString(), null);
			}
		}

		/// <summary>
		/// Reads the saved settings, configures a TrimClient for the chosen authentication mode and
		/// optional impersonation, then wraps it in a TrimClientHelper that shares the context
		/// logger.
		/// </summary>
		public TrimClientHelper CreateServiceClient(IContext context, ISettings connection_settings)
		{
			var BASE_URL = connection_settings[SERVICE_BASE_URL].Value;
			var AUTHENTICATION = connection_settings[AUTHENTICATION_TYPE].Value;

			var username = connection_settings[USERNAME].Value;
			var password = connection_settings[PASSWORD].Value;
			var impersonate_user = connection_settings[IMPERSONATE_USER].Value;

			context.Logger.LogInformation($"Creating service client: BaseUri='{BASE_URL}' Auth='{AUTHENTICATION}'");

			// The base URL is passed exactly as stored, without any trimming or validation.
			var client = new TrimClient(BASE_URL);

			// A value other than Basic or Windows matches neither case, so the client is left with
			// no credentials set.
			switch (AUTHENTICATION)
			{
				case BASIC:
					context.Logger.LogInformation($"Using Basic authentication: Username='{username}'");
					// Basic sends the header on every request rather than waiting for a challenge.
					client.AlwaysSendBasicAuthHeader = true;
					client.UserName = username;
					client.Password = password;
					break;
				case WINDOWS:
					// An empty username under Windows means the credentials of the process
					// identity are used; otherwise the entered username and password are sent as
					// network credentials.
					if (string.IsNullOrEmpty(username))
					{
						context.Logger.LogInformation($"Using Windows authentication with default credentials");
						client.AlwaysSendBasicAuthHeader = false;
						client.Credentials = CredentialCache.DefaultCredentials;
					}
					else
					{
						context.Logger.LogInformation($"Using Windows authentication: Username='{username}'");
						client.AlwaysSendBasicAuthHeader = false;
						client.Credentials = new NetworkCredential(username, password);
					}
					break;
			}

			// Impersonation is applied only when a user name was entered, whichever authentication
			// mode is in use.
			if (!string.IsNullOrEmpty(impersonate_user))
			{
				context.Logger.LogInformation($"Impersonating user '{impersonate_user}'");
				client.SetUserToImpersonate(impersonate_user);
			}

			// These two flags stop response handling from being marshalled back to the caller's
			// synchronization or UI context, matching the ConfigureAwait(false) used by callers.
			client.ServiceClient.CaptureSynchronizationContext = false;
			client.ServiceClient.HandleCallbackOnUiThread = false;

			return new TrimClientHelper(context.Logger, client);
		}

		/// <summary>
		/// Called when the connector is first loaded
		/// </summary>
		/// <param name="context"></param>
		/// <param name="service_collection"></param>
		/// <returns></returns>
		public ActionResult Load(IBasicContext context, Microsoft.Extensions.DependencyInjection.IServiceCollection service_collection)
		{
			service_collection.AddSharedUI();

			return ActionResult.OK;
		}

		/// <summary>
		/// Called when the connector is unloaded
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public ActionResult Unload(IBasicContext context)
		{
			return ActionResult.OK;
		}

		#region Test Connection

		/// <summary>
		/// Returns (true, empty) when a record-type request succeeds; otherwise returns false with
		/// a message from either client construction or the request.
		/// </summary>
		public async Task<(bool, string)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
		{
			TrimClientHelper client = null;
			try
			{
				var (success, message, client_helper) = CreateClient(context, connection_settings);
				client = client_helper;

				if (!success)
				{
					return (false, message);
				}

				// Any request that completes counts as proof that the URL, credentials and
				// impersonation all work; its result is discarded.
				await client.GetRecordTypesAsync(cancellation_token).ConfigureAwait(false);

				return (true, string.Empty);
			}
			catch (OperationCanceledException)
			{
				// Cancellation is rethrown rather than reported as a failed test, so the caller
				// can tell an aborted test from a bad connection.
				throw;
			}
			catch (Exception ex)
			{
				// Only the exception message is returned here, whereas a construction failure
				// returns the full exception text.
				return (false, ex.Message);
			}
			finally
			{
				// Runs on success, failure and cancellation alike, so the helper is disposed
				// whenever one was created.
				client?.Dispose();
			}
		}
		#endregion
	}
}
