using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core.Client;
using PriraTor.Connectors.Shared.Core.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

/// <summary>
/// A KFI browse provider that uses the lookup query syntax to output values to be displayed in a drop down
/// or browse window and values than can be used to populate ezecapture metadata fields
/// </summary>
internal class LookupValueKfiBrowseProvider : IKfiBrowse
{
    private const string LOOKUP_QUERY_PARAM_ID = "LookupQuery";
    private const string DISPLAY_AS_LIST_PARAM_ID = "DisplayAsList";
    private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
    private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

    private readonly Connector _connector;

    public LookupValueKfiBrowseProvider(Connector connector)
    {
        _connector = connector;
    }

    /// <summary>
    /// This function is used by prirator to generate a list of settings that are displayed to the admin when setting
    /// up the form recognition script / indexing configuration.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="kfi_field_settings"></param>
    /// <returns></returns>
    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        // Define the settings that are collected from the search script designer
        kfi_field_settings.AddTextSetting(
            LOOKUP_QUERY_PARAM_ID, "Lookup Query", "Enter the lookup query that should be used to find the target item");
        kfi_field_settings.AddCheckBoxSetting(
            DISPLAY_AS_LIST_PARAM_ID, "Display As List", "Display items in a drop down list");
        // The display format defaults to "{Id}", so a field with no format entered still shows
        // something. The output format has no default, which leaves hidden data switched off.
        kfi_field_settings.AddBrowseSetting(
            DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")",
            ConnectorBrowseButtons.None, ConnectorEditModes.Normal, "{Id}");
        kfi_field_settings.AddBrowseSetting(
            HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")");

        return true;
    }

    /// <summary>
    /// This function is called to determine if the specified KFI field returns hidden data
    /// </summary>
    /// <param name="context"></param>
    /// <param name="connection_settings"></param>
    /// <param name="kfi_field_settings"></param>
    /// <param name="returns_hidden_data"></param>
    /// <returns></returns>
    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        // Hidden data is reported only when an output format has been configured. An empty format
        // means only display values are produced.
        returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
        return ActionResult.Success;
    }

    /// <summary>
    /// This function determines what type of KFI field is to be used to display the returned data.  In this
    /// case we are implementing a browse which can either be a drop down list or an edit field with a browse
    /// button
    /// </summary>
    /// <param name="context"></param>
    /// <param name="connection_settings"></param>
    /// <param name="kfi_field_settings"></param>
    /// <param name="field_type"></param>
    /// <returns></returns>
    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
        // DropList when the admin ticked Display As List. Otherwise it is a Browse field, and the
        // values come from ShowBrowseDialog.
        if (kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked)
        {
            field_type = KfiFieldTypes.DropList;
        }
        else
        {
            field_type = KfiFieldTypes.Browse;
        }

        return ActionResult.Success;
    }

    /// <summary>
    /// This function is called by ezecapture to combobox values for this field when
    /// it is a drop down list.  ezecapture only calls this function if GetKfiFieldType() returns the type as being
    /// KfiFieldTypes.DropList.
    /// 
    /// Since the above functions specify that we are implementing a drop down list, this function
    /// is called to populate the drop down list with values.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="connection_settings"></param>
    /// <param name="kfi_field_settings"></param>
    /// <param name="display_values"></param>
    /// <param name="hidden_values"></param>
    /// <returns></returns>
    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var client_factory = new ApiClientFactory(context, _connector, connection_settings);
            // Both lists are cleared before the lookup, so a failed lookup returns Failure with
            // them empty rather than holding stale values.
            display_values.Clear();
            hidden_values.Clear();

            // Only output display values to the drop down list
            return LookupValue(context, client_factory, true, kfi_field_settings, display_values, hidden_values);
        }
        catch (Exception e)
        {
            context.Logger.LogWarning(e, e.ToString());
            context.LogUserErrorMessage(e.Message);
            return ActionResult.Failure;
        }
    }

    /// <summary>
    /// This function is called by ezecapture when the user selects to show the browse dialog for this field.  It
    /// only applies when the combo/drop down is not displayed, or in conjuction with a drop list when left clicking
    /// on the combo causes it to keep dropping down.  Regardless, this function will be called if the field
    /// is not displayed as a list (ie. we are only providing a browse button and no drop down / combo box).
    /// </summary>
    /// <param name="context"></param>
    /// <param name="connection_settings"></param>
    /// <param name="kfi_field_settings"></param>
    /// <param name="display_values"></param>
    /// <param name="hidden_values"></param>
    /// <returns></returns>
    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var client_factory = new ApiClientFactory(context, _connector, connection_settings);
            var display_as_list = kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked;
            display_values.Clear();
            hidden_values.Clear();

            // Unlike GetFieldValues, this honours the DisplayAsList setting, so PopulateValues can
            // shape the output for a browse window instead of a list.
            return LookupValue(context, client_factory, display_as_list, kfi_field_settings, display_values, hidden_values);
        }
        catch (Exception e)
        {
            context.Logger.LogWarning(e, e.ToString());
            context.LogUserErrorMessage(e.Message);
            return ActionResult.Failure;
        }
    }

    #region Private Implementation

    private static ActionResult LookupValue(IContext context, ApiClientFactory client_factory, bool display_as_list, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            // Placeholders are replaced before logging, so the logged query shows the resolved
            // text that is actually executed.
            var lookup_query_setting = context.ReplacePlaceholders(kfi_field_settings[LOOKUP_QUERY_PARAM_ID].Value);

            var display_value_format = kfi_field_settings[DISPLAY_VALUE_FORMAT].Value;
            var hidden_value_format = kfi_field_settings[HIDDEN_VALUE_FORMAT].Value;

            context.Logger.LogInformation($"Executing lookup query '{lookup_query_setting}'");

            // The configured query is split on '/' unless it is escaped with '~', and each part
            // then gets its placeholders replaced once. Because splitting happens before
            // replacement, a substituted value containing '/' or placeholder text stays as it is
            // within its own query part.
            var lookup_query_parts = kfi_field_settings[LOOKUP_QUERY_PARAM_ID].Value.SplitIgnoringEscapedDelimiters('/', '~')
                .Select(part => context.ReplacePlaceholders(part));

            // The 1 is passed through to LookupQuery unchanged. The two format strings come
            // straight from the field settings and may be null or empty when the admin left them
            // blank.
            var query = new LookupQuery(lookup_query_parts, 1, display_value_format, hidden_value_format);

            // Use the factory functions
            var lookup_manager = new LookupManager(context.Logger, client_factory);

            // Task.Run keeps the lookup off the caller's synchronisation context. .Result wraps
            // failures in an AggregateException, which the dedicated catch below unwraps.
            var lookup_results = Task.Run(() => lookup_manager.Execute(query)).Result;

            context.Logger.LogInformation($"Lookup returned {lookup_results.Count()} results");

            KfiBrowseValueBuilder.PopulateValues(lookup_results, display_as_list, display_values, hidden_values);

            return ActionResult.Success;
        }
        catch (AggregateException aggregate_exception)
        {
            // Flatten collapses nested AggregateExceptions, so InnerException is the first real
            // cause. Without it, the user would see the generic "One or more errors occurred"
            // text.
            var inner_exception = aggregate_exception.Flatten().InnerException;
            context.Logger.LogWarning(inner_exception, inner_exception.ToString());
            context.LogUserErrorMessage(inner_exception.Message);
            return ActionResult.Failure;
        }
        catch (Exception e)
        {
            context.Logger.LogWarning(e, e.ToString());
            context.LogUserErrorMessage(e.Message);
            return ActionResult.Failure;
        }
    }

    #endregion
}
