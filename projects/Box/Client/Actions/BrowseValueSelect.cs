/*
 * Lets a field pick values from the option list of one metadata attribute of a chosen enterprise
 * template. SettingDefinitions adds a hidden FormPosition setting and two read-only browse
 * settings, and routes their browse buttons to OnBrowseSetting. There the type is chosen from all
 * enterprise templates, and the attribute from that template's fields whose Type matches the
 * select handler's FieldType. ShowBrowseDialogAsync later reads both stored values through
 * LoadSettings and fetches the template. It then hands the attribute's option keys to the select
 * handler, whose chosen items replace display_values. The attribute browse reads the stored type,
 * so the type has to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Box.Client.Actions
{
    /// <summary>
    /// Snapshot of the field settings in which an empty type or attribute name is already turned
    /// into null.
    /// </summary>
    record BrowseMetadataSelectSettings
    {
        public ISetting FormPosition { get; init; }
        public string MetadataType { get; init; }
        public string AttributeName { get; init; }
    }

    class BrowseMetadataSelect : IAsyncKfiBrowse
    {
        /// <summary>
        /// These ids both define the settings and look them up, and the last two are the cases
        /// matched in OnBrowseSetting.
        /// </summary>
        private const string FORM_POSITION = "FormPosition";
        private const string METADATA_TYPE = "MetadataType";
        private const string ATTRIBUTE_NAME = "AttributeName";

        private readonly Connector _connector;
        /// <summary>
        /// Supplies both the field-type filter for the attribute browse and the item picker used by
        /// the main dialog.
        /// </summary>
        private readonly ISelectHandler _selectHandler;

        public BrowseMetadataSelect(Connector connector, ISelectHandler select_handler)
        {
            _connector = connector;
            _selectHandler = select_handler;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // Added as a text setting and then hidden, so it is stored but not shown.
            kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position");
            kfi_field_settings.AddBrowseSetting(METADATA_TYPE, "Metadata type", "Select the Metadata type", ConnectorBrowseButtons.BrowseButton, ConnectorEditModes.ReadOnly);
            kfi_field_settings.AddBrowseSetting(ATTRIBUTE_NAME, "Attribute name", "Select the Metadata Attribute name", ConnectorBrowseButtons.BrowseButton, ConnectorEditModes.ReadOnly);

            kfi_field_settings[FORM_POSITION].Visible = false;

            // Browse buttons on these settings are handled by this instance, using the same
            // connector and select handler.
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;
            return true;
        }

        /// <summary>
        /// Null and empty values are treated alike and become null. FormPosition is kept as the
        /// setting object itself, not its value.
        /// </summary>
        private static BrowseMetadataSelectSettings LoadSettings(ISettings action_settings)
        {
            var metadata_type = action_settings[METADATA_TYPE].Value;
            var attribute_name = action_settings[ATTRIBUTE_NAME].Value;
            return new()
            {
                FormPosition = action_settings[FORM_POSITION],
                MetadataType = string.IsNullOrEmpty(metadata_type) ? null : metadata_type,
                AttributeName = string.IsNullOrEmpty(attribute_name) ? null : attribute_name
            };
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.MultiValue;
            return ActionResult.Success;
        }

        public async Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Error;

                var settings = LoadSettings(kfi_field_settings);
                // MetadataType can be null here if no type was ever browsed, and it is passed to
                // the client as is.
                var metadata_type_result = await client.GetEnterpriseMetadataTemplateAsync(settings.MetadataType, cancellation_token);

                if (metadata_type_result.Success)
                {
                    // Only the first field whose Key equals AttributeName is used.
                    var add = metadata_type_result.Value.Fields.Where(x => x.Key == settings.AttributeName);
                    var field = add.FirstOrDefault();

                    // A missing field or one with no or null options ends as UserCancelled, like a
                    // cancelled pick, with nothing logged.
                    if (field is not null && field.Options?.Any() is true)
                    {
                        var options = field.Options.Select(x => x.Key).ToArray();
                        // Only a Success from the handler copies items; any other result falls
                        // through to UserCancelled.
                        var (result, items) = _selectHandler.GetItems(context, options);
                        if (result == ActionResult.Success)
                        {
                            // All chosen items replace the current display values, matching the
                            // multi-value field type.
                            display_values.Clear();
                            display_values.AddRange(items);

                            return ActionResult.Success;
                        }
                    }

                    return ActionResult.UserCancelled;
                }

                // A cancelled fetch is neither logged nor shown to the user, while any other
                // failure is both.
                if (!metadata_type_result.Cancelled)
                {
                    context.Logger.LogWarning(metadata_type_result.ErrorMessage);
                    context.LogUserErrorMessage($"{nameof(ShowBrowseDialogAsync)} Ex: {metadata_type_result.ErrorMessage}");
                }

                return metadata_type_result.ToActionResult();
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"{nameof(ShowBrowseDialogAsync)} Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        public Task<ActionResult> GetFieldValuesAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {
            return Task.FromResult(ActionResult.Success);
        }

        /// <summary>
        /// Runs synchronously, blocking on the client's async calls without a cancellation token.
        /// e.NewValue is set only when the form returns Success. Errors set e.Cancel.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                {
                    e.Cancel = true;
                    return;
                }

                // Only the type and attribute ids are handled. A browse on any other setting does
                // nothing beyond creating the client.
                var setting = e.CurrentSetting.Id;
                switch (setting)
                {
                    case METADATA_TYPE:
                        {
                            var metadata_type_result = client.GetEnterpriseMetadataTemplatesAsync().GetAwaiter().GetResult();
                            if (!metadata_type_result.Success)
                            {
                                // A cancelled fetch returns without setting e.Cancel, while any
                                // other failure logs and cancels.
                                if (!metadata_type_result.Cancelled)
                                {
                                    e.Context.Logger.LogWarning(metadata_type_result.ErrorMessage);
                                    e.Cancel = true;
                                }
                                return;
                            }

                            var options = metadata_type_result.Value.Select(x => x.TemplateKey).ToArray();
                            var option_descs = metadata_type_result.Value.Select(x => x.DisplayName).ToList();

                            e.Context.Logger.LogInformation("Showing Browse Form");

                            if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Choose Metadata Type", "", option_descs, null, false, out IEnumerable<int> selected_indexes, null, e.Context.OwnerWindowHandle) is var result && result == ActionResult.Success)
                            {
                                // As in the type browse, the form index selects the template key
                                // at the same position.
                                var x = options[selected_indexes.First()];
                                e.NewValue = x;

                                e.Context.Logger.LogInformation("Item returned = " + x);
                            }
                        }
                        break;

                    case ATTRIBUTE_NAME:
                        {
                            // The template comes from the already stored type in e.ActionSettings,
                            // so the attribute list depends on that earlier choice.
                            var settings = LoadSettings(e.ActionSettings);

                            var metadata_type_result = client.GetEnterpriseMetadataTemplateAsync(settings.MetadataType).GetAwaiter().GetResult();
                            if (metadata_type_result.Success)
                            {
                                // Only fields whose Type equals the handler's FieldType are
                                // offered. For example, a template with three fields of which one
                                // matches gives a one-entry list.
                                var add = metadata_type_result.Value.Fields.Where(x => x.Type == _selectHandler.FieldType).ToList();
                                var options = add.Select(x => x.Key).ToList();
                                var option_descs = add.Select(x => x.DisplayName).ToList();

                                e.Context.Logger.LogInformation("Showing Browse Form");

                                if (e.Context.GetService<IFormTools>()
                                        .ShowChooseFromListForm("Choose Metadata Type", "", option_descs, null, false,
                                            out IEnumerable<int> selected_indexes, null, e.Context.OwnerWindowHandle) is var result && result == ActionResult.Success)
                                {
                                    var x = options[selected_indexes.First()];
                                    e.NewValue = x;

                                    e.Context.Logger.LogInformation("Item returned = " + x);
                                }
                            }
                            else
                            {
                                // Unlike the type branch, this branch also logs and cancels when
                                // the fetch was cancelled.
                                e.Context.Logger.LogWarning(metadata_type_result.ErrorMessage);
                                e.Cancel = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception during either browse is logged, shown to the user and cancels the
                // browse.
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
                e.Cancel = true;
            }

        }

    }
}
