/*
 * Lets a user pick a queue from the EWA connection, narrowed by a page and a queue type that are
 * themselves chosen through browse settings. SettingDefinitions registers the two settings and the
 * browse-window settings, and hooks OnSettingBrowsing. That handler opens a page picker or a queue
 * type picker for whichever setting is being browsed, and writes the chosen item back to the
 * setting in serialised form. ShowBrowseDialogAsync reads the same settings through
 * LoadBrowseOptions and builds breadcrumbs from them. It then opens a queue picker and replaces
 * display_values with the chosen queue. A failed client creation or a caught exception ends as a
 * cancelled browse or a Failed result, after logging.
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
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Ewa.Client.Actions
{
    public class QueueBrowse
        :
        IAsyncKfiBrowse
    {
        #region Fields

        /// <summary>
        /// Key of the page setting, used to register it, to read it in LoadBrowseOptions and to
        /// recognise it in the switch in OnSettingBrowsing.
        /// </summary>
        private const string PAGE_ID = "PageId";

        private const string QUEUE_TYPE_ID = "QueueTypeId";

        private readonly Connector _connector;

        #endregion

        #region Constructors

        public QueueBrowse(Connector connector)
        {
            _connector = connector;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Registers the settings and subscribes OnSettingBrowsing, then returns true; each call
        /// adds one more subscription to SettingBrowsing.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(PAGE_ID, "Page Id", "Page Id");
            setting_definitions.AddBrowseSetting(QUEUE_TYPE_ID, "Queue Type Id", "Queue Type Id");

            setting_definitions.AddBrowseWindowSettings();

            setting_definitions.SettingBrowsing +=
                OnSettingBrowsing;

            return true;
        }

        /// <summary>
        /// Takes each raw setting value, substitutes placeholders from the context and deserialises
        /// it into a moniker; the resulting PageId and QueueTypeId may be null, which callers
        /// handle with ?. when reading their ids.
        /// </summary>
        private static QueueBrowseOptions LoadBrowseOptions(IContext context, ISettings kfi_field_settings)
        {
            return new QueueBrowseOptions
            {
                PageId = ItemMonikerString.DeserialiseOrNull(kfi_field_settings[PAGE_ID]!.ReplacePlaceholders(context)),
                QueueTypeId = ItemMonikerGuid.DeserialiseOrNull(kfi_field_settings[QUEUE_TYPE_ID]!.ReplacePlaceholders(context)),
                BrowseWindowSettings = kfi_field_settings.LoadBrowseWindowSettings()
            };
        }

        /// <summary>
        /// Runs when the user browses one of the action's settings; a new client is created for
        /// every browse, and setting e.Cancel tells the caller no new value was produced.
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

                // Options come from e.ActionSettings, so the values already stored seed the
                // picker's initial selection and the queue type scope.
                var browse_options = LoadBrowseOptions(e.Context, e.ActionSettings);

                switch (e.CurrentSetting.Id)
                {
                    case PAGE_ID:
                        // The page picker is given both DFA_PAGE and RIA_PAGE, and it is not
                        // scoped by any other setting.
                        EwaBrowseWindowMediator page_mediator = new(e.Context.Logger, ewa, BrowseTypes.DFA_PAGE, BrowseTypes.RIA_PAGE);

                        var selected_page = DialogUtil.ShowBrowseWindow<IndexingPage>(e.Context,
                                                                        page_mediator,
                                                                   browse_options.PageId?.Id,
                                                                   browse_options.BrowseWindowSettings);

                        // A null result means the window closed without a choice; e.NewValue is
                        // then left unset and the setting keeps its value.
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

                        break;

                    case QUEUE_TYPE_ID:
                        // Queue types are scoped by the page already stored in the settings; with
                        // no page set, PageId is null in the breadcrumbs.
                        var breadcrumbs = new EwaRiaBreadcrumbs { PageId = browse_options.PageId?.Id };

                        EwaBrowseWindowMediator queue_mediator = new(e.Context.Logger, ewa, breadcrumbs, BrowseTypes.QUEUE_TYPE);

                        // The queue type id is a Guid, so it is turned into a string to act as the
                        // picker's initial selection.
                        var selected = DialogUtil.ShowBrowseWindow<QueueType>(e.Context,
                                                                   queue_mediator,
                                                                   browse_options.QueueTypeId?.Id.ToString(),
                                                                   browse_options.BrowseWindowSettings);
                        if (selected is not null)
                        {
                            var new_value = new ItemMonikerGuid
                            {
                                Id = selected.Id,
                                Name = selected.Name
                            };

                            e.Context.Logger.LogInformation($"Item returned = {new_value.Id}");

                            e.NewValue = new_value.Serialise();
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // The full exception goes to the log, and only its message goes to the user; the
                // browse is then cancelled, so a failure never writes a value.
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage($"OnSettingBrowsing Ex: {ex.Message}");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Always reports that no hidden data is returned, so hidden_values is never filled by this
        /// action.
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
        /// Single means the field holds one value, which matches ShowBrowseDialogAsync leaving
        /// exactly one entry.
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
        /// All work runs synchronously and the result is wrapped in a completed task;
        /// cancellation_token is not consulted.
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

                // Initialise initial selection.

                var initial = display_values.FirstOrDefault();

                // Show the browse window....

                var breadcrumbs = new EwaRiaBreadcrumbs
                {
                    PageId = browse_options.PageId?.Id,
                    QueueTypeId = browse_options.QueueTypeId,
                };

                // Both the page id and the whole queue type moniker go into the breadcrumbs to
                // narrow the queues that are offered.
                EwaBrowseWindowMediator queue_mediator = new(context.Logger, ewa, breadcrumbs, BrowseTypes.QUEUE);

                // The initial selection is the first entry of display_values, or null when the
                // list is empty.
                var selected = DialogUtil.ShowBrowseWindow<Queue>(context,
                                                           queue_mediator,
                                                           initial,
                                                           browse_options.BrowseWindowSettings);

                if (selected is not null)
                {
                    var new_value = new ItemMonikerGuid
                    {
                        Id = selected.Id,
                        Name = selected.Name
                    };

                    context.Logger.LogInformation($"Item returned = {new_value.Id}");

                    // Clearing before adding leaves exactly one serialised ItemMonikerGuid,
                    // replacing any earlier choice.
                    display_values.Clear();
                    display_values.Add(new_value.Serialise());

                    return Task.FromResult(ActionResult.Success);
                }

                // Closing without a choice leaves display_values unchanged.
                return Task.FromResult(ActionResult.Cancelled);
            }
            catch (Exception ex)
            {
                // As in OnSettingBrowsing, the details are logged and the user sees only the
                // message; the caller gets Failed.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialogAsync Ex: {ex.Message}");

                return Task.FromResult(ActionResult.Failed);
            }
        }

        /// <summary>
        /// Reports success without touching either list, so values come only from the browse
        /// dialog.
        /// </summary>
        public Task<ActionResult> GetFieldValuesAsync(IContext context,
                                                      ISettings connection_settings,
                                                      ISettings kfi_field_settings,
                                                      List<string> display_values,
                                                      List<string> hidden_values,
                                                      CancellationToken cancellation_token)
        {
            return Task.FromResult(ActionResult.Success);
        }

        #endregion
    }

    /// <summary>
    /// Parsed action settings; each member may be null when the setting is empty or does not
    /// deserialise.
    /// </summary>
    internal record QueueBrowseOptions
    {
        public ItemMonikerString? PageId { get; init; }

        public ItemMonikerGuid? QueueTypeId { get; init; }

        public Integrations.UI.BrowseWindow.IBrowseWindowSettings? BrowseWindowSettings { get; init; }
    }
}
