/*
 * Lets a field pick a Fund, either from a drop-down of all Funds or from a modal search window.
 * The per-field settings decide the mode: GetKfiFieldType reads DisplayAsList to choose dropdown
 * or browse, and FieldReturnsHiddenData reads the output format. GetFieldValues and
 * ShowBrowseDialog both build an ApiClientFactory and call SelectFund. SelectFund branches on
 * DisplayAsList again, so the mode comes from the setting and not from which entry point called
 * it. Both branches pass their Funds to KfiBrowseValueBuilder, which writes display_values and
 * hidden_values using the two format strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PriraTor.Connectors.RaisersEdgeNxt.Client.Windows;
using PriraTor.Connectors.RaisersEdgeNxt.Library;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    internal class FundKfiBrowseProvider : IKfiBrowse
    {
        #region Constants

        /// <summary>
        /// These ids are the keys that SettingDefinitions registers and that every later
        /// kfi_field_settings[...] lookup uses, so the two must stay identical.
        /// </summary>
        private const string INCLUDE_INACTIVE = "IncludeInactive";
        private const string DISPLAY_AS_LIST_PARAM_ID = "DisplayAsList";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";
        private const string SEARCH_WINDOW_POSITION = "SearchWindowPosition";

        #endregion

        #region Constructors

        private readonly Connector _connector;

        public FundKfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        #endregion

        #region Methods

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(INCLUDE_INACTIVE, "Include Inactive", "Include inactive Funds", "true", "false", false);

            // "Display As List" setting
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST_PARAM_ID, "Display As List", "Check this option to display items in a drop down list when browsing for Appeals, Funds, or Packages");

            // "Display Value Format" setting
            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")", ConnectorBrowseButtons.cbbConnector, ConnectorEditModes.celKfiMetaField, "{Id}");

            // "Output Value Format" setting
            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format",
                "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")",
                ConnectorBrowseButtons.cbbConnector, ConnectorEditModes.celKfiMetaField);

            // "Search Window Position" setting (invisible)
            kfi_field_settings.AddTextSetting(SEARCH_WINDOW_POSITION, "Search Window Position");
            // The position setting stays hidden from the user. It is handed to ShowDialog as a
            // settings object, so the search window's position is kept with the field's settings.
            kfi_field_settings[SEARCH_WINDOW_POSITION].Visible = false;

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Hidden data is returned only when an output format is set: "{LookupId}" gives true,
            // while an empty or null format gives false.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // A checked DisplayAsList makes the field a dropdown, filled by GetFieldValues;
            // otherwise it is a browse field that opens the search window.
            if (kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked)
            {
                field_type = KfiFieldTypes.mpDropdown;
            }
            else
            {
                field_type = KfiFieldTypes.mpBrowse;
            }
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // The factory is built from this call's connection settings. The outer catch
                // covers its construction, because SelectFund handles its own exceptions.
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                // This is the same call ShowBrowseDialog makes; the branch taken depends only on
                // the DisplayAsList setting.
                return SelectFund(context, client_factory, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                return SelectFund(context, client_factory, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Returns Complete when values were written, Cancel when the search window closes without
        /// a confirmed selection, and Error after logging and reporting any exception. The value
        /// lists change only on Complete.
        /// </summary>
        private static ActionResult SelectFund(IContext context, ApiClientFactory client_factory, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var include_inactive = kfi_field_settings[INCLUDE_INACTIVE].Checked;

                // The builder gets the list flag and both format strings, for example "{Id}" for
                // display, so both branches format their output the same way.
                var value_builder = new KfiBrowseValueBuilder(kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked,
                    kfi_field_settings[DISPLAY_VALUE_FORMAT].Value,
                    kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

                if (kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked)
                {
                    // The loader lambda closes over client, which is disposed when this using
                    // block ends, so PopulateValues must read everything it needs from data inside
                    // the block.
                    using (var client = client_factory.CreateFundraisingClient())
                    {
                        context.Logger.LogInformation("Fetching Funds list: IncludeInactive={0}", include_inactive);
                        // The collection calls the lambda with an offset and a limit, and the
                        // lambda passes them to the fund list request together with the
                        // include-inactive flag.
                        var data = new VirtualCollection<SkyApi.Fundraising.Models.Fund>
                        (
                            (offset, limit) => client.FundlistAsync(includeInactive: include_inactive, limit: limit, offset: offset),
                            500
                        );

                        context.Logger.LogInformation("Displaying items in drop down list");
                        // Here the whole collection is passed, so every Fund becomes an entry in
                        // the drop-down.
                        value_builder.PopulateValues(new FundReader(context.Logger), data, display_values, hidden_values);

                        return ActionResult.Complete;
                    }
                }
                else
                {
                    // Browse is a UI operation, so we need to use the provided window manager to find a UI owner.
                    var fund_window = new FundSearchWindow(context.Logger, client_factory)
                    {
                        IncludeInactive = include_inactive,
                    };

                    // The result is checked with == true, so both false and null lead to Cancel.
                    var window_result = context.GetService<IWindowManager>()
                                               .ShowDialog(fund_window,
                                                   kfi_field_settings[SEARCH_WINDOW_POSITION],
                                                   context.OwnerWindowHandle,
                                                   Sdk.UI.WindowStartupLocation.StaggeredParent);

                    // Don't set any return values if the user has cancelled
                    if (window_result == true)
                    {
                        // SelectedItem is read only after the dialog is confirmed, and this code
                        // expects it to be set at that point.
                        context.Logger.LogInformation("User selected fund: " + fund_window.SelectedItem.Id);

                        // This overload takes the single chosen Fund, so the lists receive one
                        // entry instead of the full list.
                        value_builder.PopulateValues(new FundReader(context.Logger), fund_window.SelectedItem, display_values, hidden_values);

                        return ActionResult.Complete;
                    }
                    else
                    {
                        return ActionResult.Cancel;
                    }
                }
            }
            catch (AggregateException ae)
            {
                // Flatten merges nested AggregateExceptions, and InnerException gives the first
                // underlying error. The log and the user then see the real cause instead of the
                // wrapper.
                var e = ae.Flatten().InnerException;
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage(e.Message);
                return ActionResult.Error;
            }
            catch (Exception e)
            {
                // Any other exception, such as one from the window manager or the value builder,
                // is logged and reported the same way.
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage(e.Message);
                return ActionResult.Error;
            }
        }

        #endregion
    }
}
