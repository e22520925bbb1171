/*
 * Lets a KFI field pick an appeal, either from a drop-down list built by paging through the
 * fundraising API or from a search dialog. SettingDefinitions declares the field's settings, and
 * the other members read them back by the same constant keys. DisplayAsList chooses both the field
 * type and the branch SelectAppeal takes, and IncludeInactive filters the appeals. The two format
 * settings drive the KfiBrowseValueBuilder that writes the chosen appeal into the display and
 * hidden value lists. GetFieldValues and ShowBrowseDialog each build an API client factory from
 * the connection settings and hand off to SelectAppeal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client.Windows;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    internal class AppealKfiBrowseProvider : IKfiBrowse
    {
        #region Private members

        /// <summary>
        /// Keys under which SettingDefinitions registers the field settings; every other method
        /// looks the settings up by these same keys, so changing one here changes all of its
        /// lookups together.
        /// </summary>
        private const string INCLUDE_INACTIVE = "IncludeInactive";
        private const string DISPLAY_AS_LIST_PARAM_ID = "DisplayAsList";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";
        private const string SEARCH_WINDOW_POSITION = "SearchWindowPosition";

        /// <summary>
        /// Connector passed to each ApiClientFactory built here; it is the provider's only state,
        /// so calls do not depend on one another.
        /// </summary>
        private readonly Connector _connector;


        public AppealKfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        #endregion

        #region IActionProvider members

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(AppealKfiBrowseProvider.INCLUDE_INACTIVE, "Include Inactive", "Include inactive Appeals");
            kfi_field_settings.AddCheckBoxSetting(AppealKfiBrowseProvider.DISPLAY_AS_LIST_PARAM_ID, "Display As List", "Check this option to display items in a drop down list when browsing for Appeals, Funds, or Packages");
            // The display format defaults to {Id}, so until it is changed the display value is the
            // selected appeal's Id; names in braces refer to properties of the appeal.
            kfi_field_settings.AddBrowseSetting(AppealKfiBrowseProvider.DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")", ConnectorBrowseButtons.None, ConnectorEditModes.None, "{Id}");
            // The output format has no default, so it stays empty until set, and while it is empty
            // FieldReturnsHiddenData reports no hidden data.
            kfi_field_settings.AddBrowseSetting(AppealKfiBrowseProvider.HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")");
            kfi_field_settings.AddTextSetting(AppealKfiBrowseProvider.SEARCH_WINDOW_POSITION, "Search Window Position", "");
            // The window position is kept as a setting but hidden from the settings UI;
            // SelectAppeal passes the setting object itself, not its value, to the window manager
            // with the search dialog.
            kfi_field_settings[AppealKfiBrowseProvider.SEARCH_WINDOW_POSITION].Visible = false;

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Hidden data is reported only when an output format is set: an empty format gives
            // false, while a format such as {LookupId} gives true.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[AppealKfiBrowseProvider.HIDDEN_VALUE_FORMAT].Value);

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // A checked DisplayAsList makes the field a List, matching the drop-down branch in
            // SelectAppeal; otherwise the field is a single line filled through the search dialog.
            if (kfi_field_settings[AppealKfiBrowseProvider.DISPLAY_AS_LIST_PARAM_ID].Checked)
            {
                field_type = KfiFieldTypes.List;
            }
            else
            {
                field_type = KfiFieldTypes.SingleLine;
            }

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string>? hidden_values)
        {
            // This catch handles failures while building the client factory; exceptions inside
            // SelectAppeal are caught there and come back as Failure.
            try
            {
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                return SelectAppeal(context, client_factory, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Runs the same selection as GetFieldValues, so whether a list is fetched or a dialog is
        /// shown depends only on DisplayAsList, not on which entry point was called.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string>? hidden_values)
        {
            try
            {
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                return SelectAppeal(context, client_factory, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Fills display_values and hidden_values for the chosen appeal or appeals. Returns Success
        /// when values were written, UserCancelled when the dialog closed without a choice, and
        /// Failure after logging and reporting an exception.
        /// </summary>
        private static ActionResult SelectAppeal(IContext context, ApiClientFactory client_factory, ISettings kfi_field_settings, List<string> display_values, List<string>? hidden_values)
        {
            try
            {
                bool include_inactive = kfi_field_settings[AppealKfiBrowseProvider.INCLUDE_INACTIVE].Checked;

                var value_builder = new KfiBrowseValueBuilder(kfi_field_settings[AppealKfiBrowseProvider.DISPLAY_AS_LIST_PARAM_ID].Checked, kfi_field_settings[AppealKfiBrowseProvider.DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[AppealKfiBrowseProvider.HIDDEN_VALUE_FORMAT].Value);

                if (kfi_field_settings[AppealKfiBrowseProvider.DISPLAY_AS_LIST_PARAM_ID].Checked)
                {
                    // An empty entry goes in ahead of the appeals, so the list begins with a blank
                    // choice; display_values is appended to here, not cleared.
                    display_values.Add("");

                    using (var client = client_factory.CreateFundraisingClient())
                    {
                        context.Logger.LogInformation("Fetching Appeals list: IncludeInactive={0}", include_inactive);

                        // The callback turns each offset and limit the collection asks for into an
                        // appeal-list request that honours IncludeInactive. It captures client, so
                        // every fetch it makes must happen before the using block disposes that
                        // client, which is why PopulateValues runs inside the block.
                        VirtualCollection<Appeal> appeals_list = new VirtualCollection<Appeal>((offset, limit) =>
                        {
                            return client.AppeallistAsync(include_inactive: include_inactive, limit: limit, offset: offset);
                        }, 500);

                        context.Logger.LogInformation("Displaying items in drop down list");

                        // Populate display value from list of appeals
                        value_builder.PopulateValues(new AppealReader(context.Logger), appeals_list, display_values, hidden_values);

                        return ActionResult.Success;
                    }
                }
                else
                {
                    var search_window = new AppealSearchWindow(context.Logger, client_factory)
                    {
                        IncludeInactive = include_inactive
                    };

                    // Show search window
                    var result = context.GetService<IWindowManager>().ShowDialog(search_window, kfi_field_settings[AppealKfiBrowseProvider.SEARCH_WINDOW_POSITION], context.OwnerWindowHandle, WindowStartupLocation.StaggeredParent);

                    // Only a true dialog result counts as a choice; any other result falls through
                    // to UserCancelled.
                    if (result == true)
                    {
                        context.Logger.LogInformation("User selected appeal: " + search_window.SelectedItem.Id);

                        // Populate values from the selected appeal
                        value_builder.PopulateValues(new AppealReader(context.Logger), search_window.SelectedItem, display_values, hidden_values);

                        return ActionResult.Success;
                    }
                }

                return ActionResult.UserCancelled;
            }
            catch (AggregateException aggregate_exception)
            {
                // Flattening unwraps nested aggregate exceptions, so the first underlying
                // exception's message is logged and shown to the user rather than the aggregate's
                // generic text.
                var exception = aggregate_exception.Flatten().InnerException;
                context.Logger.LogWarning(exception, exception.ToString());
                context.LogUserErrorMessage(exception.Message);

                return ActionResult.Failure;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failure;
            }
        }

        private static LookupResult GetLookupResultFromItem(IModelDataReader reader, object item, string display_format, string value_format)
        {
            MatchEvaluator evaluator = match => reader.GetPropertyValueAsString(item, match.Groups[1].Value, true);

            return new LookupResult()
            {
                DisplayValue = Regex.Replace(display_format, "\\{([^\\}]+)\\}", evaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(value_format, "\\{([^\\}]+)\\}", evaluator, RegexOptions.IgnoreCase),
            };
        }

        #endregion
    }
}
