/*
 * Provides the CMIS flavour of the VelviNix ECM connector on top of BaseConnector. It registers
 * the action providers, and each one is handed this connector. It declares the connection settings
 * the user fills in. When the base class asks for them, it reads those settings back into
 * ConnectionParams and builds the library client. The settings-file setting has a browse hook that
 * creates a client from the current connection settings and opens the ECM settings form. The path
 * chosen in that form becomes the new value of the setting.
 */
using System.IO;
using System.Windows.Forms;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.VelviNix.Ecm.Client.Actions;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.CMIS;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    public class CmisConnector : BaseConnector, IConnector
    {
        public string DocumentationPath => "PriraTor VelviNix ECM User Guide.pdf";

        /// <summary>
        /// Each provider is built through a factory lambda that captures this connector. Providers
        /// are therefore created only when the action host asks for one.
        /// </summary>
        public void RegisterActions(IContext context, IConnectorActions actions)
        {
            actions.RegsiterType<IJobImportDocument, JobImportDocumentProvider>(
                () => new JobImportDocumentProvider(this));

            actions.RegsiterType<IJobOutputDocument, JobOutputDocumentProvider>(
                () => new JobOutputDocumentProvider(this));

            // Several providers register under the same IKfiBrowse interface, so the host has to
            // tell them apart by their own identity rather than by the interface.
            actions.RegsiterType<IKfiBrowse, ChooseQuickAddProfileProvider>(
                () => new ChooseQuickAddProfileProvider(this));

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

            actions.RegsiterType<IKfiBrowse, ObjectLookupProvider>(
                () => new ObjectLookupProvider(this));

            actions.RegsiterType<IKfiBrowse, SearchIndexProvider>(
                () => new SearchIndexProvider(this));

            actions.RegsiterType<IUploadDocument, UploadDocumentProvider>(
                () => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return ConnectionSettings.SettingDefinitions(context, setting_definitions, this);
        }

        /// <summary>
        /// Keeps the setting IDs, their definitions and the code that reads them in one place.
        /// </summary>
        static class ConnectionSettings
        {
            public static ConnectionParams ReadSettings(IContext context, ISettings connection_settings)
            {
                // ClaimsBased is chosen only when the stored text equals "Claims-based" exactly,
                // compared case-sensitively. Any other text, null included, falls back to Default.
                // Only the password lookup turns on secure placeholders.
                return new ConnectionParams
                {
                    Server = connection_settings[SERVER].Value,
                    Repository = connection_settings[REPOSITORY].Value,
                    AuthMethod = connection_settings[AUTHENTICATION_METHOD].Value == CLAIMS_AUTHENTICATION ?
                        AuthenticationMethods.ClaimsBased :
                        AuthenticationMethods.Default,
                    Username = context.ReplacePlaceholders(connection_settings[USERNAME].Value),
                    Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value,
                        new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true }),
                    SettingsPath = connection_settings[SETTINGS_FILE].Value,
                };
            }

            /// <summary>
            /// These are the IDs under which the values are stored. ReadSettings looks them up by
            /// the same strings, so a change to one must apply to both sides.
            /// </summary>
            const string SERVER = "Server";
            const string REPOSITORY = "Repository";
            const string AUTHENTICATION_METHOD = "AuthenticationMethod";
            const string USERNAME = "Username";
            const string PASSWORD = "Password";
            const string SETTINGS_FILE = "DocumentSchemaFile";

            const string DEFAULT_AUTHENTICATION = "Default";
            const string CLAIMS_AUTHENTICATION = "Claims-based";

            /// <summary>
            /// These are the choices offered in the list setting. CLAIMS_AUTHENTICATION must stay
            /// equal to the text ReadSettings compares against.
            /// </summary>
            static readonly string[] AUTH_METHODS = { DEFAULT_AUTHENTICATION, CLAIMS_AUTHENTICATION };

            /// <summary>
            /// Always returns true. The lambda captures the connector so that the browse handler
            /// can build a client from it later.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings setting_definitions, CmisConnector connector)
            {
                setting_definitions.AddTextSetting(SERVER, SERVER,
                    "The URL of the VelviNix ECM server to connect to");

                setting_definitions.AddTextSetting(REPOSITORY, REPOSITORY,
                    "Enter the ID of the repository to connect to when using the CMIS connector");

                setting_definitions.AddListSetting(AUTHENTICATION_METHOD, "Authentication Method",
                    "The authentication method to use when connecting to the server. Use 'Claims-based' if your are wanting to connect T1 Cloud using the SAML login method",
                    value: DEFAULT_AUTHENTICATION,
                    values: AUTH_METHODS);

                setting_definitions.AddTextSetting(USERNAME, USERNAME,
                    "Username on the server");

                setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD,
                    "Specify the Logon password");

                setting_definitions.AddBrowseSetting(SETTINGS_FILE, "ECM Settings File",
                    "The path of the ECM settings file, use the browse button to edit the settings or select a different file",
                    ConnectorBrowseButtons.OpenPriratorSettingsFile);

                // The handler is attached to the settings object passed in, so it only sees browse
                // events raised by that object.
                setting_definitions.SettingBrowsing += (sender, e) => OnBrowseSetting(sender, e, connector);

                return true;
            }

            /// <summary>
            /// Only the settings-file ID is handled. Other settings that raise a browse event leave
            /// the event arguments untouched.
            /// </summary>
            static void OnBrowseSetting(object sender, SettingBrowsingEventArgs e, BaseConnector client_factory)
            {
                var id = e.CurrentSetting.Id;

                // This is a plain string comparison against the ID "DocumentSchemaFile", not
                // against the displayed label.
                if (id == SETTINGS_FILE)
                    OnBrowseEcmSettingsFile(sender, e, client_factory);
            }

            /// <summary>
            /// The form is given a client built from the connection settings as they stand now. The
            /// server and credentials must therefore be usable before the settings file can be
            /// browsed.
            /// </summary>
            static void OnBrowseEcmSettingsFile(object sender, SettingBrowsingEventArgs e, BaseConnector client_factory)
            {
                var settings = new EcmSettingsFormSettings(e.ActionSettings);
                // If no client can be created, the browse is cancelled and the form never opens.
                if (!client_factory.CreateClient(e.Context, e.ConnectionSettings, false, out var ecm_client))
                {
                    e.Cancel = true;
                    return;
                }

                // The current setting value is passed in so the form can start from the file
                // already chosen. The using block disposes the form on every exit path.
                using (var form = new EcmSettings_Form(e.Context, ecm_client, settings, e.CurrentSetting.Value))
                {
                    e.Context.LogDebugMessage(LogLevel.Info, "Showing ECM Settings form");

                    // Any result other than OK cancels, so closing the form leaves the setting as
                    // it was.
                    if (form.ShowForm() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Only a confirmed form changes the setting, and it takes whatever path the
                    // form reports.
                    e.NewValue = form.SettingsFilePath;
                }
            }
        }

        private protected override ConnectionParams ReadConnectionSettings(IContext context, ISettings connection_settings)
        {
            return ConnectionSettings.ReadSettings(context, connection_settings);
        }

        /// <summary>
        /// BaseConnector calls this to get the client it works with. The log line records which
        /// flavour is being started.
        /// </summary>
        private protected override IEcmClient MakeLibraryClient(ILogger logger)
        {
            logger.LogDebugMessage(LogLevel.Info, "Initialising CMIS client");

            return new EcmClient(logger);
        }

        /// <summary>
        /// This identifies the connector to the host, and it differs from the DAS connector's ID.
        /// </summary>
        public string Id { get; } = "VelviNix.Ecm.Cmis";

        public string DisplayName { get; } = "VelviNix ECM (CMIS)";

        public string Description { get; } = "VelviNix ECM CMIS Connector";
    }
}
