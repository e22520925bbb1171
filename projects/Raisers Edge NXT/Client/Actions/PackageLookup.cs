/*
 * Builds a drop-down list of fundraising Packages for a field. SettingDefinitions registers an
 * appeal filter, an inactive flag and two value formats, and hooks OnSettingBrowsing so the browse
 * buttons can fill those settings from an appeal search window or a package property picker.
 * GetFieldValues reads the same settings and pages packages from the fundraising client through a
 * VirtualCollection. KfiBrowseValueBuilder then formats each package into the display and hidden
 * lists. The field reports itself as LookupSelfLinking, and ShowBrowseDialog throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.RaisersEdgeNxt.Client.Windows;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups.ModelReaders;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    /// <summary>
    /// Holds no state beyond the connector, so every call builds its own client factory from the
    /// connection settings it is given.
    /// </summary>
    internal class PackageLookup : IKfiBrowse
    {
        /// <summary>
        /// These ids must match between the settings registered in SettingDefinitions, the switch
        /// in OnSettingBrowsing and the reads in GetFieldValues, or lookups by id and browse
        /// handling stop lining up.
        /// </summary>
        private const string APPEAL_IDS = "AppealIds";
        private const string INCLUDE_INACTIVE = "IncludeInactive";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";
        /// <summary>
        /// Passed with the context and connection settings to each ApiClientFactory, both when
        /// browsing for appeals and when fetching packages.
        /// </summary>
        private readonly Connector _connector;

        public PackageLookup(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // Not editable, so the value changes only through the browse button, which appends
            // appeal ids to it.
            kfi_field_settings.AddBrowseSetting(
                APPEAL_IDS, "Appeal Ids", "Filter Packages using these comma delimited Appeal Ids",
                ConnectorBrowseButtons.OpenDialog, ConnectorEditModes.NotEditable,
                "", "",
                ""
            );

            // Stores "true" when checked and "false" when not, unchecked by default;
            // GetFieldValues reads it through Checked.
            kfi_field_settings.AddCheckBoxSetting(
                INCLUDE_INACTIVE, "Include Inactive", "Include inactive Packages",
                "true", "false", false,
                "",
                ""
            );

            // Defaults to "{Id}", so each list entry shows the package Id until a different format
            // is picked.
            kfi_field_settings.AddBrowseSetting(
                DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")",
                ConnectorBrowseButtons.OpenDialog, ConnectorEditModes.NotEditable,
                "{Id}"
            );

            // Empty by default, which makes FieldReturnsHiddenData report no hidden data until an
            // output format is chosen.
            kfi_field_settings.AddBrowseSetting(
                HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")",
                ConnectorBrowseButtons.OpenDialog, ConnectorEditModes.NotEditable,
                ""
            );

            kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // Only the appeal and format settings have browse handling; any other setting id
                // falls through and leaves the value as it was.
                switch (e.CurrentSetting.Id)
                {
                    case APPEAL_IDS:
                        var client_factory = new ApiClientFactory(e.Context, this._connector, e.ConnectionSettings);
                        var dialog = new AppealSearchWindow(e.Context.Logger, client_factory);
                        // ShowDialog returns a nullable bool, so only an explicit true adds an id;
                        // a cancel or null result changes nothing.
                        if (e.Context.GetService<IWindowManager>().ShowDialog(dialog, e.Context.OwnerWindowHandle) == true)
                        {
                            // A comma goes in only when a value is already there, e.g. "12" plus a
                            // selected appeal 34 gives "12,34", while an empty value gives just
                            // "34".
                            if (!string.IsNullOrEmpty(e.NewValue))
                                e.NewValue += ",";
                            e.NewValue += dialog.SelectedItem.Id;
                        }
                        break;
                    case DISPLAY_VALUE_FORMAT:
                    case HIDDEN_VALUE_FORMAT:
                        var model_reader = new PackageReader(e.Context.Logger);
                        if (e.Context.GetService<IFormTools>().ShowChooseFromListForm(
                            "Package Properties", "", model_reader.PropertyNames, null, true, out IEnumerable<string> selected_values, null, e.Context.OwnerWindowHandle) == ActionResult.Ok
                        )
                        {
                            // The triple braces yield literal braces around each name, e.g. Id
                            // becomes "{Id}". The picks are joined with spaces and appended with
                            // no separator in front, so an existing "{Id}" plus a picked Name
                            // gives "{Id}{Name}".
                            var values = selected_values.Select(n => $"{{{n}}}");
                            e.NewValue += string.Join(" ", values);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user but not rethrown, so a failed browse
                // leaves the setting usable.
                e.Context.Logger.LogWarning(ex, ex.ToString(), Array.Empty<object>());
                e.Context.LogUserErrorMessage(ex.Message);
            }
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Hidden data is reported exactly when an output format has been set.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
            return ActionResult.Ok;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.LookupSelfLinking;
            return ActionResult.Ok;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // Get the required settings
                var appeal_ids = context.ReplacePlaceholders(kfi_field_settings[APPEAL_IDS].Value);
                // The null-conditional leaves the list null if the replaced value is null.
                // RemoveEmptyEntries drops empty parts but does not trim, e.g. "12,,34," gives
                // ["12","34"] and "12, 34" keeps " 34" with its space.
                var appeal_ids_list = appeal_ids?
                    .Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                var include_inactive = kfi_field_settings[INCLUDE_INACTIVE].Checked;
                var value_builder = new KfiBrowseValueBuilder(true, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

                // Create Fundraising ApiClient
                var client_factory = new ApiClientFactory(context, this._connector, connection_settings);
                // PopulateValues runs inside this block because the collection's page delegate
                // calls this client, which is disposed when the block exits.
                using (var client = client_factory.CreateFundraisingClient())
                {
                    context.Logger.LogInformation("Fetching Packages list: AppealIds={0}, IncludeInactive={1}", appeal_ids, include_inactive);

                    // The delegate receives offset then limit, but PackageListAsync takes limit
                    // before offset, so the arguments are swapped on purpose.
                    var collection = new VirtualCollection<Package>(
                        (offset, limit) => client.PackageListAsync(appeal_ids_list, null, null, null, include_inactive, limit, offset),
                        500
                    );

                    context.Logger.LogInformation("Displaying items in drop down list");
                    value_builder.PopulateValues(new PackageReader(context.Logger), collection, display_values, hidden_values);

                    return ActionResult.Ok;
                }
            }
            catch (AggregateException ex)
            {
                // Flatten merges nested AggregateExceptions, and only the first inner exception is
                // logged and shown to the user.
                var e = ex.Flatten();
                var ie = e.InnerException;
                context.Logger.LogWarning(ie, ie.ToString(), Array.Empty<object>());
                context.LogUserErrorMessage(ie.Message);
                return ActionResult.Error;
            }
            catch (Exception ex)
            {
                // Any other failure is reported the same way and the field gets an Error result
                // instead of an exception.
                context.Logger.LogWarning(ex, ex.ToString(), Array.Empty<object>());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // A self-linking lookup is filled through GetFieldValues, so no browse dialog is
            // offered.
            throw new NotSupportedException();
        }
    }
}
