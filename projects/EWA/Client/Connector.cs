/*
 * Implements the EWA connector's client side. It declares the connection settings (server URL, API
 * key, page ID and a hidden form position) and registers two upload providers, each built with
 * this connector. It also handles browse clicks on those settings. When Page Id is browsed,
 * OnBrowseSetting reads the current settings, builds connection parameters from them, gets a
 * connected client through CreateClient and shows a browse window over DFA and RIA pages. The
 * chosen page's ID is written back as the new value. Heartbeat, Load and Unload do no work and
 * report success.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Ewa.Client.Actions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Core.Extensions;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using System.Threading.Tasks;
using PriraTor.WebApps.Pages.Indexing;
using PriraTor.Connectors.Ewa.UI;
using PriraTor.Connectors.Sdk.UI.Shared.Common;



namespace PriraTor.Connectors.Ewa.Client
{
    // Client-side connector implementation
    public class Connector : IConnector
    {
        /// <summary>
        /// Typed view over the connector's setting values; Load must run before the properties are
        /// read, and its keys must match those declared in SettingDefinitions.
        /// </summary>
        private class Settings
        {
            private const string FORM_POSITION = "FormPosition";

            public ISetting FormPosition { get; private set; }

            public string ServerUrl { get; set; }

            public string ApiKey { get; set; }

            public string PageId { get; set; }

            public void Load(ISettings action_settings)
            {
                // Form position is kept as the setting object rather than its value because it is
                // handed to the browse dialog.
                FormPosition = action_settings[FORM_POSITION];
                ServerUrl = action_settings["ServerUrl"].Value; 
                ApiKey = action_settings["ApiKey"].Value; 
                PageId = action_settings["PageId"].Value; 
            }

            public static bool SettingDefinitions(IContext context, ISettings upload_settings)
            {
                upload_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.Text, "", "", "");

                upload_settings.AddTextSetting("ServerUrl", "Server Url", $"Server Url", ConnectorTextBoxValidations.Text, "", "");

                upload_settings.AddTextSetting("ApiKey", "Api Key", $"Api Key", ConnectorTextBoxValidations.Text, "", "");

                upload_settings.AddBrowseSetting("PageId", "Page Id", $"Page Id", ConnectorBrowseButtons.BrowseDropDown, ConnectorEditModes.Edit, "", "");

                upload_settings[FORM_POSITION].Visible = false;

                return true; // Always return true to show the settings browse window.
            }
        }

        public string Id { get; } = "PriraTor.WebApps";

        public string DisplayName { get; } = "EWA";

        public string Description { get; } = "EWA Connector";

        public string DocumentationPath { get; }

        // Register all actions for the Connector
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Both providers are registered under IUploadDocument, and each factory passes this
            // connector in.
            actions.RegsiterType<IUploadDocument, DfaUploadProvider>(() => new DfaUploadProvider(this));
            actions.RegsiterType<IUploadDocument, RiaUploadProvider>(() => new RiaUploadProvider(this));
        }

        // Register the settings for the connector
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Browse-button clicks on these settings are routed to OnBrowseSetting.
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, setting_definitions);           
        }

        ActionResult IConnector.Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        ActionResult IConnector.Load(IBasicContext context, IServiceCollection service_collection)
        {
            return ActionResult.Success;
        }

        ActionResult IConnector.Unload(IBasicContext context)
        {
            return ActionResult.Success;
        }

        // Browse button click handler
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // Load the settings so we can get the URL, API key etc. from what's already been specified
                Settings settings = new Settings();
                settings.Load(e.ConnectionSettings);

                // If the settings all have values then update the connection to the server using the new ones.
                var connection_params = ConnectionParamsBase.From(e.ConnectionSettings);

                IEwaClient client;
                if (!CreateClient(e.Context, connection_params, out client))
                {
                    // The setting is left unchanged when no connection could be made; CreateClient
                    // has already logged why.
                    e.Cancel = true;
                    return;
                }

                // Only Page Id opens a browse window; any other setting reaching here changes
                // nothing once the connection succeeds.
                if (e.CurrentSetting.Id == "PageId")
                {
                    // The mediator gets both page types so DFA and RIA pages are browsed together,
                    // and the current PageId is passed as the starting selection.
                    var presenter = new BrowseWindowPresenter(new EwaBrowseWindowMediator(client, BrowseTypes.DFA_PAGE, BrowseTypes.RIA_PAGE), settings.PageId);

                    IndexingPage page;
                    var res = DialogUtil.ShowBrowseWindow<BrowseWindowPresenter, IndexingPage>(presenter, e.Context, settings.FormPosition, out page);
                    // Any dialog result other than true leaves NewValue unset.
                    if (res == true)
                    {
                        string id = page.Id;

                        e.Context.LogDebugMessage(LogLevel.Debug, $"Item returned = {id}");
                        e.NewValue = id;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged and shown to the user, and the browse is cancelled so no
                // value is written.
                e.Context.LogException(LogLevel.Warning, ex);
                e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true with a connected client only when the parameters are valid and ConnectAsync
        /// reports success; otherwise it returns false with client null.
        /// </summary>
        internal bool CreateClient(IContext context, ConnectionParamsBase connection_params, out IEwaClient client)
        {
            client = null;

            if (!ConnectionParamsBase.IsValid(connection_params))
            {
                context.LogDebugMessage(LogLevel.Warning, $"Connection settings are invalid");
                return false;
            }
            try
            {
                var ewa_client = new EwaClient(context);

                // Task.Run moves ConnectAsync to the thread pool and .Result blocks until it
                // finishes, keeping this method synchronous; a fault surfaces as an
                // AggregateException caught below.
                var connect_result = Task.Run(() => ewa_client.ConnectAsync(connection_params)).Result;

                if (connect_result.Success)
                {
                    client = ewa_client;
                    context.LogDebugMessage(LogLevel.Debug, $"Connection successful");
                    return true;
                }
                
                context.LogDebugMessage(LogLevel.Error, $"Unable to connect to server. Status: {connect_result.ErrorMessage}");           
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Warning, ex);
                context.LogUserErrorMessage($"CreateClient Ex: {ex.Message}");
            }

            return false;
        }
    }
}
