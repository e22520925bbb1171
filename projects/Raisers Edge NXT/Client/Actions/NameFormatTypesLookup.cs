using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core.Client;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

/// <summary>
/// A KFI browse provider that lists the name format types
/// </summary>
internal class NameFormatTypesLookup : IKfiBrowse
{
    private readonly Connector _connector;

    public NameFormatTypesLookup(Connector connector)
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
        // This provider needs no per-field settings.
        return true;
    }

    /// <summary>
    /// This function is called to determine if the specified KFI field returns hidden data.  This provider
    /// only returns display values, so no hidden data is returned.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="connection_settings"></param>
    /// <param name="kfi_field_settings"></param>
    /// <param name="returns_hidden_data"></param>
    /// <returns></returns>
    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        returns_hidden_data = false;
        return ActionResult.Success;
    }

    /// <summary>
    /// This function determines what type of KFI field is to be used to display the returned data.  In this
    /// case we are implementing a drop down list.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="connection_settings"></param>
    /// <param name="kfi_field_settings"></param>
    /// <param name="field_type"></param>
    /// <returns></returns>
    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
        // Fixed as a ComboBox, so ShowBrowseDialog is never expected to be called for this field.
        field_type = KfiFieldTypes.ComboBox;
        return ActionResult.Success;
    }

    /// <summary>
    /// This function is called by ezecapture to combobox values for this field when
    /// it is a drop down list.  This action is only called when the GetKfiFieldType() function
    /// returns a type of KfiFieldTypes.ComboBox.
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

            using (var client = client_factory.CreateConstituentClient())
            {
                context.Logger.LogInformation("Getting Name Format Types list");

                // Task.Run avoids a deadlock on the caller's synchronisation context.
                // GetAwaiter().GetResult() surfaces the original exception rather than an
                // AggregateException.
                var response = Task.Run(() => client.NameformattypesAsync()).GetAwaiter().GetResult();

                // Clearing only after a successful response leaves the caller's list unchanged
                // when the request fails.
                display_values.Clear();

                // Type names are added exactly as returned, in the API's order, with no
                // de-duplication. hidden_values stays untouched, consistent with
                // FieldReturnsHiddenData returning false.
                foreach (var entry in response.Value)
                {
                    display_values.Add(entry);
                }

                return ActionResult.Success;
            }
        }
        catch (Exception e)
        {
            // Failures are logged with their full detail, only the message is shown to the user,
            // and Failure is returned instead of letting the exception reach the host.
            context.Logger.LogWarning(e, e.ToString());
            context.LogUserErrorMessage(e.Message);
            return ActionResult.Failure;
        }
    }

    /// <summary>
    /// This function is called by ezecapture when the user selects to show the browse dialog for this field.  It
    /// only applies when the combo/drop down is not displayed, or in conjuction with a drop list when left clicking
    /// on the combo causes it to keep dropping down.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="connection_settings"></param>
    /// <param name="kfi_field_settings"></param>
    /// <param name="display_values"></param>
    /// <param name="hidden_values"></param>
    /// <returns></returns>
    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        // Since the field is only a drop down list, this function should never be called since
        // ezecapture doesn't need to display our browse window
        throw new NotSupportedException();
    }
}
