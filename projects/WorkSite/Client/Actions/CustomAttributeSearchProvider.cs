/*
 * Lets a field pick one value of a numbered custom attribute through a modal search form.
 * SettingDefinitions declares the per-field settings. ShowBrowseDialog reads them back, expands
 * placeholders, gets a connected client from the shared Connector, fills SearchFormParameters and
 * shows WorkSiteSearch_Form. The chosen value goes into display_values only when the dialog
 * returns OK, and hidden_values is never touched. The field always reports itself as a list with
 * no hidden data, and GetFieldValues throws, so values come only from the dialog.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Connectors.WorkSite.Client.Actions;

internal class CustomAttributeSearchProvider : IKfiBrowse
{
    /// <summary>
    /// Setting keys. SettingDefinitions and ShowBrowseDialog must use the same strings, or the
    /// lookup in ShowBrowseDialog will not find what was defined.
    /// </summary>
    private const string CUSTOM_ATTRIBUTE_NUMBER = "CustomAttributeNumber";
    private const string PARENT_CUSTOM_ATTRIBUTE_NAME = "ParentCustomAttributeName";
    private const string FORM_POSITION = "FormPosition";
    
    /// <summary>
    /// Each provider built from the same Connector shares its single cached client.
    /// </summary>
    private readonly Connector _connector;

    public CustomAttributeSearchProvider(Connector connector)
    {
        _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        // Define the available settings.
        kfi_field_settings.AddTextSetting(CUSTOM_ATTRIBUTE_NUMBER, "Custom attribute number", "Specify the custom attribute, between 1 and 30, to lookup", Sdk.Client.ConnectorTextBoxValidations.Integer, "1");

        kfi_field_settings.AddTextSetting(PARENT_CUSTOM_ATTRIBUTE_NAME, "Restrict view using parent attribute name", string.Empty);

        kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", string.Empty);
        // FormPosition is hidden from the user. The whole ISetting, not its value, is handed to
        // the dialog.
        kfi_field_settings[FORM_POSITION].Visible = false;

        return true;
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        // No hidden values are produced, which matches ShowBrowseDialog leaving hidden_values
        // alone.
        returns_hidden_data = false;
        return ActionResult.OK;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        throw new NotSupportedException();
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
        field_type = KfiFieldTypes.List;
        return ActionResult.OK;
    }
    
    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        // Placeholders are expanded only for non-empty values, so a null or empty setting comes
        // back unchanged. Each read is logged at debug level.
        string GetSettingValue(string setting_id)
        {
            var value = kfi_field_settings[setting_id].Value;
            if (!string.IsNullOrEmpty(value))
            {
                value = context.ReplacePlaceholders(value);
            }
            context.Logger.LogDebug($"Setting '{setting_id}' = '{value}'");
            return value;
        }
        try
        {
            // Create the connection to the DMS
            if (!_connector.CreateConnection(context, connection_settings, out var client))
            {
                return ActionResult.Exception;
            }

            // CustomAttributeNumber uses int.Parse on the expanded setting, so a blank or
            // non-numeric value such as "abc" throws. The catch block below turns that into
            // ActionResult.Exception.
            SearchFormParameters parameters = new SearchFormParameters()
                                              {
                                                  DatabaseName = client.ConnectionParams.Database,
                                                  AutoSearch = false,
                                                  CustomAttributeNumber = int.Parse(GetSettingValue(CUSTOM_ATTRIBUTE_NUMBER)),
                                                  ParentCustomAttributeName = GetSettingValue(PARENT_CUSTOM_ATTRIBUTE_NAME),
                                                  FormTitle = "PriraTor - WorkSite Custom Attribute Lookup",
                                                  SearchMode = SearchModes.CustomAttribute
                                              };

            using WorkSiteSearch_Form form = new WorkSiteSearch_Form();
            ISetting form_position = kfi_field_settings[FORM_POSITION];
            // Starts empty and is filled by the dialog through the ref argument.
            string custom_attribute_value = "";

            if (form.ShowDialog(context, client, form_position, context.OwnerWindowHandle, parameters, ref custom_attribute_value) == DialogResult.OK)
            {
                // Clearing first leaves exactly one entry, the chosen attribute value.
                display_values.Clear();
                display_values.Add(custom_attribute_value);
                return ActionResult.OK;
            }

            // Any non-OK dialog result maps to Cancel and leaves display_values as it was.
            return ActionResult.Cancel;
        }
        catch (Exception e)
        {
            // The full exception goes to the log, and only the short message is shown to the user.
            context.Logger.LogWarning(e, e.ToString());
            context.LogUserErrorMessage("ShowBrowseDialog Ex: " + e.Message);
            return ActionResult.Exception;
        }
    }
}
