/*
 * Fills a text field with a value the user picks in a quick-add profile browse dialog.
 * SettingDefinitions registers one hidden setting for the form position. ShowBrowseDialog creates
 * a client from the connection settings and reads that setting back through LoadSettings. It then
 * passes both to Utilities.BrowseQuickAddProfiles and stores the picked value as the field's only
 * display value. GetFieldValues throws NotSupportedException, so the field gets its value through
 * the dialog path, and it reports no hidden data.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
  internal class ChooseQuickAddProfileProvider :
    IKfiBrowse
  {
    /// <summary>
    /// Setting key shared by SettingDefinitions and LoadSettings; both must use the same string or
    /// the lookup in LoadSettings targets a different setting.
    /// </summary>
    private const string FORM_POSITION = "FormPosition";

    private readonly IClientConnector _connector;

    public ChooseQuickAddProfileProvider(IClientConnector connector)
    {
      _connector = connector;
    }

    #region IActionProvide 

    public bool
    SettingDefinitions(
      IContext context,
      ISettings kfi_field_settings)
    {
      kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.None);
      // Hidden from the settings list, but LoadSettings still reads it and hands it to the dialog.
      kfi_field_settings[FORM_POSITION].Visible = false;

      return true;
    }

    private static ChooseQuickAddProfileProviderSettings
    LoadSettings(
      ISettings action_settings)
    {
      // The ISetting object itself, not its string Value, is handed on to the browse dialog.
      return new ChooseQuickAddProfileProviderSettings
      {
        FormPosition = action_settings[FORM_POSITION],
      };
    }
    #endregion

    #region IKfiBrowse

    public ActionResult
    FieldReturnsHiddenData(
      IContext context,
      ISettings connection_settings,
      ISettings kfi_field_settings,
      out bool returns_hidden_data)
    {
      // Because this reports false, ShowBrowseDialog fills only display_values and leaves
      // hidden_values alone.
      returns_hidden_data = false;
      return ActionResult.Success;
    }

    public ActionResult
    GetFieldValues(
      IContext context,
      ISettings connection_settings,
      ISettings kfi_field_settings,
      List<string> display_values,
      List<string> hidden_values)
    {
      throw new NotSupportedException();
    }

    public ActionResult
    GetKfiFieldType(
      IContext context,
      ISettings connection_settings,
      ISettings kfi_field_settings,
      out KfiFieldTypes field_type)
    {
      field_type = KfiFieldTypes.Text;
      return ActionResult.Success;
    }

    public ActionResult
    ShowBrowseDialog(
      IContext context,
      ISettings connection_settings,
      ISettings kfi_field_settings,
      List<string> display_values,
      List<string> hidden_values)
    {
      try
      {
        // A client that cannot be created ends the browse with GeneralError before any dialog is
        // shown.
        if (!_connector.CreateClient(context, connection_settings, out var client))
          return ActionResult.GeneralError;

        var settings = LoadSettings(kfi_field_settings);

        context.Logger.LogInformation("Executing BrowseQuickAddProfiles");
        var res = Utilities.BrowseQuickAddProfiles(context, client, "Quick Add Profiles", context.OwnerWindowHandle, settings.FormPosition);
        if (res.Success)
        {
          // Clearing before adding leaves the field with exactly one value, the new selection,
          // replacing whatever it held.
          display_values.Clear();
          display_values.Add(res.Value);
          return ActionResult.Success;
        }

        // An unsuccessful browse shows its error message to the user but is returned as Cancelled,
        // not as an error.
        context.LogUserErrorMessage(res.ErrorMessage);
        return ActionResult.Cancelled;
      }
      catch (Exception ex)
      {
        // Any exception from client creation, settings loading or the dialog is logged in full,
        // shown briefly to the user, and mapped to GeneralError.
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
        return ActionResult.GeneralError;
      }
    }
    #endregion
  }

  class ChooseQuickAddProfileProviderSettings
  {
    public ISetting FormPosition { get; set; }
  }
}
