/*
 * Lets a user pick a fundraising campaign for a KFI field, either from a fixed drop-down filled
 * with the campaign list or through a search window behind an editable field. SettingDefinitions
 * declares the options, and the other methods read them back by the same constant ids.
 * GetFieldValues and ShowBrowseDialog each build an ApiClientFactory from the connection settings
 * and pass it to SelectCampaign. SelectCampaign chooses the mode from the DisplayAsList checkbox
 * and fills the caller's display and hidden lists through a KfiBrowseValueBuilder, using the
 * configured format strings.
 */
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;

internal class CampaignKfiBrowseProvider(Connector connector) : IKfiBrowse
{
    /// <summary>
    /// These setting ids are shared between SettingDefinitions and every reader below, so renaming
    /// one in only one place breaks the lookup of the stored value.
    /// </summary>
    private const string INCLUDE_INACTIVE = "IncludeInactive";
    private const string DISPLAY_AS_LIST_PARAM_ID = "DisplayAsList";
    private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
    private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

    /// <summary>
    /// Hidden text setting that is passed to the window manager as the search window's position.
    /// </summary>
    private const string SEARCH_WINDOW_POSITION = "SearchWindowPosition";

    private readonly Connector _connector = connector;

    #region IKfiBrowse

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        // The checkbox stores "true" or "false", and SelectCampaign applies it to both the list
        // fetch and the search window.
        kfi_field_settings.AddCheckBoxSetting(INCLUDE_INACTIVE, "Include Inactive", "Include inactive Campaigns", "true", "false");

        kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST_PARAM_ID, "Display As List", "Check this option to display items in a drop down list when browsing for Appeals, Funds, or Packages");

        // The display format defaults to "{Id}", but the output format has no default, so hidden
        // data stays off until the user fills it in (see FieldReturnsHiddenData).
        kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")", ConnectorBrowseButtons.None, default(ConnectorEditModes), "{Id}");
        kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")", ConnectorBrowseButtons.None);

        kfi_field_settings.AddTextSetting(SEARCH_WINDOW_POSITION, "Search Window Position");
        kfi_field_settings[SEARCH_WINDOW_POSITION].Visible = false;

        return true;
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        // A blank output format gives false, while a format such as "{LookupId}" gives true.
        returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
        return ActionResult.Success;
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
        // List mode gives a fixed drop-down filled by GetFieldValues; otherwise the field stays
        // editable and its value comes from the search window in ShowBrowseDialog.
        if (kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked)
        {
            field_type = KfiFieldTypes.Single_Line_Fixed_List;
        }
        else
        {
            field_type = KfiFieldTypes.Single_Line_Editable;
        }
        return ActionResult.Success;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var factory = new ApiClientFactory(context, _connector, connection_settings);

            // Both lists are emptied before SelectCampaign appends to them, so repeated loads do
            // not stack entries; ShowBrowseDialog does not clear them.
            display_values.Clear();
            hidden_values.Clear();

            return SelectCampaign(context, factory, kfi_field_settings, display_values, hidden_values);
        }
        catch (Exception ex)
        {
            // SelectCampaign catches its own exceptions, so this handler mainly sees failures from
            // building the factory or clearing the lists.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Error;
        }
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var factory = new ApiClientFactory(context, _connector, connection_settings);

            return SelectCampaign(context, factory, kfi_field_settings, display_values, hidden_values);
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Error;
        }
    }

    private static ActionResult SelectCampaign(IContext context, ApiClientFactory client_factory, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var include_inactive = kfi_field_settings[INCLUDE_INACTIVE].Checked;

            // The builder is configured once with the list flag and both format strings, and then
            // serves whichever branch runs.
            var value_builder = new KfiBrowseValueBuilder(kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

            if (kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked)
            {
                // An empty entry goes at the top of the display list before PopulateValues appends
                // the campaigns.
                display_values.Add("");

                // The client is disposed when this block ends, so the campaigns are populated
                // inside the block while it is still open.
                using (var client = client_factory.CreateFundraisingClient())
                {
                    context.Logger.LogInformation("Fetching Campaigns list: IncludeInactive={0}", include_inactive);

                    // The collection calls the delegate with an offset and a limit and forwards
                    // them, with the inactive filter, to the campaign list request, so campaigns
                    // are fetched page by page.
                    var campaigns = new SkyApi.Virtualisation.VirtualCollection<SkyApi.Fundraising.Models.Campaign>((offset, limit) => client.CampaignlistAsync(include_inactive: include_inactive, limit: limit, offset: offset), 500);

                    context.Logger.LogInformation("Displaying items in drop down list");

                    value_builder.PopulateValues(new CampaignReader(context.Logger), campaigns, display_values, hidden_values);

                    return ActionResult.Success;
                }
            }
            else
            {
                var window = new Windows.CampaignSearchWindow(context.Logger, client_factory)
                {
                    IncludeInactive = include_inactive
                };

                // ShowDialog returns a nullable bool, and only true counts as a selection; false
                // or null returns Cancel and leaves both lists untouched.
                if (context.GetService<IWindowManager>().ShowDialog(window, position: kfi_field_settings[SEARCH_WINDOW_POSITION], owner_handle: context.OwnerWindowHandle) == true)
                {
                    // After a true result SelectedItem is taken to be set, which is why the
                    // null-forgiving operator is used here and below.
                    context.Logger.LogInformation($"User selected campaign: {window.SelectedItem!.Id}");

                    value_builder.PopulateValues(new CampaignReader(context.Logger), window.SelectedItem, display_values, hidden_values);

                    return ActionResult.Success;
                }

                return ActionResult.Cancel;
            }
        }
        catch (AggregateException ex)
        {
            // Failures from blocking calls arrive wrapped, and Flatten unwraps nested aggregates
            // so that the user sees the message of the first inner exception.
            var inner_ex = ex.Flatten().InnerException;
            context.Logger.LogWarning(inner_ex, inner_ex!.ToString());
            context.LogUserErrorMessage(inner_ex!.Message);
            return ActionResult.Error;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Error;
        }
    }

    #endregion IKfiBrowse
}
