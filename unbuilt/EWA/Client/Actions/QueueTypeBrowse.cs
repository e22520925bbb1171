/*
 * Lets a user pick a queue type from the EWA connection, optionally narrowed by a page chosen
 * through a browse setting. SettingDefinitions registers the page setting and the browse-window
 * settings, and hooks OnSettingBrowsing, which opens a page picker and stores the chosen page in
 * serialised form. ShowBrowseDialogAsync reads the stored page through LoadBrowseOptions and opens
 * a queue type picker scoped to it. It then replaces display_values with the chosen queue type.
 * Client failures and exceptions are logged and end as a cancelled browse or a Failed result.
 */
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Ewa.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.WebApps.Pages.Indexing;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Ewa.Client.Actions
{
    public class QueueTypeBrowse
        :
        IAsyncKfiBrowse
    {
        #region Fields

        /// <summary>
        /// Key of the only browsable setting; it is used to register and read the setting and to
        /// recognise it in OnSettingBrowsing.
        /// </summary>
        private const string PAGE_ID = "PageId";

        private readonly Connector _connector;

        #endregion

        #region Constructors

        public QueueTypeBrowse(Connector connector)
        {
            _connector = connector;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Subscribes OnSettingBrowsing once per call and returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(PAGE_ID, "Page Id", "Page Id");

            setting_definitions.AddBrowseWindowSettings();

            setting_definitions.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        /// <summary>
        /// Substitutes placeholders in the stored page value before deserialising it; PageId is
        /// null when the value gives no moniker.
        /// </summary>
        private static QueueTypeBrowseOptions LoadBrowseOptions(IContext context, ISettings kfi_field_settings)
        {
            return new QueueTypeBrowseOptions
            {
                BrowseWindowSettings = kfi_field_settings.LoadBrowseWindowSettings(),
                PageId = ItemMonikerString.DeserialiseOrNull(kfi_field_settings[PAGE_ID]!.ReplacePlaceholders(context)),
            };
        }

        /// <summary>
        /// A new client is created for each browse, and e.Cancel is set when no value is produced
        /// because of a failure.
        /// </summary>
        private void OnSettingBrowsing(object? sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var connection_options = Connector.LoadConnectionOptions(e.Context, e.ConnectionSettings);

                if (!_connector.CreateClient(e.Context,
                                             connection_options,
                                             out var ewa))
                {
                    e.Cancel = true;

                    return;
                }

                // The current page setting, taken from e.ActionSettings, becomes the picker's
                // initial selection.
                var browse_options = LoadBrowseOptions(e.Context, e.ActionSettings);

                // Only the page setting is handled; browsing any other setting does nothing and
                // leaves e.Cancel false.
                if (e.CurrentSetting.Id == PAGE_ID)
                {
                    // Pages of both the DFA_PAGE and RIA_PAGE types are offered.
                    EwaBrowseWindowMediator page_mediator = new(e.Context.Logger, ewa, BrowseTypes.DFA_PAGE, BrowseTypes.RIA_PAGE);

                    var selected_page = DialogUtil.ShowBrowseWindow<IndexingPage>(e.Context,
                                                                    page_mediator,
                                                               browse_options.PageId?.Id,
                                                               browse_options.BrowseWindowSettings);

                    // With no selection, e.NewValue stays unset and the stored page is kept.
                    if (selected_page is not null)
                    {
                        var new_value = new ItemMonikerString
                        {
                            Id = selected_page.Id,
                            Name = selected_page.Name
                        };

                        e.Context.Logger.LogInformation($"Item returned = " + new_value.Id);

                        e.NewValue = new_value.Serialise();
                    }
                }
            }
            catch (Exception ex)
            {
                // All exceptions are caught here so a failed browse cancels instead of leaving a
                // partial value; the log gets the full exception and the user only its message.
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage($"OnSettingBrowsing Ex: {ex.Message}");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Always reports no hidden data, so hidden_values stays untouched.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context,
                                                   ISettings connection_settings,
                                                   ISettings kfi_field_settings,
                                                   out bool returns_hidden_data)
        {
            returns_hidden_data = false;

            return ActionResult.Success;
        }

        /// <summary>
        /// Declares a single-valued field, consistent with the one entry written by
        /// ShowBrowseDialogAsync.
        /// </summary>
        public ActionResult GetKfiFieldType(IContext context,
                                            ISettings connection_settings,
                                            ISettings kfi_field_settings,
                                            out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Single;

            return ActionResult.Success;
        }

        /// <summary>
        /// Runs synchronously and returns completed tasks; cancellation_token is ignored.
        /// </summary>
        public Task<ActionResult> ShowBrowseDialogAsync(IContext context,
                                                        ISettings connection_settings,
                                                        ISettings kfi_field_settings,
                                                        List<string> display_values,
                                                        List<string> hidden_values,
                                                        CancellationToken cancellation_token)
        {
            try
            {
                // Get a connection.

                var connection_options = Connector.LoadConnectionOptions(context, connection_settings);

                if (!_connector.CreateClient(context,
                                             connection_options,
                                             out var ewa))
                {
                    return Task.FromResult(ActionResult.Failed);
                }

                // Load the options.

                var browse_options = LoadBrowseOptions(context, kfi_field_settings);

                // Show the browse window....

                var breadcrumbs = new EwaRiaBreadcrumbs
                {
                    PageId = browse_options.PageId?.Id,
                };

                // The breadcrumbs carry only the page id, so queue types are narrowed by page
                // alone, or not at all when no page is stored.
                EwaBrowseWindowMediator queue_type_mediator = new(context.Logger, ewa, breadcrumbs, BrowseTypes.QUEUE_TYPE);

                // No initial selection is passed, so the picker never preselects the value already
                // held in display_values.
                var selected = DialogUtil.ShowBrowseWindow<QueueType>(context,
                                                           queue_type_mediator,
                                                           null,
                                                           browse_options.BrowseWindowSettings);

                if (selected is not null)
                {
                    var new_value = new ItemMonikerGuid
                    {
                        Id = selected.Id,
                        Name = selected.Name
                    };

                    context.Logger.LogInformation($"Item returned = {new_value.Id}");

                    // The list is cleared first, so it ends with exactly one serialised
                    // ItemMonikerGuid.
                    display_values.Clear();
                    display_values.Add(new_value.Serialise());

                    return Task.FromResult(ActionResult.Success);
                }

                // Closing without a choice returns Cancelled and leaves display_values as it was.
                return Task.FromResult(ActionResult.Cancelled);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialogAsync Ex: {ex.Message}");

                return Task.FromResult(ActionResult.Failed);
            }
        }

        /// <summary>
        /// Unlike QueueBrowse, this returns Cancelled rather than Success and never fills the
        /// lists.
        /// </summary>
        public Task<ActionResult> GetFieldValuesAsync(IContext context,
                                                      ISettings connection_settings,
                                                      ISettings kfi_field_settings,
                                                      List<string> display_values,
                                                      List<string> hidden_values,
                                                      CancellationToken cancellation_token)
        {
            return Task.FromResult(ActionResult.Cancelled);
        }

        #endregion
    }

    /// <summary>
    /// Holds the parsed settings; both members may be null.
    /// </summary>
    internal record QueueTypeBrowseOptions
    {
        public ItemMonikerString? PageId { get; init; }

        public Integrations.UI.BrowseWindow.IBrowseWindowSettings? BrowseWindowSettings { get; init; }
    }
}
