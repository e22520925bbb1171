/*
 * Provides the DAS flavour of the VelviNix ECM connector on top of BaseConnector. Unlike the CMIS
 * connector, it has no repository or authentication-method settings, and it always uses Default
 * authentication. It registers a task-creation provider instead of the quick-add-profile one. It
 * adds the ECM settings-form definitions to its connection settings. The browse flow for the
 * settings file is the same: build a client from the current settings, show the form, and store
 * the chosen path.
 */
using System.Windows.Forms;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.VelviNix.Ecm.Client.Actions;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.DAS;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    public class DasConnector : BaseConnector, IConnector
    {
        public string DocumentationPath => "PriraTor VelviNix ECM User Guide.pdf";

        /// <summary>
        /// Each provider factory captures this connector and is only run when the host asks for
        /// that provider.
        /// </summary>
        public void RegisterActions(IContext context, IConnectorActions actions)
        {
            actions.RegsiterType<IJobImportDocument, JobImportDocumentProvider>(
                () => new JobImportDocumentProvider(this));

            actions.RegsiterType<IJobOutputDocument, JobOutputDocumentProvider>(
                () => new JobOutputDocumentProvider(this));

            actions.RegsiterType<IKfiBrowse, AddNoteProvider>(
                () => new AddNoteProvider(this));

            actions.RegsiterType<IKfiBrowse, ChooseClassProvider>(
                () => new ChooseClassProvider(this));

            actions.RegsiterType<IKfiBrowse, ChooseGroupProvider>(
                () => new ChooseGroupProvider(this));

            actions.RegsiterType<IKfiBrowse, ChooseCallSiteProvider>(
                () => new ChooseCallSiteProvider(this));

            actions.RegsiterType<IKfiBrowse, ChooseCallTypeProvider>(
                () => new ChooseCallTypeProvider(this));

            // CreateTaskProvider is registered here but not in the CMIS connector.
            actions.RegsiterType<IKfiBrowse, CreateTaskProvider>(
                () => new CreateTaskProvider(this));

            actions.RegsiterType<IKfiBrowse, ObjectLookupProvider>(
                () => new ObjectLookupProvider(this));

            actions.RegsiterType<IKfiBrowse, SearchIndexProvider>(
                () => new SearchIndexProvider(this));

            actions.RegsiterType<IUploadDocument, UploadDocumentProvider>(
                () => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // ConnectionSettings.SettingDefinitions always returns true, so the && always goes on
            // to add the ECM settings-form definitions.
            return ConnectionSettings.SettingDefinitions(context, setting_definitions, this)
                && EcmSettingsFormSettings.SettingDefinitions(context, setting_definitions);
        }

        static class ConnectionSettings
        {
            public static ConnectionParams ReadSettings(IContext context, ISettings connection_settings)
            {
                // There is no authentication setting here, so AuthMethod is fixed at Default
                // whatever the user has stored. Only the password lookup resolves secure
                // placeholders.
                return new ConnectionParams
                {
                    Server = connection_settings[SERVER].Value,
                    AuthMethod = AuthenticationMethods.Default,
                    Username = context.ReplacePlaceholders(connection_settings[USERNAME].Value),
                    Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value,
                        new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true }),
                    SettingsPath = connection_settings[SETTINGS_FILE].Value,
                };
            }

            /// <summary>
            /// ReadSettings reads back the same IDs it defines. "DocumentSchemaFile" is the stored
            /// ID behind the "ECM Settings File" label.
            /// </summary>
            const string SERVER = "Server";
            const string USERNAME = "Username";
            const string PASSWORD = "Password";
            const string SETTINGS_FILE = "DocumentSchemaFile";

            /// <summary>
            /// Always returns true. The connector is captured for the browse handler, which needs
            /// it to create a client.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings setting_definitions, DasConnector connector)
            {
                setting_definitions.AddTextSetting(SERVER, SERVER,
                    "The URL of the VelviNix ECM server to connect to");

                setting_definitions.AddTextSetting(USERNAME, USERNAME,
                    "Username on the server");

                setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD,
                    "Specify the Logon password");

                setting_definitions.AddBrowseSetting(SETTINGS_FILE, "ECM Settings File",
                    "The path of the ECM settings file, use the browse button to edit the settings or select a different file",
                    ConnectorBrowseButtons.OpenPriratorSettingsFile);

                // Browse events raised for settings other than the settings file fall through
                // OnBrowseSetting unchanged.
                setting_definitions.SettingBrowsing += (sender, e) => OnBrowseSetting(sender, e, connector);

                return true;
            }

            /// <summary>
            /// This filters on the setting ID, so only the settings-file browse button opens the
            /// ECM settings form.
            /// </summary>
            static void OnBrowseSetting(object sender, SettingBrowsingEventArgs e, BaseConnector client_factory)
            {
                var id = e.CurrentSetting.Id;

                if (id == SETTINGS_FILE)
                    OnBrowseEcmSettingsFile(sender, e, client_factory);
            }

            /// <summary>
            /// The client is made from the connection settings being edited, so the server and
            /// credentials have to work before browsing.
            /// </summary>
            static void OnBrowseEcmSettingsFile(object sender, SettingBrowsingEventArgs e, BaseConnector client_factory)
            {
                var settings = new EcmSettingsFormSettings(e.ActionSettings);
                // If client creation fails, the browse is cancelled and the current value is kept.
                if (!client_factory.CreateClient(e.Context, e.ConnectionSettings, false, out var ecm_client))
                {
                    e.Cancel = true;
                    return;
                }

                using (var form = new EcmSettings_Form(e.Context, ecm_client, settings, e.CurrentSetting.Value))
                {
                    e.Context.LogDebugMessage(LogLevel.Info, "Showing ECM Settings form");

                    // Cancelling or closing the form sets Cancel. Only OK assigns the new path.
                    if (form.ShowForm() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }

                    e.NewValue = form.SettingsFilePath;
                }
            }
        }

        private protected override ConnectionParams ReadConnectionSettings(IContext context, ISettings connection_settings)
        {
            return ConnectionSettings.ReadSettings(context, connection_settings);
        }

        /// <summary>
        /// BaseConnector calls this for its library client. The log line marks this as the DAS
        /// flavour.
        /// </summary>
        private protected override IEcmClient MakeLibraryClient(ILogger logger)
        {
            logger.LogDebugMessage(LogLevel.Info, "Initialising DAS client");

            return new EcmClient(logger);
        }

        /// <summary>
        /// This is distinct from "VelviNix.Ecm.Cmis", which lets the host tell the two connectors
        /// apart.
        /// </summary>
        public string Id { get; } = "VelviNix.Ecm.Das";

        public string DisplayName { get; } = "VelviNix ECM (DAS)";

        public string Description { get; } = "VelviNix ECM DAS Connector";
    }
}
