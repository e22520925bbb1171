/*
 * Defines the POP3 connector entry point. It registers the job and routing import providers and
 * declares the connection settings. It also converts those settings into the
 * EmailConnectionOptions that the import actions use. Heartbeat, Load and Unload report success
 * without doing any work.
 */
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Pop3Connector.Pop3;
using Pop3Connector.Types;

namespace Pop3Connector.Client
{
	internal class Connector : IConnector
	{
		public string Id { get; } = "POP3";
		public string DisplayName { get; } = "POP3";
		public string Description { get; } = "POP3 Connector";
		public string DocumentationPath { get; }

		/// <summary>
		/// These ids also serve as the display labels for the server, port, username and password
		/// settings, and must match the keys read in ParseConnectionSettings.
		/// </summary>
		private const string SERVER_PROPERTY_ID = "Server";
		private const string PORT_PROPERTY_ID = "Port";
		private const string USERNAME_PROPERTY_ID = "Username";
		private const string PASSWORD_PROPERTY_ID = "Password";
		private const string SECURITY_PROPERTY_ID = "SecurityType";

		public void RegisterActions(IBasicContext context, IConnectorActions actions)
		{
			// Each registration supplies a factory lambda that constructs a new provider whenever
			// it is invoked.
			actions.RegsiterType<IJobImportDocuments, Pop3Connector.Actions.JobImportDocumentsProvider>(() => new Pop3Connector.Actions.JobImportDocumentsProvider());
			actions.RegsiterType<IRoutingImportDocuments, Pop3Connector.Client.Actions.RoutingImportDocumentsProvider>(() => new Pop3Connector.Client.Actions.RoutingImportDocumentsProvider());
		}

		public bool SettingDefinitions(IContext context, ISettings connection_settings)
		{
			connection_settings.AddTextSetting(SERVER_PROPERTY_ID, SERVER_PROPERTY_ID, "Enter the POP3 server hostname or IP address", ConnectorTextBoxValidations.String, "", "", "");
			// The default "110" is stored as text, and ParseConnectionSettings converts it with
			// int.Parse.
			connection_settings.AddTextSetting(PORT_PROPERTY_ID, PORT_PROPERTY_ID, "Enter the POP3 server's port (usually 110)", ConnectorTextBoxValidations.Integer, "110", "", "");
			connection_settings.AddTextSetting(USERNAME_PROPERTY_ID, USERNAME_PROPERTY_ID, "Enter the POP3 username", ConnectorTextBoxValidations.String, "", "", "");
			connection_settings.AddPasswordSetting(PASSWORD_PROPERTY_ID, PASSWORD_PROPERTY_ID, "Enter the POP3 user password", "", "", "");
			connection_settings.AddListSetting(SECURITY_PROPERTY_ID, "Security Type", "Select the security type to use when connecting to the POP3 Server, default is None", ConnectorEditModes.Normal, SecurityTypesConverter.ToName(SecurityTypes.NoSecurity), SecurityTypesConverter.GetNames(), "", "");
			return true;
		}

		/// <summary>
		/// Only the username and password go through placeholder replacement, and only the password
		/// call includes secure placeholders; the server value is used exactly as stored. int.Parse
		/// throws on an empty, non-numeric or out-of-range port, so callers must be ready for that
		/// exception, as ImportDocuments is through its catch.
		/// </summary>
		internal static EmailConnectionOptions ParseConnectionSettings(IContext context, ISettings connection_settings)
		{
			return new EmailConnectionOptions
			{
				Server = connection_settings[SERVER_PROPERTY_ID].Value,
				Port = int.Parse(connection_settings[PORT_PROPERTY_ID].Value),
				Username = context.ReplacePlaceholders(connection_settings[USERNAME_PROPERTY_ID].Value),
				Password = context.ReplacePlaceholders(connection_settings[PASSWORD_PROPERTY_ID].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true }),
				SecurityType = SecurityTypesConverter.FromName(connection_settings[SECURITY_PROPERTY_ID].Value)
			};
		}

		public ActionResult Heartbeat(IBasicContext context) => ActionResult.Success;

		public ActionResult Load(IBasicContext context, IServiceCollection service_collection) => ActionResult.Success;

		public ActionResult Unload(IBasicContext context) => ActionResult.Success;
	}
}
