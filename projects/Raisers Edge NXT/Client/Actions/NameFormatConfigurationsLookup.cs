using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core.Client;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

/// <summary>
/// A KFI browse provider that lists the name format configurations
/// </summary>
internal class NameFormatConfigurationsLookup : IKfiBrowse
{
    private readonly Connector _connector;

    public NameFormatConfigurationsLookup(Connector connector)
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
        // ComboBox means the list comes from GetFieldValues, and the browse dialog is not
        // supported.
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

            // The client is disposed only after the loop finishes, because the virtual collection
            // goes on calling it while being enumerated.
            using (var client = client_factory.CreateConstituentClient())
            {
                context.Logger.LogInformation("Getting Name Format Configurations list");

                // The virtual collection pages through the list 500 items at a time. The lambda
                // maps the collection's (offset, limit) onto the API's argument order (null,
                // limit, offset), so swapping them would page wrongly.
                var virtual_collection = new VirtualCollection<SkyApi.Constituent.Models.NameFormatConfiguration>(
                    async (offset, limit) => await client.NameformatconfigurationlistAsync(null, limit, offset), 500);

                display_values.Clear();

                // Enumerating the collection is what fetches each page. That is why a failure can
                // happen partway through, with some entries already added before the catch runs.
                foreach (var entry in virtual_collection)
                {
                    // Each entry shows as "Id | Format", for example "3 | First Last". Anything
                    // that reads the selected value back has to split on " | " to recover the Id.
                    display_values.Add($"{entry.Id} | {entry.Format}");
                }

                return ActionResult.Success;
            }
        }
        catch (Exception e)
        {
            // A failure during paging also lands here. display_values may then hold a partial list
            // while the method returns Failure.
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
