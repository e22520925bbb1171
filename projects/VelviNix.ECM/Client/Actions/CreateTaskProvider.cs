/*
 * Fills a field with one or more task definitions that the user builds in CreateTask_Form, encoded
 * as a single string. SettingDefinitions registers two browseable filter settings and three hidden
 * text settings, and hooks OnBrowseSetting. That handler fills either filter with names picked
 * from a browse helper, joined with "||". ShowBrowseDialog loads all five settings and opens the
 * form seeded with the current field value and the recently used action and assignee. On OK it
 * writes the re-encoded task string back into the field, and SaveSettings stores the recent action
 * and assignee so the next dialog starts from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
  /// <summary>
  /// Carries settings from LoadSettings into the form and back. The filters and position are fixed
  /// at load, while the two recent values are updated by ShowCreateTaskForm after an OK and then
  /// read by SaveSettings.
  /// </summary>
  record CreateTaskBrowseSettings
  {
    public string[] TaskActions { get; init; }
    public string[] MemberNames { get; init; }
    public ISetting FormPosition { get; init; }
    public string RecentTaskActionName { get; set; }
    public string RecentTaskAssigneeId { get; set; }
  }

  internal class CreateTaskProvider :
    IKfiBrowse
  {
    private readonly DasConnector _connector;

    /// <summary>
    /// Setting keys used by SettingDefinitions, LoadSettings, SaveSettings and the browse switch in
    /// OnBrowseSetting; all of them must agree.
    /// </summary>
    private const string TASK_ACTIONS = "TaskActions";
    private const string MEMBER_NAMES = "MemberNames";
    private const string FORM_POSITION = "FormPosition";
    private const string RECENT_TASK_ACTION_NAME = "RecentTaskActionName";
    private const string RECENT_TASK_ASSIGNEE_ID = "RecentTaskAssigneeId";

    public CreateTaskProvider(DasConnector connector)
    {
      _connector = connector;
    }

    #region IActionProvider

    public bool
    SettingDefinitions(
      IContext context,
      ISettings kfi_field_settings)
    {
      // The stored value is the "||"-joined list written by OnBrowseTaskActionsSetting; a blank
      // value becomes an empty array in LoadSettings.
      kfi_field_settings.AddBrowseSetting(TASK_ACTIONS, "Task Actions", "Select the actions that should be displayed when creating a task, or leave blank to allow all.");
      kfi_field_settings.AddBrowseSetting(MEMBER_NAMES, "Member Names", "Select the members that should be displayed when browsing users/groups, or leave blank to allow all.");
      kfi_field_settings.AddTextSetting(FORM_POSITION, "");
      kfi_field_settings.AddTextSetting(RECENT_TASK_ACTION_NAME, "");
      kfi_field_settings.AddTextSetting(RECENT_TASK_ASSIGNEE_ID, "");

      // These three hold state carried between dialog runs rather than user input, so they are not
      // shown in the settings list.
      kfi_field_settings[FORM_POSITION].Visible = false;
      kfi_field_settings[RECENT_TASK_ACTION_NAME].Visible = false;
      kfi_field_settings[RECENT_TASK_ASSIGNEE_ID].Visible = false;

      // The handler is attached each time SettingDefinitions runs on this settings object; browse
      // clicks on either filter setting are routed through it.
      kfi_field_settings.SettingBrowsing += new EventHandler<SettingBrowsingEventArgs>(
        OnBrowseSetting);

      return true;
    }

    private void
    OnBrowseSetting(
      object sender,
      SettingBrowsingEventArgs e)
    {
      try
      {
        // Event properties cannot be passed by ref, so they are copied to locals, updated by the
        // browse helpers, and written back after the switch.
        var new_value = e.NewValue;
        var cancel = e.Cancel;

        // Settings other than the two filters fall through unchanged, so their NewValue and Cancel
        // stay as the event supplied them.
        switch (e.CurrentSetting.Id)
        {
          case TASK_ACTIONS:
            OnBrowseTaskActionsSetting(_connector, e.Context, e.ConnectionSettings, e.CurrentSetting.Value, ref new_value, ref cancel);
            break;

          case MEMBER_NAMES:
            OnBrowseMemberNamesSetting(_connector, e.Context, e.ConnectionSettings, e.CurrentSetting.Value, ref new_value, ref cancel);
            break;
        }

        e.NewValue = new_value;
        e.Cancel = cancel;
      }
      catch (Exception ex)
      {
        e.Context.Logger.LogWarning(ex, ex.ToString());
        e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
        // An exception cancels the setting browse after it has been logged and shown to the user.
        e.Cancel = true;
      }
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
      // No hidden data is reported, so only display_values carries the task string.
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
        if (!_connector.CreateClient(context, connection_settings, out var client))
          return ActionResult.GeneralError;

        var settings = LoadSettings(kfi_field_settings);

        context.Logger.LogInformation("Executing CreateTask_Form");
        // The field's current first value seeds the dialog; it is null when the list is empty,
        // which ShowCreateTaskForm turns into "".
        var result = display_values.FirstOrDefault();
        if (ShowCreateTaskForm(context, settings, client, settings.TaskActions, settings.MemberNames, ref result))
        {
          display_values.Clear();
          display_values.Add(result);
          // Recent action and assignee are saved only on OK; a cancelled dialog leaves the stored
          // recent values as they were.
          SaveSettings(settings, kfi_field_settings);

          return ActionResult.Success;
        }

        return ActionResult.Cancelled;
      }
      catch (Exception ex)
      {
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
        return ActionResult.GeneralError;
      }
    }

    private CreateTaskBrowseSettings
    LoadSettings(
      ISettings action_settings)
    {
      // Filter values are split on "||" with empty pieces dropped, so "Approve||Review" gives
      // ["Approve", "Review"], "Approve||||" gives ["Approve"], and a null value gives an empty
      // array. Pieces are not trimmed.
      return new CreateTaskBrowseSettings
      {
        TaskActions = action_settings[TASK_ACTIONS].Value?.Split(new string[]{"||"}, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>(),
        MemberNames = action_settings[MEMBER_NAMES].Value?.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>(),
        FormPosition = action_settings[FORM_POSITION],
        RecentTaskActionName = action_settings[RECENT_TASK_ACTION_NAME].Value,
        RecentTaskAssigneeId = action_settings[RECENT_TASK_ASSIGNEE_ID].Value,
      };
    }

    private void
    SaveSettings(
      CreateTaskBrowseSettings browse_settings,
      ISettings action_settings)
    {
      // Only the two recent values are written back; the filters and the form position are left as
      // loaded.
      action_settings[RECENT_TASK_ACTION_NAME].Value = browse_settings.RecentTaskActionName;
      action_settings[RECENT_TASK_ASSIGNEE_ID].Value = browse_settings.RecentTaskAssigneeId;
    }

    private static bool
    IsValidTaskString(
      string task_string)
    {
      // The pattern accepts one or more key=value pieces, each optionally followed by ";" and then
      // "||". A key cannot contain "=" and a value cannot contain ";". So "A=1;B=2" matches, while
      // "plain text" and "" do not.
      var regex = new Regex(@"^(([^=]+=[^;]*;?)(\|\|)?)+$");
      return regex.IsMatch(task_string);
    }

    /// <summary>
    /// Returns true only when the form closes with OK. In that case field_value holds the new
    /// encoded tasks and settings holds the recent choices; otherwise both keep their incoming
    /// values.
    /// </summary>
    private static bool
    ShowCreateTaskForm(
      IContext context,
      CreateTaskBrowseSettings settings,
      Library.IEcmClient client,
      string[] task_names_filter,
      string[] member_names_filter,
      ref string field_value)
    {
      bool result = false;
      try
      {
        context.Logger.LogInformation("Initialising CreateTask_Form");

        using (var form = new CreateTask_Form(context, client))
        {
          // Copied to locals because ShowDialog takes them by ref; they are copied back into
          // settings only after an OK.
          var recentTaskActionName = settings.RecentTaskActionName;
          var recentTaskAssigneeId = settings.RecentTaskAssigneeId;

          context.Logger.LogInformation("Showing CreateTask_Form");
          // Null is replaced with "" before the regex check, since IsMatch is not given a null
          // string.
          field_value = field_value ?? "";
          // A value not in key=value form is discarded, so the dialog opens with no preset tasks
          // rather than parsing it.
          if(!IsValidTaskString(field_value))
          {
            field_value = "";
          }
          // The parsed options go to the form by ref, so after OK the array holds the form's
          // tasks, which may differ in count from what was passed in.
          var taskOptions = Utilities.GetCreateTaskOptionsFromString(field_value).ToArray();
          if (form.ShowDialog(task_names_filter, member_names_filter, ref recentTaskActionName, ref recentTaskAssigneeId, ref taskOptions, parentWindow: context.OwnerWindowHandle, formPosition: settings.FormPosition) == System.Windows.Forms.DialogResult.OK)
          {
            // Each task is re-encoded and the results are joined with a spaced " || ". For two
            // options encoded as "X" and "Y" the field becomes "X || Y", unlike the filter
            // settings, which use "||" with no spaces.
            var selectedTasks = new string[taskOptions.Length];

            for (int i = 0; i < taskOptions.Length; i++)
            {
              selectedTasks[i] = Utilities.CreateTaskOptionsToString(taskOptions[i]);
            }

            field_value = String.Join(" || ", selectedTasks);
            settings.RecentTaskActionName = recentTaskActionName;
            settings.RecentTaskAssigneeId = recentTaskAssigneeId;

            result = true;
          }
        }
      }
      catch (Exception ex)
      {
        context.Logger.LogWarning(ex, ex.ToString());
        context.LogUserErrorMessage($"ShowCreateTaskForm Ex: {ex.Message}");
        // An exception here returns false, which ShowBrowseDialog reports as Cancelled rather than
        // GeneralError.
        result = false;
      }

      return result;
    }
    #endregion

    #region event handling

    /// <summary>
    /// Fills the Task Actions filter. A failed client creation cancels the setting browse, and a
    /// browse without success leaves new_value as it came in.
    /// </summary>
    private static void OnBrowseTaskActionsSetting(
      DasConnector connector,
      IContext context,
      ISettings connection_settings,
      string current_value,
      ref string new_value,
      ref bool cancel)
    {
      if (!connector.CreateClient(context, connection_settings, out var client))
      {
        cancel = true;
        return;
      }

      context.Logger.LogInformation("Calling BrowseTaskActionNames");
      var res = Utilities.BrowseTaskActionNames(context, client, "Select one or more task actions", context.OwnerWindowHandle);
      // The selected names are joined with "||", the separator LoadSettings splits TaskActions on.
      if (res.Success)
        new_value = string.Join("||", res.Value);
    }

    /// <summary>
    /// Same flow as the task actions handler, but it lists members through SelectMembersUnfiltered,
    /// and the "||"-joined result becomes the MemberNames filter.
    /// </summary>
    private static void OnBrowseMemberNamesSetting(
      DasConnector connector,
      IContext context,
      ISettings connection_settings,
      string current_value,
      ref string new_value,
      ref bool cancel)
    {
      if (!connector.CreateClient(context, connection_settings, out var client))
      {
        cancel = true;
        return;
      }

      context.Logger.LogInformation("Calling SelectMembersUnfiltered");
      var res = Utilities.SelectMembersUnfiltered(context, client, "Select one or more members", parentWindowHandle: context.OwnerWindowHandle);
      if (res.Success)
        new_value = string.Join("||", res.Value);
    }
    #endregion
  }
}
